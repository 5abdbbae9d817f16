/*
 * Checks three calculations the business objects make without the database or the remote services,
 * so this class, unlike the others here, needs no fixture. Each test sets the inputs on a freshly
 * built object and asserts the judgement or derived value it exposes. The opacity test runs one
 * set of readings under each resolution's rule. The load and cylinder tests then change one input
 * on the same object and assert the new outcome.
 */
using System;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Uteis.exception;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>The program's own calculations of an inspection: opacity, load and the GNV cylinder.</summary>
    public class CalculosTests
    {
        /// <summary>
        /// Both objects use the same limit of 2.5, so only the readings and the Resolucao251 flag
        /// differ between the two judgements.
        /// </summary>
        [Fact]
        public void OpacidadeJulgadaEmCadaResolucao()
        {
            // 418/2009: readings 2 to 4 make the only window, and 2.7 is over the limit.
            var conama418 = new InspecaoOpacidade { Limite = 2.5m, Medicao1 = 1.0m, Medicao2 = 1.2m, Medicao3 = 2.7m, Medicao4 = 1.3m };
            // The window bounds and Aprovado are read only after CalcularResultado has run.
            conama418.CalcularResultado();
            Assert.False(conama418.Aprovado);
            Assert.Equal(new[] { 2, 4 }, new[] { conama418.PrimeiraMedicao, conama418.UltimaMedicao });

            // 251/1999: readings 4 to 7 fall strictly, so the window of readings 5 to 8 decides.
            var conama251 = new InspecaoOpacidade { Resolucao251 = true, Limite = 2.5m, Medicao4 = 1.30m, Medicao5 = 1.25m, Medicao6 = 1.20m, Medicao7 = 1.15m, Medicao8 = 1.20m };
            // Readings 1 to 3 are left unset, which shows the 251 rule needs only readings 4 to 8.
            conama251.CalcularResultado();
            Assert.True(conama251.Aprovado);
            Assert.Equal(new[] { 5, 8 }, new[] { conama251.PrimeiraMedicao, conama251.UltimaMedicao });
            // Within readings 5 to 8, the highest value (1.25) and the lowest (1.15) differ by
            // exactly the asserted 0.10.
            Assert.Equal(0.10m, conama251.Desvio);
        }

        [Fact]
        public void CapacidadeDeCargaDoPBTEDaTara()
        {
            // With CalcularAutomaticamenteCarga set, the property follows PBT minus Tara: 3500 -
            // 1200 = 2300.
            var veiculo = new InspecaoVeiculo { CalcularAutomaticamenteCarga = true, PBT = 3500, Tara = 1200 };
            Assert.Equal(2300, veiculo.CapacidadeCarga);

            veiculo.Tara = 4000;
            // A tare above PBT gives 0 from the property, and only the explicit call with true
            // turns it into the exception below.
            Assert.Equal(0, veiculo.CapacidadeCarga);
            var erro = Assert.Throws<NegocioException>(() => veiculo.CalculaCapacidadeCarga(true));
            Assert.Equal("Tara maior que o PBT!", erro.Message);
        }

        [Fact]
        public void RequalificacaoDoCilindroGNV()
        {
            var cilindro = new InspecaoVeiculoCilindroGNV { NumeroSerie = "GNV-1", Fabricacao = new DateTime(2015, 3, 20), ProximaRequalificacao = new DateTime(2020, 3, 1) };
            Assert.True(cilindro.ProximaRequalificacaoValida);
            // The message starts with a space, names the cylinder by NumeroSerie and reports 3
            // months to the next requalification.
            Assert.Equal(" Falta(m) 3 meses para requalificação do cilindro GNV-1.", cilindro.MensagemRequalificacao(new DateTime(2019, 12, 31)));

            // Once requalified, the next one is counted from the requalification.
            cilindro.UltimaRequalificacao = new DateTime(2020, 2, 10);
            Assert.False(cilindro.ProximaRequalificacaoValida);
        }
    }
}
