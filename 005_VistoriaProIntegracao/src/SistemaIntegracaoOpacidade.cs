/*
 * Opacity integration systems; Napro and Tecnomotor are aliases for 0 and 1.
 */
namespace VistoriaPro.Integracao
{
    public enum SistemaIntegracaoOpacidade
    {
        NaproNA9000 = 0,
        TecnomotorIgor = 1,
        Sun = 2,
        Napro = NaproNA9000,
        Tecnomotor = TecnomotorIgor,
    }
}
