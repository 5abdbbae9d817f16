/*
 * Each test sends one document or request through a remote service and reads it back through the
 * same service, checking that what was sent is found again. They run in the "Servicos" collection,
 * on the data the fixture synchronised and with its logged-in user. The CI and the DAERRS report
 * are built in memory, saved with Grava and searched by their number or plate. The pre-report is
 * sent, judged by AnalistaOcchio and then reread with RecebeVistoriaAtualizada.
 */
using System.Drawing;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Servicos;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>One job of the program through each remote service: what it sends is found again.</summary>
    [Collection("Servicos")]
    public class GatewaysTests
    {
        private const string Placa = "IST1A23", Chassi = "9BWAA05U0FP000001";

        public GatewaysTests(BaseLocal baseLocal) { }

        /// <summary>
        /// Scope and users come from the synchronised tables, so the test needs no data of its own.
        /// </summary>
        [Fact]
        public void UGC_CIEnviadoEEncontradoPeloNumero()
        {
            var ci = new InspecaoCI();
            ci.Veiculo.Placa = Placa;
            ci.Veiculo.Chassi = Chassi;
            ci.Proprietario = "Proprietário Exemplo";
            ci.EscopoAcreditacao = EscopoAcreditacao.BuscarTodos().First();
            ci.Inspetor = ci.ResponsavelTecnico = Usuario.BuscarTodos().First();

            ci.Grava();

            // Every filter but the CI number is null, so the single result is the CI just saved.
            var achados = InspecaoCI.Buscar(null, null, null, null, null, null, ci.NumeroCI, null, null, null);
            Assert.Equal(Placa, Assert.Single(achados).VeiculoAtual.Placa.Valor);
        }

        [Fact]
        public void OCCHIO_PreLaudoEnviadoEParecerLido()
        {
            // The progress and message callbacks are ignored here, since only the final state is
            // checked.
            var vistoria = Vistoria.ObterVistoria(Placa, (v, texto, erro) => { }, mensagem => { });
            var veiculo = new InspecaoVeiculo { Placa = Placa, Chassi = Chassi, Marca = MarcaModelo.BuscarTodos().First() };
            // A blank bitmap is enough as the rear photo to send.
            var fotos = new InspecaoMovelLaudo { FotoTraseira = new Bitmap(64, 48) };

            vistoria.Analisar(veiculo, fotos, "01012345678");
            // With no evaluation given, the analyst's verdict is "Sem Restrições", unlike
            // RegrasTests, which passes one.
            AnalistaOcchio.Analisar(vistoria.Codigo);
            // Aprovado and the verdict are only available after the updated inspection has been
            // fetched.
            vistoria.RecebeVistoriaAtualizada();

            Assert.True(vistoria.Aprovado);
            var parecer = Assert.Single(Parecer.ListarAnalises(null, null, Placa));
            Assert.Equal("Sem Restrições", parecer.Resultado);
            Assert.NotEmpty(Parecer.ObterParecer(parecer.Codigo));
        }

        [Fact]
        public void ZALDENEX_LaudoDAERRSEnviadoEListado()
        {
            var laudo = new InspecaoLaudoDAERRS();
            laudo.Veiculo.Placa = Placa;
            laudo.Veiculo.Chassi = Chassi;
            laudo.Proprietario = "Transportes Exemplo Ltda";
            laudo.Inspetor = laudo.Responsavel = Usuario.ListarUsuarioPortalInspetor().First();

            laudo.Grava();

            // Plate and chassis alone find the report; the other three filters are left null.
            var listados = InspecaoLaudoDAERRS.Buscar(Placa, Chassi, null, null, null);
            Assert.Equal(laudo.NumeroLaudo, Assert.Single(listados).NumeroLaudo);
        }
    }
}
