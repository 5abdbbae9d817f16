/*
 * Opacity resolutions numbered 1 and 2; the default value 0 matches neither.
 */
namespace VistoriaPro.Integracao.Opacidade
{
    public enum ResolucaoOpacidade
    {
        Conama251_1999 = 1,
        Conama418_2009 = 2
    }
}
