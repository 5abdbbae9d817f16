using System;
using System.Linq;
using VistoriaPro.Integracao;

namespace Exemplo
{
    /// <summary>
    /// Uses the parts as a caller would. "leitura SISTEMA CAMINHO [PLACA]" reads an equipment file
    /// through FabricaIntegracao; SISTEMA is a member of SistemaIntegracaoAnaliseGases,
    /// SistemaIntegracaoOpacidade or SistemaIntegracaoLinhaMecanizada, prefixed with "gases.",
    /// "opacidade." or "linha." (e.g. gases.NaproPCMultigas). "laudos PASTA" writes an approved SCLV
    /// report and a failed SISCSV report into PASTA and prints their pages' paths.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "laudos")
            {
                EscreveLaudos(args[1]);
                return 0;
            }
            if (args.Length < 3 || args[0] != "leitura")
            {
                Console.Error.WriteLine("uso: Exemplo.exe leitura gases.|opacidade.|linha.SISTEMA CAMINHO [PLACA] | laudos PASTA");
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

        // A 16x16 white JPEG, standing for the photos and logos an inspection takes.
        private static byte[] Imagem()
        {
            using (var bmp = new System.Drawing.Bitmap(16, 16))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            using (var ms = new System.IO.MemoryStream())
            {
                g.Clear(System.Drawing.Color.White);
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        private static void EscreveLaudos(string pasta)
        {
            System.IO.Directory.CreateDirectory(pasta);

            var sclv = new GeradorLaudoSclvDominio.EntradaLaudoSCLV();
            sclv.Documento.Aprovado = true;
            sclv.Documento.NumeroLaudoDETRAN = "LD-0001";
            sclv.Documento.NumeroSCLV = "SCLV-0001";
            sclv.Proprietario.Nome = "Maria Souza";
            sclv.Veiculo.Placa = "ABC1D23";
            sclv.Veiculo.MarcaModelo = "VW/GOL";
            sclv.Vistoria.FotoChassi = sclv.Vistoria.FotoMotor = sclv.Vistoria.FotoTraseira = sclv.Vistoria.FotoExtra = Imagem();
            sclv.ECV.LogoECV = Imagem();
            sclv.ECV.RazaoSocial = "ECV Exemplo";
            sclv.Servicos.Add(new GeradorLaudoSclvDominio.Servico { ServicoColuna1 = "Transferência", ServicoColuna2 = "Alteração de cor" });
            Console.WriteLine(new GeradorLaudoSclvHtml.GeradorHtml().GeraHtml(sclv, pasta));

            var siscsv = new GeradorLaudoSiscsvDominio.EntradaLaudoSISCSV();
            siscsv.Documento.Aprovado = false;
            siscsv.Documento.NumeroLaudo = "CSV-0001";
            siscsv.Documento.Logo = Imagem();
            siscsv.Proprietario.Nome = "João Lima";
            siscsv.Veiculo.Placa = "XYZ9A87";
            siscsv.Vistoria.FotoChassi = siscsv.Vistoria.FotoMotor = siscsv.Vistoria.FotoTraseira = siscsv.Vistoria.FotoExtra = Imagem();
            siscsv.ECVCredenciada.LogoECV = Imagem();
            var grupo = new GeradorLaudoSiscsvDominio.GrupoTeste { Codigo = "1", NomeGrupo = "Iluminação" };
            grupo.ItensTeste.Add(new GeradorLaudoSiscsvDominio.ItemTeste { CodigoItem = "1.1", NomeItem = "Farol", Reprovado = true, Condicao = "Queimado" });
            grupo.ItensTeste.Add(new GeradorLaudoSiscsvDominio.ItemTeste { CodigoItem = "1.2", NomeItem = "Lanterna", Aprovado = true });
            siscsv.ItensVistoriados.Add(grupo);
            Console.WriteLine(new GeradorLaudoSiscsvHtml.GeradorHtml().GeraHtml(siscsv, pasta));
        }
    }
}
