/*
 * Checks the opacity readers from FabricaIntegracao.CriaIntegracaoOpacidade. The NAPRO NA-9000
 * reader takes a semicolon report with quoted pt-BR decimals. The Tecnomotor Igor reader takes a
 * folder where OS_n.txt holds an order's plate and date and O_ plus n padded to seven digits holds
 * its readings. Buscar returns one result for the plate, or null when the data it needs is not
 * there.
 */
using System.IO;
using VistoriaPro.Integracao;
using VistoriaPro.Integracao.Opacidade;
using Xunit;

namespace Integracao.Tests
{
    public class OpacidadeTests
    {
        [Fact]
        public void NaproNA9000LeRelatorio()
        {
            using (var c = new Cenario("pt-BR"))
            {
                // The decimal commas need the pt-BR culture, and the five empty fields leave
                // readings 6 to 10 null.
                var arquivo = c.Arquivo("na9000.txt", string.Join("\n",
                    "\"Opacidade Máxima Permitida\";\"2,50\"",
                    "\"Resultado\";\"1,20\"",
                    "\"APROVADO !\"",
                    "\"Opacidade\";\"1,10\";\"1,20\";\"1,30\";\"1,15\";\"1,25\";\"\";\"\";\"\";\"\";\"\""));

                var o = FabricaIntegracao.CriaIntegracaoOpacidade(SistemaIntegracaoOpacidade.Napro, arquivo).Buscar("ABC1234");

                Assert.Equal(2.50m, o.Limite);
                // The average is the report's "Resultado" value, not a mean of the readings:
                // readings 3 to 5 would average about 1.23.
                Assert.Equal(1.20m, o.Media);
                // The quoted "APROVADO !" line marks the result as approved.
                Assert.True(o.Aprovado);
                Assert.Equal(1.10m, o.Medicao1);
                Assert.Equal(1.25m, o.Medicao5);
                Assert.Null(o.Medicao6);
                // The first reading is left out of the maximum; four readings counted give 3 to 5.
                Assert.Equal(1.30m, o.Maximo);
                Assert.Equal(3, o.PrimeiraMedicao);
                Assert.Equal(5, o.UltimaMedicao);
                // Neither the resolution nor "NAPRO" appears in the file, yet both are expected on
                // the result.
                Assert.Equal(ResolucaoOpacidade.Conama418_2009, o.Resolucao);
                Assert.Equal("NAPRO", o.Equipamento);
            }
        }

        [Fact]
        public void NaproNA9000SemLinhaDeDadosDaNulo()
        {
            using (var c = new Cenario("pt-BR"))
            {
                var arquivo = c.Arquivo("na9000.txt", "\"Opacidade Máxima Permitida\";\"2,50\"\n\"APROVADO !\"");
                // Without the "Opacidade" line of readings, Buscar returns null. NaproNA9000 is
                // accepted just like Napro.
                Assert.Null(FabricaIntegracao.CriaIntegracaoOpacidade(SistemaIntegracaoOpacidade.NaproNA9000, arquivo).Buscar("ABC1234"));
            }
        }

        /// <summary>
        /// Writes one order: OS_n.txt has the plate as its sixth field and the date and time as its
        /// eighth. O_ with n padded to seven digits, for example O_0000012.txt, has an "L;x;value"
        /// line per reading, then the limit as "A" and the approval as "E".
        /// </summary>
        private static void PastaIgor(Cenario c, int os, string placa, params string[] leituras)
        {
            c.Arquivo("OS_" + os + ".txt", "1;2;3;4;5;" + placa + ";7;01/12/2026 10:20:30");
            c.Arquivo("O_" + os.ToString().PadLeft(7, '0') + ".txt",
                string.Join("\n", System.Array.ConvertAll(leituras, l => "L;x;" + l)) + "\nA;2.5\nE;sim");
        }

        [Fact]
        public void TecnomotorIgorLeOrdemDaPlacaNaPasta()
        {
            using (var c = new Cenario("pt-BR"))
            {
                // An order for another plate in the same folder must be ignored.
                PastaIgor(c, 12, "XYZ9876", "0.9", "0.9", "0.9", "0.9", "0.9", "0.9", "0.9", "0.9", "0.9", "0.9");
                // A value of -1 marks a reading that was not taken, so readings 8 to 10 come back
                // null.
                PastaIgor(c, 123, "ABC1234", "1.0", "1.1", "1.2", "1.3", "1.4", "1.5", "1.6", "-1", "-1", "-1");

                var o = FabricaIntegracao.CriaIntegracaoOpacidade(SistemaIntegracaoOpacidade.Tecnomotor, c.Pasta).Buscar("ABC1234");

                // "2.5" is read with its dot as a decimal point even under pt-BR.
                Assert.Equal(2.5m, o.Limite);
                Assert.True(o.Aprovado);
                Assert.Equal(1.0m, o.Medicao1);
                Assert.Equal(1.6m, o.Medicao7);
                Assert.Null(o.Medicao8);
                // Maximum and average come from reading 4 onward: 1.3, 1.4, 1.5, 1.6.
                Assert.Equal(1.6m, o.Maximo);
                // The average is (1.3 + 1.4 + 1.5 + 1.6) / 4 = 5.8 / 4 = 1.45.
                Assert.Equal(1.45m, o.Media);
                Assert.Equal(4, o.PrimeiraMedicao);
                Assert.Equal(7, o.UltimaMedicao);
                Assert.Equal(ResolucaoOpacidade.Conama251_1999, o.Resolucao);
            }
        }

        [Fact]
        public void TecnomotorIgorSemAsPrimeirasLeiturasLeAsObrigatorias()
        {
            using (var c = new Cenario("pt-BR"))
            {
                // Only reading 1 is missing, and it comes back as 0 rather than null, because
                // readings 4 to 7 are all present.
                PastaIgor(c, 7, "ABC1234", "-1", "1.1", "1.2", "1.3", "1.4", "1.5", "1.6", "-1", "-1", "-1");

                var o = FabricaIntegracao.CriaIntegracaoOpacidade(SistemaIntegracaoOpacidade.TecnomotorIgor, c.Pasta).Buscar("ABC1234");

                Assert.Equal(0m, o.Medicao1);
                Assert.Equal(1.6m, o.Maximo);
            }
        }

        [Fact]
        public void TecnomotorIgorComDuasOrdensDaPlacaLeAMaisNova()
        {
            // Either order file is the newer one in turn, whichever the folder lists first.
            foreach (var maisNova in new[] { 1, 2 })
                using (var c = new Cenario("pt-BR"))
                {
                    PastaIgor(c, 1, "ABC1234", "1.9", "1.9", "1.9", "1.9", "1.9", "1.9", "1.9", "-1", "-1", "-1");
                    PastaIgor(c, 2, "ABC1234", "0.9", "0.9", "0.9", "0.9", "0.9", "0.9", "0.9", "-1", "-1", "-1");
                    // Rewrites this order's date to the next day, which makes it the newer of the
                    // two.
                    c.Arquivo("OS_" + maisNova + ".txt", "1;2;3;4;5;ABC1234;7;02/12/2026 10:20:30");

                    var o = FabricaIntegracao.CriaIntegracaoOpacidade(SistemaIntegracaoOpacidade.TecnomotorIgor, c.Pasta).Buscar("ABC1234");

                    // The expected maximum is the newer order's 1.9 or 0.9, whatever the file
                    // names.
                    Assert.Equal(maisNova == 1 ? 1.9m : 0.9m, o.Maximo);
                }
        }

        [Fact]
        public void TecnomotorIgorSemLeiturasObrigatoriasDaNulo()
        {
            using (var c = new Cenario("pt-BR"))
            {
                // Reading 5 falls inside the required range 4 to 7 and is -1, so no result is
                // given.
                PastaIgor(c, 5, "ABC1234", "1.0", "1.1", "1.2", "1.3", "-1", "1.5", "1.6", "-1", "-1", "-1");
                Assert.Null(FabricaIntegracao.CriaIntegracaoOpacidade(SistemaIntegracaoOpacidade.TecnomotorIgor, c.Pasta).Buscar("ABC1234"));
            }
        }
    }
}
