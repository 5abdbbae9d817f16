/*
 * Emission resolutions; Resolucao418Normativa06 is an alias of Conama418_2009, value 2.
 */
namespace VistoriaPro.Integracao.AnaliseGases
{
    public enum ResolucaoAnaliseGases
    {
        Conama7_1993 = 1,
        Conama418_2009 = 2,
        Resolucao418Normativa06 = Conama418_2009,
        Resolucao448 = 3
    }
}
