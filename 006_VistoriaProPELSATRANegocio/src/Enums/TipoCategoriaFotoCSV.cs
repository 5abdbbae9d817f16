/*
 * Photo category values with explicit, non-sequential numeric codes.
 */
namespace VistoriaPro.PELSATRA.Negocio.Enums
{
    public enum TipoCategoriaFotoCSV
    {
        Dianteira = 55,
        Traseira = 54,
        Panoramica = 25
    }
}
