/*
 * Builds each gas-analyser reader through FabricaIntegracao.CriaIntegracaoAnaliseGases over a file
 * written into a Cenario folder, then checks the records Buscar returns. NAPRO PC Multigas reads
 * key=value lines under [Resultados Gases], and keys ending in "(GNV)" yield a second record.
 * Tecnomotor reads two [Resultado do Teste] sections. Alfatest finds a test in a general XML index
 * by plate, then reads that test's readings XML from a folder named by plate, date and time.
 * Cenario("") selects the invariant culture, so every decimal in these files is written with a
 * dot.
 */
using System.IO;
using System.Linq;
using System.Text;
using VistoriaPro.Integracao;
using VistoriaPro.Integracao.AnaliseGases;
using Xunit;

namespace Integracao.Tests
{
    public class AnaliseGasesTests
    {
        [Fact]
        public void NaproPCMultigasLeCombustivelLiquidoEGnv()
        {
            using (var c = new Cenario(""))
            {
                // Keys ending in " ML" fill the idle fields and keys ending in " 2500" fill the
                // high-idle ones. A result letter "A" reads as approved and "R" as not approved.
                var arquivo = c.Arquivo("napro.txt", string.Join("\n",
                    "[Resultados Gases]",
                    "Medicao Rotacao ML=820", "Medicao Rotacao 2500=2480",
                    "Medicao % co corrigido ML=0.25", "Medicao % co corrigido 2500=0.10",
                    "Medicao ppm HC corrigido ML=120", "Medicao ppm HC corrigido 2500=60",
                    "Medicao % Diluicao ML=1.02", "Medicao % Diluicao 2500=1.01",
                    "Resultado Combustivel Principal=A",
                    "Medicao Rotacao ML (GNV)=790", "Medicao ppm HC corrigido ML (GNV)=90",
                    "Resultado Combustivel Secundario (GNV)=R"));

                var dados = FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.NAPROPC_Multigas, arquivo).Buscar("").ToList();

                // The liquid-fuel record comes first and the GNV record second, built from the
                // keys marked "(GNV)".
                Assert.Equal(2, dados.Count);
                var liquido = dados[0];
                Assert.Equal(TipoAnaliseGases.CombustivelLiquido, liquido.Tipo);
                Assert.Equal(820, liquido.RotacaoMarchaLenta);
                Assert.Equal(2480, liquido.RotacaoMarchaAlta);
                Assert.Equal(0.25m, liquido.COMarchaLenta);
                Assert.Equal(60, liquido.HCMarchaAlta);
                Assert.Equal(1.02m, liquido.DiluicaoMarchaLenta);
                Assert.True(liquido.Aprovado);
                var gnv = dados[1];
                Assert.Equal(TipoAnaliseGases.GNV, gnv.Tipo);
                Assert.Equal(790, gnv.RotacaoMarchaLenta);
                Assert.Equal(90, gnv.HCMarchaLenta);
                Assert.False(gnv.Aprovado);
            }
        }

        [Fact]
        public void NaproPCMultigasSemSecaoDeResultadosDaNulo()
        {
            using (var c = new Cenario(""))
            {
                var arquivo = c.Arquivo("vazio.txt", "[Outro]\nMedicao Rotacao ML=820");
                // With no [Resultados Gases] section, Buscar returns null rather than an empty
                // list. This enum name is accepted by the factory just like NAPROPC_Multigas.
                Assert.Null(FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.NaproPCMultigas, arquivo).Buscar(""));
            }
        }

        [Fact]
        public void TecnomotorLeGnvNaPrimeiraSecaoELiquidoNaSegunda()
        {
            using (var c = new Cenario(""))
            {
                var arquivo = Path.Combine(c.Pasta, "tecnomotor.txt");
                // The keys carry accented letters, so the file is written in Encoding.Default
                // instead of the UTF-8 that File.WriteAllText uses when no encoding is given.
                File.WriteAllText(arquivo, string.Join("\n",
                    "[Resultado do Teste]",
                    "Rotação em Marcha Lenta=780", "Hc Corrigido Marcha lenta=95",
                    "Co Corrigido Acelerado=0.08", "Fator de Diluição Marcha lenta=1.05",
                    "Resultado do primeiro teste=APROVADO",
                    "[Resultado do Teste]",
                    "Rotação em Marcha Lenta=810", "Rotação Acelerado=2510", "Hc Corrigido Acelerado=70",
                    "Resultado do primeiro teste=REPROVADO"), Encoding.Default);

                var dados = FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.Tecnomotor_Valise, arquivo).Buscar("").ToList();

                // Single also asserts that there is exactly one record of each fuel type: the
                // first section gives GNV and the second gives liquid fuel.
                var liquido = dados.Single(d => d.Tipo == TipoAnaliseGases.CombustivelLiquido);
                var gnv = dados.Single(d => d.Tipo == TipoAnaliseGases.GNV);
                Assert.Equal(780, gnv.RotacaoMarchaLenta);
                Assert.Equal(95, gnv.HCMarchaLenta);
                // The "Acelerado" CO line fills the idle CO field.
                Assert.Equal(0.08m, gnv.COMarchaLenta);
                Assert.Equal(1.05m, gnv.DiluicaoMarchaLenta);
                // "APROVADO" reads as true, and "REPROVADO" in the second section reads as false.
                Assert.True(gnv.Aprovado);
                Assert.Equal(810, liquido.RotacaoMarchaLenta);
                Assert.Equal(2510, liquido.RotacaoMarchaAlta);
                Assert.Equal(70, liquido.HCMarchaAlta);
                Assert.False(liquido.Aprovado);
            }
        }

        [Fact]
        public void AlfatestLeLeiturasDoTesteDaPlaca()
        {
            using (var c = new Cenario(""))
            {
                // The files are written in Latin-1 so their bytes match the encoding named in each
                // XML declaration.
                var latin1 = Encoding.GetEncoding("ISO-8859-1");
                var geral = Path.Combine(c.Pasta, "geral.xml");
                // Two rows share plate ABC-1234, at 09:00 and at 10:00 on the same day. The third
                // row has another plate and must not leak into the result.
                File.WriteAllText(geral, "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><DATAPACKET><ROWDATA>" +
                    "<ROW cod=\"7\" placa=\"XYZ-9876\" data=\"2026-11-30T09:00:00\" equip=\"OUTRO\" norma=\"Resolução 448\" resultado=\"Aprovado\"/>" +
                    "<ROW cod=\"3\" placa=\"ABC-1234\" data=\"2026-12-01T10:00:00\" equip=\"AT-1\" norma=\"Resolução 418 (Normativa 06)\" resultado=\"Reprovado\"/>" +
                    "<ROW cod=\"1\" placa=\"ABC-1234\" data=\"2026-12-01T09:00:00\" equip=\"AT-0\" norma=\"Resolução 418 (Normativa 06)\" resultado=\"Em andamento\"/>" +
                    "</ROWDATA></DATAPACKET>", latin1);
                // Each test's readings are in its own folder, named by plate, date and time.
                System.Action<string, string> leituras = (pasta, linhas) =>
                {
                    Directory.CreateDirectory(Path.Combine(c.Pasta, pasta));
                    File.WriteAllText(Path.Combine(c.Pasta, pasta, "leituras.xml"), "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><DATAPACKET><ROWDATA>" + linhas + "</ROWDATA></DATAPACKET>", latin1);
                };
                // Only the 10:00 test of ABC-1234 gets a readings folder, and the asserts below
                // expect that test's equipment, AT-1. The third row names only a fuel, and the
                // expected count of two shows it yields no record.
                leituras("ABC-1234_p/01_12_2026_d/10_00_00_t",
                    "<ROW combust=\"Gasolina\" resultado=\"Reprovado\" ml_rpm=\"800\" ma_rpm=\"2500\" ml_hcc=\"150\" ml_coc=\"0.5\" ml_fdil=\"1.1\"/>" +
                    "<ROW combust=\"GNV\" resultado=\"Aprovado\" ml_rpm=\"790\" ml_hcc=\"80\" ma_hcc=\"40\" ml_coc=\"0.2\" ml_fdil=\"1.0\"/>" +
                    "<ROW combust=\"GNV\"/>");
                leituras("XYZ-9876_p/30_11_2026_d/09_00_00_t",
                    "<ROW combust=\"Gasolina\" resultado=\"Aprovado\" ml_rpm=\"900\" ml_hcc=\"20\" ml_coc=\"0.1\" ml_fdil=\"1.0\"/>");

                // The plate is searched in lower case and without its dash, yet it still finds
                // "ABC-1234".
                var dados = FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.Alfatest_All_Gas_CGM, geral).Buscar("abc1234").ToList();

                Assert.Equal(2, dados.Count);
                Assert.All(dados, d => Assert.Equal("AT-1", d.Equipamento));
                // The norma text "Resolução 418 (Normativa 06)" maps to Conama418_2009.
                Assert.All(dados, d => Assert.Equal(ResolucaoAnaliseGases.Conama418_2009, d.Resolucao));
                Assert.Equal(TipoAnaliseGases.CombustivelLiquido, dados[0].Tipo);
                Assert.Equal(150, dados[0].HCMarchaLenta);
                Assert.Equal(0.5m, dados[0].COMarchaLenta);
                Assert.Equal(2500, dados[0].RotacaoMarchaAlta);
                Assert.False(dados[0].Aprovado);
                Assert.Equal(TipoAnaliseGases.GNV, dados[1].Tipo);
                Assert.Equal(40, dados[1].HCMarchaAlta);
                // The GNV row has no ma_rpm attribute, so the high-idle rotation stays null
                // instead of zero.
                Assert.Null(dados[1].RotacaoMarchaAlta);
                Assert.True(dados[1].Aprovado);

                // A plate with no row in the index gives null. The plain Alfatest name reaches the
                // same kind of reader.
                Assert.Null(FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.Alfatest, geral).Buscar("DEF5678"));
            }
        }
    }
}
