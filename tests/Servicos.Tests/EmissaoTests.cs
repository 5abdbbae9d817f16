/*
 * Tests that run the program's inspection classes end to end, each starting from the same seeded
 * plate and chassis. Each test builds a capture or inspection, fills the owner and order fields,
 * looks up registry data, sets the signing users and saves. It then reads the stored certificate
 * back by the number the save gave it. The "Servicos" collection shares one BaseLocal fixture, so
 * every test writes into the same database and the reads filter by today's date and by the number
 * just assigned. Saving must come first in each test, because the nullable numbers read with
 * .Value are only set by the save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>Certificates emitted through the program's own classes, numbered and read back from the services.</summary>
    [Collection("Servicos")]
    public class EmissaoTests
    {
        /// <summary>
        /// The reads below filter on this plate and chassis, so captures and lookups must use the
        /// same pair.
        /// </summary>
        private const string Placa = "IST1A23", Chassi = "9BWAA05U0FP000001";

        /// <summary>
        /// The fixture is taken only so xUnit builds the shared database before these tests run;
        /// nothing is kept.
        /// </summary>
        public EmissaoTests(BaseLocal baseLocal) { }

        /// <summary>A capture of the seed's vehicle on an inspection line, as the capture screen takes it; by plate alone when no chassis is given.</summary>
        private static T Captura<T>(string chassi = Chassi) where T : InspecaoMovel, new()
        {
            var captura = new T { Linha = new LinhaInspecao { Nome = "Linha 1" }, Placa = Placa };
            // Passing null leaves the capture with its plate alone, which is how the registry
            // lookup without a chassis is exercised.
            if (chassi != null)
                captura.Chassi = chassi;
            // All three photos are set before CapturarSemOCR; one read-back test expects exactly
            // three photos back.
            captura.FotoTraseira = new Bitmap(640, 480);
            captura.FotoDianteira = new Bitmap(640, 480);
            captura.FotoPanoramica = new Bitmap(640, 480);
            captura.CapturarSemOCR();
            return captura;
        }

        /// <summary>The owner and the order, as the certificate screens fill them.</summary>
        private static T Preencher<T>(T inspecao) where T : Inspecao
        {
            // Fixed values; the owner text is compared again after one certificate is consulted by
            // number.
            inspecao.Proprietario = "Proprietário Exemplo";
            inspecao.DataNascimento = new DateTime(1980, 1, 1);
            inspecao.NumeroOS = "1";
            return inspecao;
        }

        [Fact]
        public void CVCEmitidoNumeradoELido()
        {
            var cvc = Preencher(new InspecaoCVC(Captura<InspecaoMovelCSV>()));
            cvc.BuscarBIN();
            // After the registry lookup the tare must equal gross weight minus load capacity.
            Assert.Equal(cvc.VeiculoOriginal.PBT - cvc.VeiculoOriginal.CapacidadeCarga, cvc.VeiculoOriginal.Tara);
            // A registry answer without a body type is copied whole, the body type left empty.
            var semCarroceria = VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ConsultaVeiculoCVC(Placa, null);
            // The body type is cleared on the answer itself, so the copy below is checked for a
            // null body type and an unchanged tare rule.
            semCarroceria.Carrocaria = null;
            var veiculo = new InspecaoVeiculo();
            veiculo.CopiarBINSITL(semCarroceria);
            Assert.Null(veiculo.Carrocaria);
            Assert.Equal(semCarroceria.PBT - semCarroceria.CapacidadeCarga, veiculo.Tara);
            // City and both signatures must be in place before the save; the first stored user
            // signs as both inspector and technical responsible.
            cvc.Cidade = Municipio.BuscarMunicipio("RS", "Porto Alegre");
            cvc.AutenticarInspetor(Usuario.BuscarTodos().First());
            cvc.AutenticarResponsavelTecnico(Usuario.BuscarTodos().First());

            // The save returns the document and assigns NumeroCVC and DigitoVerificador, which the
            // reads below take with .Value.
            var documento = cvc.SalvarDETRAN(false);

            Assert.NotEmpty(documento);
            // The stored certificate fetched by number and check digit must match the returned
            // document exactly.
            Assert.Equal(documento, InspecaoCVC.ObterCertificado(cvc.NumeroCVC.Value, cvc.DigitoVerificador.Value));
            // A search bounded by today on both ends must find exactly one record for this
            // vehicle, carrying the assigned number.
            Assert.Equal(cvc.NumeroCVC, Assert.Single(InspecaoCVC.Buscar(Placa, Chassi, DateTime.Today, DateTime.Today)).Numero);
        }

        [Fact]
        public void CPSVEmitidoNumeradoELido()
        {
            var cpsv = Preencher(new InspecaoCPSV(Captura<InspecaoMovelCSV>()));
            cpsv.BuscarBIN();
            cpsv.Cidade = Municipio.BuscarMunicipio("RS", "Porto Alegre");
            cpsv.AutenticarInspetor(Usuario.BuscarTodos().First());
            cpsv.AutenticarResponsavelTecnico(Usuario.BuscarTodos().First());

            var documento = cpsv.SalvarDETRAN(false);

            Assert.NotEmpty(documento);
            Assert.Equal(documento, InspecaoCPSV.ObterCertificado(cpsv.NumeroCPSV.Value, cpsv.DigitoVerificadorCPSV.Value));
            // This Buscar takes the chassis before the plate, the reverse of the CVC search.
            Assert.Equal(cpsv.NumeroCPSV, Assert.Single(InspecaoCPSV.Buscar(Chassi, Placa, DateTime.Today, DateTime.Today)).Numero);
        }

        [Fact]
        public void CSVEmitidoNumeradoELido()
        {
            var csv = Preencher(new InspecaoCSV(Captura<InspecaoMovelCSV>()));
            csv.BuscarBIN();
            csv.AutenticarInspetor(Usuario.BuscarTodos().First());
            csv.AutenticarResponsavelTecnico(Usuario.BuscarTodos().First());
            // The scope and both CI roles come from the stored lists, here a portal inspector in
            // both roles.
            csv.CI.EscopoAcreditacao = EscopoAcreditacao.BuscarTodos().First();
            csv.CI.Inspetor = csv.CI.ResponsavelTecnico = Usuario.ListarUsuarioPortalInspetor().First();

            // Nothing returned is checked here; the final binary and the read-back by number show
            // the save succeeded.
            csv.SalvarDENATRAN();

            Assert.NotEmpty(InspecaoCSV.ObterBinarioFinal(csv.NumeroCSV.Value, csv.DigitoVerificador.Value, true));
            var lido = InspecaoCSV.ObterCSV(csv.NumeroCSV.Value, csv.DigitoVerificador.Value);
            // A certificate saved with no failed items reads back as Conforme.
            Assert.Equal(SituacaoCSV.Conforme, lido.Situacao);
            Assert.Equal(Placa, lido.Veiculo.Placa.Valor);
        }

        [Fact]
        public void CSVSerproEmitidoNumeradoELido()
        {
            var portal = Usuario.ListarUsuarioPortalInspetor().First();
            var csv = Preencher(new InspecaoCSVSerpro(Captura<InspecaoMovelCSV>(null)));
            // The lookup passes the plate without a chassis, an empty array of codes and the state
            // "RS".
            csv.BuscarBIN(Orgao.Instancia.CodigoEmpresa, Programa.Instancia.CodigoUsuarioPortal, Placa, null, "01012345677", new long[0], null, "RS");
            csv.InspetorCSV = portal;
            csv.ResponsavelTecnicoCSV = Usuario.ListarUsuarioPortalRT().First();
            csv.CI.EscopoAcreditacao = EscopoAcreditacao.BuscarTodos().First();
            csv.CI.Inspetor = csv.CI.ResponsavelTecnico = portal;
            // Tests and the full checklist share one empty list, so the certificate carries no
            // test items.
            csv.CI.Testes = csv.CI.TodosItensChecklist = new List<InspecaoTeste>();

            var documento = csv.SalvarDENATRAN();

            Assert.NotEmpty(documento);
            Assert.NotEmpty(InspecaoCSVSerpro.ObterBinarioFinal(csv.NumeroCSV, true));
            // The constructor taking a number reopens the saved certificate.
            var lido = new InspecaoCSVSerpro(csv.NumeroCSV);
            Assert.Equal(Placa, (string)lido.Veiculo.Placa);
            Assert.Equal(3, lido.Fotos.Count);
            var consultado = InspecaoCSVSerpro.ConsultarCSVPorNumero(csv.NumeroCSV, Chassi);
            // The five fields are compared as one array, so a failure shows all of them together.
            Assert.Equal(new object[] { "Proprietário Exemplo", portal.CPF, csv.ResponsavelTecnicoCSV.CPF, csv.NumeroConsultaBIN, "01012345677" },
                new object[] { consultado.Proprietario, consultado.InspetorCSV.CPF, consultado.ResponsavelTecnicoCSV.CPF, consultado.NumeroConsultaBIN, consultado.RENAVAM });
            Assert.Equal(portal.Codigo, InspecaoCSVSerpro.ObterCSVSerproCI(csv.NumeroCSV).Inspetor.Codigo);
        }

        [Fact]
        public void CIPPLidoComONumeroDigitado()
        {
            // NumeroCIPP is typed in here, not assigned by the save, and must survive the round
            // trip.
            var cipp = Preencher(new InspecaoCIPP { Placa = Placa, Chassi = Chassi, Equipamento = "TANQUE-01", NumeroCIPP = 5150 });
            cipp.RTQ = RTQEquipamentoProdutoPerigoso.BuscarTodos().First();
            cipp.Inspetor = cipp.ResponsavelTecnico = Usuario.ListarUsuarioPortalInspetor().First();

            cipp.Grava();

            // Grava sets Codigo; the record read by it is wrapped in a new instance for the
            // checks.
            var lido = new InspecaoCIPP(InspecaoCIPP.Obter(cipp.Codigo));
            Assert.Equal(5150, lido.NumeroCIPP);
            Assert.Equal(Placa, (string)lido.Placa);
            // No photos were attached, so none come back.
            Assert.Empty(lido.Fotos);
        }

        [Fact]
        public void NumeracaoGLPConfirmadaECanceladaPeloNumeroDaOrdem()
        {
            // Quantities are strings: ten CIV numbers and ten seals, none of the other kinds.
            var glp = new InspecaoGLPFracionado { QuantidadeCIV = "10", QuantidadeCIPP = "0", QuantidadeSelo = "10", QuantidadePlaca = "0" };
            glp.SolicitaNumeracaoGLP();
            // The order number is taken from the last request listed for today, the one just made.
            var ordem = InspecaoGLPFracionado.ListarSolicitacoesNumeracaoGLP(DateTime.Today, DateTime.Today, null).Last().NumeroOrdemConfeccao;

            // The range 101 to 110 holds ten numbers, matching the ten requested.
            glp.ConfirmarRecebimentoNumeracaoGLP(ordem, "CIV", 101, 110);
            var confirmada = Assert.Single(InspecaoGLPFracionado.ListarSolicitacoesNumeracaoGLP(null, null, ordem));
            Assert.Equal(new[] { 101, 110 }, new[] { confirmada.NumeroInicialRecebido, confirmada.NumeroFinalRecebido });
            // The confirmation is recorded under the portal user's name.
            Assert.Equal(Programa.Instancia.NomeUsuarioPortal, confirmada.UsuarioNome);

            glp.CancelarNumeracaoGLP(ordem, "Pedido em duplicidade");
            // A cancelled order no longer appears when listed by its number.
            Assert.Empty(InspecaoGLPFracionado.ListarSolicitacoesNumeracaoGLP(null, null, ordem));
        }

        [Fact]
        public void UltimoLaudoDENATRANEncontradoECancelado()
        {
            // An empty conditions list is given so the save has one to read.
            var laudo = Preencher(new InspecaoLaudo(Captura<InspecaoMovelLaudo>()) { Chassi = Chassi, Renavam = "01012345677", Motor = "CCR000001", Condicoes = new List<CondicaoVistoria>() });
            laudo.CopiarBIN();
            laudo.Vistoriador = Usuario.ListarUsuarioPortalInspetor().First();
            laudo.SalvarUGC(null);

            var cabecalho = InspecaoLaudo.Buscar(Placa, DateTime.Today, DateTime.Today).Single(c => c.Numero == laudo.NumeroLaudo);
            // The last report for the plate is a string whose end shows its state.
            Assert.EndsWith("(Aguardando Prazo)", InspecaoLaudo.ObterUltimoLaudo(Placa));
            // A report waiting for its deadline can still be cancelled.
            Assert.True(cabecalho.PodeDesativar);

            // The number and check digit come from the header found above.
            InspecaoLaudo.Desativar(cabecalho.Numero, cabecalho.DigitoVerificador, Programa.Instancia.CodigoUsuarioPortal, MotivoCancelamento.Correcao, "Placa trocada");
            Assert.EndsWith("(Cancelado)", InspecaoLaudo.ObterUltimoLaudo(Placa));
            // The header is searched again because the first one still holds the value from before
            // the cancel.
            Assert.False(InspecaoLaudo.Buscar(Placa, DateTime.Today, DateTime.Today).Single(c => c.Numero == laudo.NumeroLaudo).PodeDesativar);
        }

        [Fact]
        public void TiposDeFotoSincronizadosSaoLidos()
        {
            // The names must come in this exact order.
            Assert.Equal(new[] { "Dianteira", "Panorâmica", "Traseira" }, TipoFotoInspecao.BuscarTodosCSV().Select(t => t.Nome).ToArray());
        }
    }
}
