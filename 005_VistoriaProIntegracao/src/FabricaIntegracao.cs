/*
 * Turns a chosen equipment enum value into the matching reader or integrator for opacity,
 * mechanized line or exhaust gas analysis, and passes the same caminho string to every object it
 * creates. Callers see only the returned interfaces, so supporting a new device takes a new enum
 * case here plus its class. A value with no supported case, including Sun for opacity and gas
 * analysis, ends in NotSupportedException and never in a null return.
 */
using VistoriaPro.Integracao.AnaliseGases;
using VistoriaPro.Integracao.LinhaMecanizada;
using VistoriaPro.Integracao.Opacidade;

namespace VistoriaPro.Integracao
{
    public class FabricaIntegracao
    {
        public static IBuscaOpacidade CriaIntegracaoOpacidade(SistemaIntegracaoOpacidade sistema, string caminho)
        {
            switch (sistema)
            {
                case SistemaIntegracaoOpacidade.NaproNA9000:
                    return new BuscaOpacidadeNapro(caminho);
                case SistemaIntegracaoOpacidade.TecnomotorIgor:
                    return new BuscaOpacidadeTecnomotor(caminho);
                // Sun has its own case but still throws, exactly like an unknown value.
                case SistemaIntegracaoOpacidade.Sun:
                    throw new System.NotSupportedException();
                default:
                    throw new System.NotSupportedException();
            }            
        }

        public static IIntegradorLinhaMecanizada CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada sistema, string caminho)
        {
            switch (sistema)
            {
                case SistemaIntegracaoLinhaMecanizada.Beissbarth:
                    return new IntegradorBeissbarth(caminho);
                // NaproPCMultigas maps to IntegradorLinhaNapro here, while the same name in the
                // gas enum maps to BuscaAnaliseGasesNaproPCMultigas; the two enums are separate
                // types.
                case SistemaIntegracaoLinhaMecanizada.NaproPCMultigas:
                    return new IntegradorLinhaNapro(caminho);
                case SistemaIntegracaoLinhaMecanizada.UniversalMaquinas:
                    return new IntegradorUniversal(caminho);
                case SistemaIntegracaoLinhaMecanizada.TopEletro:
                    return new IntegradorTopEletro(caminho);
                default:
                    throw new System.NotSupportedException();
            }
        }

        public static IBuscaAnaliseGases CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases sistema, string caminho)
        {
            switch (sistema)
            {
                case SistemaIntegracaoAnaliseGases.NaproPCMultigas:
                    return new BuscaAnaliseGasesNaproPCMultigas(caminho);
                case SistemaIntegracaoAnaliseGases.TecnomotorIgor:
                    return new BuscaAnaliseGasesTecnomotor(caminho);
                case SistemaIntegracaoAnaliseGases.Sun:
                    throw new System.NotSupportedException();
                case SistemaIntegracaoAnaliseGases.Alfatest:
                    return new BuscaAnaliseGasesAlfatest(caminho);
                default:
                    throw new System.NotSupportedException();
            }
        }
    }
}
