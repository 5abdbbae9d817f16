/*
 * Tests that records written by one part of the program are found by another. Service orders and
 * local CIV drafts keep their inspector, and a capture keeps its inspector when reopened. A
 * capture can also be duplicated, and its photos export to a given folder. The program's start on
 * the new database must leave no lookup error in the log. Every capture is made on a line named
 * "Juncoes", created on first use and reused after that.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>
    /// The joins between 006's jobs: a user stored or sent is found again under the same code, a
    /// duplicated capture opens, a capture's photos land in the folder given, and the fresh
    /// database's first start is clean.
    /// </summary>
    [Collection("Servicos")]
    public class JuncoesTests
    {
        private const string Placa = "IST1A23", Chassi = "9BWAA05U0FP000001";

        public JuncoesTests(BaseLocal baseLocal) { }

        [Fact]
        public void OrdemServicoLidaComSeuInspetor()
        {
            // The order is made for a CIV certificate, and its stored inspector must be the portal
            // user.
            var os = OrdemServico.GravarOrdemServicoVeiculo((NumeroPlaca)Placa, new NumeroChassi { Valor = Chassi }, Certificado.CIV);

            Assert.Equal(Programa.Instancia.CodigoUsuarioPortal, OrdemServico.ObterOS(os.Numero).Inspetor.Codigo);
        }

        [Fact]
        public void RascunhoCIVRelidoComSeuInspetorEEnviado()
        {
            var civ = new InspecaoCIV();
            civ.Veiculo.Placa = Placa;
            civ.Veiculo.Chassi = Chassi;
            civ.NumeroOS = "77";
            civ.Proprietario = "Proprietário Exemplo";
            // The birth date is the smallest date the picker control accepts.
            civ.DataNascimento = DateTimePicker.MinimumDateTime;
            civ.CalcularDataVencimento();
            civ.EscopoAcreditacao = EscopoAcreditacao.BuscarTodos().First();
            civ.Inspetor = civ.ResponsavelTecnico = Usuario.ListarUsuarioPortalInspetor().First();
            // SalvarLocalmente sets CodInspecao, which the draft reload below uses.
            civ.SalvarLocalmente();

            var rascunho = new InspecaoCIV();
            rascunho.CarregarLocal(civ.CodInspecao);
            Assert.Equal(civ.Inspetor.Codigo, rascunho.Inspetor.Codigo);

            // Grava sends the reloaded draft; a nonzero NumeroCIV shows a number came back.
            rascunho.Grava();
            Assert.NotEqual(0, rascunho.NumeroCIV);
        }

        [Fact]
        public void CapturaAutenticadaReabertaComSeuInspetor()
        {
            var captura = Capturar();
            var inspetor = Usuario.BuscarTodos().First();
            captura.AutenticarInspetor(inspetor);

            var reaberta = new InspecaoMovelCSV(captura.Codigo);
            Assert.Equal(inspetor.Codigo, reaberta.Inspetor.Codigo);
            // An inspection with no inspector takes the capture's.
            Assert.Same(reaberta.Inspetor, new InspecaoCSV().CopiarInspetorInspecaoMovel(reaberta, null));
        }

        [Fact]
        public void CapturaDuplicadaEAberta()
        {
            var original = Capturar();
            // The capture's own server time is both bounds of the search.
            var duplicar = InspecaoMovel.BuscarInspecoesMoveisDuplicar(original.DataHoraAquisicaoServidor, original.DataHoraAquisicaoServidor)
                .Single(m => m.Codigo == original.Codigo);
            // The full object is loaded before Duplicar copies it.
            duplicar.CarregaObjeto();
            duplicar.Duplicar(SituacaoInspecaoMovel.Capturado, false, false);

            var copia = new InspecaoMovelCSV(duplicar.Codigo);
            Assert.NotEqual(original.Codigo, copia.Codigo);
            Assert.Equal(original.Placa.Valor, copia.Placa.Valor);
        }

        [Fact]
        public void FotosDaCapturaExportadasNaPastaDada()
        {
            // A new folder for each run, named with 32 hex digits and no hyphens.
            var pasta = Path.Combine(Path.GetTempPath(), "exportadas-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            try
            {
                Capturar().Exportar(pasta);

                // The last underscore-separated part of each file name names the photo kind,
                // sorted here.
                Assert.Equal(new[] { "Dianteira", "Panoramica", "Traseira" },
                    Directory.GetFiles(pasta, "*.jpg").Select(f => Path.GetFileNameWithoutExtension(f).Split('_').Last()).OrderBy(s => s).ToArray());
            }
            finally
            {
                // Deleted with its contents even when an assertion fails.
                Directory.Delete(pasta, true);
            }
        }

        [Fact]
        public void PrimeiroInicioDaBaseNovaNaoRegistraErro()
        {
            // The fixture started the program on a new database (Sincronizacao.Instancia reads its
            // row first); the log keeps earlier runs too.
            var inicio = System.Diagnostics.Process.GetCurrentProcess().StartTime.AddSeconds(-1);
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VistoriaPro.log");
            // The lookahead splits before each line opening with a timestamp, so every record
            // keeps its header and its following lines; with no log there are no records and the
            // test passes.
            var registros = File.Exists(log) ? Regex.Split(File.ReadAllText(log), @"(?m)^(?=\d{4}-\d\d-\d\d \d\d:\d\d:\d\d )") : new string[0];

            // Only records long enough to hold the 19-character timestamp and written since the
            // start are searched.
            Assert.DoesNotContain(registros.Where(r => r.Length > 19 && DateTime.Parse(r.Substring(0, 19)) >= inicio), r => r.Contains("Sincronizacao.Buscar"));
        }

        /// <summary>A capture of the ITL on a line of its own, as the capture screen makes it.</summary>
        private static InspecaoMovelCSV Capturar()
        {
            // The line is reused if one with this name exists, otherwise inserted for this
            // machine.
            var linha = LinhaInspecao.BuscarTodos().FirstOrDefault(l => l.Nome == "Juncoes");
            if (linha == null)
            {
                linha = new LinhaInspecao { Nome = "Juncoes", Maquina = Programa.NomeMaquina };
                linha.Insere();
            }
            var captura = new InspecaoMovelCSV
            {
                Linha = linha,
                Placa = (NumeroPlaca)Placa,
                FotoDianteira = new Bitmap(640, 480),
                FotoTraseira = new Bitmap(640, 480),
                FotoPanoramica = new Bitmap(640, 480)
            };
            captura.CapturarSemOCR();
            return captura;
        }
    }
}
