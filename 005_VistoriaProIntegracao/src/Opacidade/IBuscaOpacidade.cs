/*
 * Contract: Buscar takes a placa string and returns one Opacidade.
 */
namespace VistoriaPro.Integracao.Opacidade
{
    public interface IBuscaOpacidade
    {
        Opacidade Buscar(string placa);
    }
}
