/*
 * Runs one of three demonstrations, chosen by the first argument: reading an equipment result file
 * through FabricaIntegracao, writing an SCLV report and a SISCSV report as HTML, or preparing the
 * databases and receiving a vehicle. The reception path works in a fixed order. It writes the
 * connection strings, creates each database if it is missing, prepares the folders, waits for two
 * synchronisation passes, validates the login and finally calls RecepcionarECV. Sincroniza turns
 * the progress messages of Sincronizacao into a blocking wait with a two-minute limit. Exit code 0
 * means success and 1 means a usage or input error.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using VistoriaPro.Integracao;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace Exemplo
{
    /// <summary>
    /// Uses the parts as a caller would. "leitura SISTEMA CAMINHO [PLACA]" reads an equipment file
    /// through FabricaIntegracao; SISTEMA is a member of SistemaIntegracaoAnaliseGases,
    /// SistemaIntegracaoOpacidade or SistemaIntegracaoLinhaMecanizada, prefixed with "gases.",
    /// "opacidade." or "linha." (e.g. gases.NaproPCMultigas). "laudos PASTA" writes an approved SCLV
    /// report and a failed SISCSV report into PASTA and prints their pages' paths. "recepcao PORTA CPF
    /// SENHA PLACA" starts 006 against the SQL Server stand-in on 127.0.0.1,PORTA, logs in and
    /// receives the vehicle. It runs in pt-BR, the program's culture.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The culture is set on the current thread and as the default for threads created
            // later, such as the synchronisation threads, so every formatted number and date
            // follows pt-BR.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // The argument count must match exactly. "recepcao" with fewer arguments reaches the
            // usage check below, since args[0] is not "leitura".
            if (args.Length == 5 && args[0] == "recepcao")
                return Recepciona(args[1], args[2], args[3], args[4]);
            if (args.Length == 2 && args[0] == "laudos")
            {
                EscreveLaudos(args[1]);
                return 0;
            }
            if (args.Length < 3 || args[0] != "leitura")
            {
                Console.Error.WriteLine("uso: Exemplo.exe leitura gases.|opacidade.|linha.SISTEMA CAMINHO [PLACA] | laudos PASTA | recepcao PORTA CPF SENHA PLACA");
                return 1;
            }
            var placa = args.Length > 3 ? args[3] : string.Empty;
            // Split with a limit of 2 keeps everything after the first dot in partes[1]; "linha.X"
            // gives ["linha", "X"]. A value with no dot gives one part, so the switch receives an
            // empty string and takes the default branch.
            var partes = args[1].Split(new[] { '.' }, 2);
            try
            {
                switch (partes.Length == 2 ? partes[0] : string.Empty)
                {
                    case "gases":
                        // Enum.Parse throws ArgumentException for a name that is not a member, and
                        // the catch below reports it. Buscar may return null, so the loop falls
                        // back to an empty sequence.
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
            }
            catch (Exception e) when (e is ArgumentException || e is NotSupportedException)
            {
                // Only ArgumentException and NotSupportedException pass the filter and give exit
                // code 1; any other exception leaves Main.
                Console.Error.WriteLine(args[1] + ": " + e.Message);
                return 1;
            }
            return 0;
        }

        // The program as it starts on an inspection body's machine: the installer's part (banco.txt
        // beside the program, both databases from 006's scripts when empty, the settings folder),
        // the synchronisation with body 1 registered, as Servicos.Tests' BaseLocal does, then the
        // login and the vehicle's reception.
        private static int Recepciona(string porta, string cpf, string senha, string placa)
        {
            // bases[0] is the program's database and bases[1] the integration database. Both point
            // at the same server and port, and banco.txt receives them in this order.
            var bases = new[] { "T_VistoriaPro4", "Integracao" }.Select(c => "Data Source=127.0.0.1," + porta + ";Initial Catalog=" + c + ";User ID=sa;Password=sa").ToArray();
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "banco.txt"), bases);
            // The table name is the probe: when it can be read, the script is not run again.
            CriaBase(bases[0], "T_VistoriaPro4.sql", "Parametro");
            CriaBase(bases[1], "BaseIntegracao.sql", "CadastroClientes");
            // Under Mono the program's CommonProgramFiles is the current folder: the program's own.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // The folder is resolved after the current directory changes, so it lands under the
            // program's folder.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "vistoriapro"));
            // The next pass starts when every table written on a thread of its own has ended.
            var emThread = new List<string> { "Municípios", "Marca/Modelo", "Grupo de Teste", "Grupo Vistoria", "Escopos CSV", "Apontamentos de Vistora do SCLV" };
            // The predicate runs once per message, possibly from several threads, hence the lock.
            // Each success or error message removes its table, and a repeated message removes
            // nothing. The pass ends only when the list is empty.
            Sincroniza(m => { lock (emThread) { emThread.RemoveAll(t => m == "Tabela " + t + " atualizada com sucesso." || m.StartsWith("ERRO na atualização da tabela " + t + "!")); return emThread.Count == 0; } });
            Orgao.Instancia.Atualizar(1);
            Sincroniza(m => m == "Dados básicos atualizados com sucesso!");
            NumeroPlaca numeroPlaca;
            try
            {
                Programa.ValidarLogin(cpf, senha, false);
                // The catch covers both this cast and the login, printing the message and
                // returning 1 before any reception starts.
                numeroPlaca = (NumeroPlaca)placa;
            }
            catch (Exception e) when (e is NegocioException || e is ArgumentException)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            // A default NumeroRENAVAM holds a null Valor, so the vehicle is received with no
            // RENAVAM given.
            var r = Recepcao.RecepcionarECV(numeroPlaca, new UGC.Comum.Negocio.Dominio.NumeroRENAVAM());
            var v = r.VeiculoVistoria;
            Console.WriteLine("recepção {0} em {1} por {2}: pode atender {3}, ordem de serviço {4}", r.Placa, r.Chegada, Programa.Instancia.NomeUsuarioPortal, r.DescricaoPodeAtender, r.CodigoOrdemServico);
            // VeiculoVistoria may be null, and the vehicle line is printed only when it is
            // present.
            if (v != null)
                Console.WriteLine("veículo: RENAVAM {0} {1} {2} {3}/{4} {5}-{6}", v.RENAVAMBIN, v.MarcaModelo.Nome, v.Cor.Nome, v.AnoFabricacao, v.AnoModelo, v.Municipio.Nome, v.UF.Sigla);
            Console.WriteLine("validação: não conformidade {0}, bloqueado {1}", r.ValidacaoVistoria.DescricaoTemNaoConformidade, r.ValidacaoVistoria.DescricaoTemBloqueado);
            return 0;
        }

        // Makes the database from 006's script when its first table can't be read yet, the script
        // sent as a SQL Server client sends it: one batch per GO line.
        private static void CriaBase(string conexao, string script, string tabela)
        {
            using (var con = new SqlConnection(conexao))
            {
                con.Open();
                try
                {
                    // Any SqlException, such as a missing table, falls through to the script; a
                    // successful count returns at once.
                    new SqlCommand("SELECT COUNT(*) FROM " + tabela, con).ExecuteScalar();
                    return;
                }
                catch (SqlException) { }
                var lote = new StringBuilder();
                foreach (var linha in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", script)))
                {
                    // A line counts as a batch separator only when it reads GO after trimming, in
                    // any case. Every other line is added to the current batch.
                    if (linha.Trim().ToUpperInvariant() != "GO") { lote.AppendLine(linha); continue; }
                    // Every batch runs on the same open connection, so session settings made by
                    // one batch carry into the next.
                    new SqlCommand(lote.ToString(), con).ExecuteNonQuery();
                    lote.Clear();
                }
            }
        }

        private static void Sincroniza(Func<string, bool> fim)
        {
            var pronto = new ManualResetEventSlim();
            // Each progress message goes to fim, and the event is set on the first message that
            // fim accepts.
            Sincronizacao.Instancia.Atualiza(m => { if (fim(m)) pronto.Set(); });
            // A timeout throws TimeoutException, which Main does not catch.
            if (!pronto.Wait(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("Sincronização não concluída");
        }

        // A 16x16 white JPEG, standing for the photos and logos an inspection takes.
        private static byte[] Imagem()
        {
            // Each call encodes a new 16x16 white image as JPEG and returns a fresh byte array.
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
            // CreateDirectory also succeeds when the folder already exists.
            System.IO.Directory.CreateDirectory(pasta);

            var sclv = new GeradorLaudoSclvDominio.EntradaLaudoSCLV();
            sclv.Documento.Aprovado = true;
            sclv.Documento.NumeroLaudoDETRAN = "LD-0001";
            sclv.Documento.NumeroSCLV = "SCLV-0001";
            sclv.Proprietario.Nome = "Maria Souza";
            sclv.Veiculo.Placa = "ABC1D23";
            sclv.Veiculo.MarcaModelo = "VW/GOL";
            // The chained assignment gives all four photo fields the same array.
            sclv.Vistoria.FotoChassi = sclv.Vistoria.FotoMotor = sclv.Vistoria.FotoTraseira = sclv.Vistoria.FotoExtra = Imagem();
            sclv.ECV.LogoECV = Imagem();
            sclv.ECV.RazaoSocial = "ECV Exemplo";
            sclv.Servicos.Add(new GeradorLaudoSclvDominio.Servico { ServicoColuna1 = "Transferência", ServicoColuna2 = "Alteração de cor" });
            // The SCLV report is approved, with one service row filled in both columns.
            Console.WriteLine(new GeradorLaudoSclvHtml.GeradorHtml().GeraHtml(sclv, pasta));

            // The SISCSV report is failed, with one test group holding a failed item that carries
            // a condition and an approved item.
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
