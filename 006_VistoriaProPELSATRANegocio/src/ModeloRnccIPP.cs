/*
 * Two model choices numbered from 1, so the second is 2.
 */
namespace VistoriaPro.PELSATRA.Negocio
{
    public enum ModeloRNCCIPP
    {
        Portaria3972019 = 1,
        Portaria1282022,
    }

}
