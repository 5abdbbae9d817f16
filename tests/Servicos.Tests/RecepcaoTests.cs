/*
 * Opens a service order for a vehicle, then receives the vehicle by plate and RENAVAM. The
 * reception must link to that order and bring back the BIN data the test server holds for the
 * vehicle, which is then compared field by field. The order is finally reread by its number and
 * must still be open.
 */
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>A vehicle arriving at the inspection body: its service order, the BIN look-up and the reception.</summary>
    [Collection("Servicos")]
    public class RecepcaoTests
    {
        /// <summary>
        /// The fixture's synchronised tables supply the brand, state and city the BIN answer refers
        /// to.
        /// </summary>
        public RecepcaoTests(BaseLocal baseLocal) { }

        [Fact]
        public void VeiculoRecebidoComConsultaBINEOrdemDeServicoNumerada()
        {
            var os = OrdemServico.GravarOrdemServicoVeiculo("IST1A23", "9BWAA05U0FP000001", Certificado.CSV);
            // Both the overall number and the monthly number are assigned when the order is saved.
            Assert.True(os.Numero > 0 && os.NumeroMensal > 0);

            var recepcao = Recepcao.RecepcionarECV("IST1A23", "01012345677");
            Assert.True(recepcao.PodeAtender);
            // The reception reuses the order opened for the same plate instead of opening another.
            Assert.Equal(os.Numero, recepcao.CodigoOrdemServico);
            var bin = recepcao.VeiculoVistoria;
            Assert.Equal("01012345677", bin.RENAVAMBIN);
            Assert.Equal(new object[] { "VW/GOL 1.0", "RS", 8801, 1.5m }, new object[] { bin.MarcaModelo.Nome, bin.UF.Sigla, bin.Municipio.Codigo, bin.PBT });

            // CodigoOrdemServico is nullable; Value is read once PodeAtender has been checked.
            var aberta = OrdemServico.ObterOS(recepcao.CodigoOrdemServico.Value);
            Assert.Equal("IST1A23", aberta.Placa);
            Assert.Equal(SituacaoOrdemServico.Aberta, aberta.Situacao);
        }
    }
}
