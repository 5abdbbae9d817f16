/*
 * Mechanized-line integration systems. Napro, NAPRO, Universal and BEISSBARTH are aliases, so
 * Enum.Parse gives the same number for either spelling; Beissbarth (0) is the default.
 */
using VistoriaPro.Integracao;
using VistoriaPro.Integracao.LinhaMecanizada;

namespace VistoriaPro.Integracao
{
    public enum SistemaIntegracaoLinhaMecanizada
    {
        Beissbarth = 0,
        NaproPCMultigas = 1,
        UniversalMaquinas = 2,
        TopEletro = 3,
        Napro = NaproPCMultigas,
        NAPRO = NaproPCMultigas,
        Universal = UniversalMaquinas,
        BEISSBARTH = Beissbarth,
    }
}
