/*
 * Gas-analysis integration systems; the underscored names are aliases, so either spelling parses
 * to the same value.
 */
namespace VistoriaPro.Integracao
{
    public enum SistemaIntegracaoAnaliseGases
    {
        NaproPCMultigas = 0,
        TecnomotorIgor = 1,
        Sun = 2,
        Alfatest = 3,
        NAPROPC_Multigas = NaproPCMultigas,
        Tecnomotor_Valise = TecnomotorIgor,
        Alfatest_All_Gas_CGM = Alfatest,
    }
}
