using System;
using System.Linq;
using VistoriaPro.Integracao;

namespace Exemplo
{
    /// <summary>
    /// Uses the parts as a caller would. "leitura SISTEMA CAMINHO [PLACA]" reads an equipment file
    /// through FabricaIntegracao; SISTEMA is a member of SistemaIntegracaoAnaliseGases,
    /// SistemaIntegracaoOpacidade or SistemaIntegracaoLinhaMecanizada, prefixed with "gases.",
    /// "opacidade." or "linha." (e.g. gases.NaproPCMultigas).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3 || args[0] != "leitura")
            {
                Console.Error.WriteLine("uso: Exemplo.exe leitura gases.|opacidade.|linha.SISTEMA CAMINHO [PLACA]");
                return 1;
            }
            var placa = args.Length > 3 ? args[3] : string.Empty;
            var partes = args[1].Split(new[] { '.' }, 2);
            switch (partes[0])
            {
                case "gases":
                    var gases = FabricaIntegracao.CriaIntegracaoAnaliseGases((SistemaIntegracaoAnaliseGases)Enum.Parse(typeof(SistemaIntegracaoAnaliseGases), partes[1]), args[2]).Buscar(placa);
                    foreach (var g in gases ?? Enumerable.Empty<VistoriaPro.Integracao.AnaliseGases.DadosAnaliseGases>())
                        Console.WriteLine("{0}: rpm {1}/{2} HC {3}/{4} CO {5}/{6} diluição {7}/{8} aprovado {9}", g.Tipo, g.RotacaoMarchaLenta, g.RotacaoMarchaAlta,
                            g.HCMarchaLenta, g.HCMarchaAlta, g.COMarchaLenta, g.COMarchaAlta, g.DiluicaoMarchaLenta, g.DiluicaoMarchaAlta, g.Aprovado);
                    break;
                case "opacidade":
                    var o = FabricaIntegracao.CriaIntegracaoOpacidade((SistemaIntegracaoOpacidade)Enum.Parse(typeof(SistemaIntegracaoOpacidade), partes[1]), args[2]).Buscar(placa);
                    if (o != null)
                        Console.WriteLine("opacidade: média {0} máximo {1} limite {2} aprovado {3}", o.Media, o.Maximo, o.Limite, o.Aprovado);
                    break;
                case "linha":
                    var d = FabricaIntegracao.CriaIntegracaoLinhaMecanizada((SistemaIntegracaoLinhaMecanizada)Enum.Parse(typeof(SistemaIntegracaoLinhaMecanizada), partes[1]), args[2]).Importar(placa);
                    Console.WriteLine("linha: placa {0} eficiência de serviço {1} de estacionamento {2} desalinhamento {3}", d.Placa, d.EficienciaFreioServico, d.EficienciaFreioEstacionamento, d.DesalinhamentoEixo1);
                    break;
                default:
                    Console.Error.WriteLine("sistema desconhecido: " + args[1]);
                    return 1;
            }
            return 0;
        }
    }
}
