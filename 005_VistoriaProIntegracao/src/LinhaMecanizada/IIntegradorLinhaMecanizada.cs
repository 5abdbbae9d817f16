/*
 * Contract to import inspection-line results by plate, or export them to a folder.
 */
namespace VistoriaPro.Integracao.LinhaMecanizada
{
    public interface IIntegradorLinhaMecanizada
    {
        DadosLinhaMecanizada Importar(string placa);

        string Exportar(DadosLinhaMecanizada entrada, string pasta, string extensao);
    }
}
