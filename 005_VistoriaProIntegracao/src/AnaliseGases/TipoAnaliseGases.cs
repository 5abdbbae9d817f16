/*
 * Fuel kind of a gas result; CICLO shares value 1 with CombustivelLiquido.
 */
namespace VistoriaPro.Integracao.AnaliseGases
{
    public enum TipoAnaliseGases
    {
        CombustivelLiquido = 1,
        GNV = 2,
        CICLO = CombustivelLiquido
    }
}
