/*
 * Drives the mechanised-line readers and writers from
 * FabricaIntegracao.CriaIntegracaoLinhaMecanizada against files in a Cenario folder. Importar
 * reads a Beissbarth INI, which is then renamed with the plate at the front of its name, a NAPRO
 * test-data INI, or a Universal report of fixed columns. Exportar writes a vehicle for Beissbarth
 * or NAPRO, and the Beissbarth output is read back by its own importer. The factory accepts enum
 * names that differ only in case, and a system with no reader or writer throws
 * NotSupportedException.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Ini;
using VistoriaPro.Integracao;
using VistoriaPro.Integracao.LinhaMecanizada;
using Xunit;

namespace Integracao.Tests
{
    public class LinhaMecanizadaTests
    {
        [Fact]
        public void BeissbarthLeResultadoERenomeiaArquivo()
        {
            // The culture is pt-BR, where the comma is the decimal separator. Even so, values such
            // as 1.50 and 31.5 in the file are expected back with the dot read as the decimal
            // point.
            using (var c = new Cenario("pt-BR"))
            {
                // Measurement keys hold "x;value;unit", and the middle field is the one read. Date
                // "01.12.2026" is day.month.year, and the plate's dash is dropped on import.
                var arquivo = c.Arquivo("resultado.ini", string.Join("\r\n",
                    "[Input]", "RegisterNr=ABC-1234", "Model=FIAT UNO", "Order=555", "Date=01.12.2026", "Time=10:30",
                    "Operator=JOAO", "Mileage=12345", "VehicleCategory=M1",
                    "[SIDE_SLIP_AXLE1]", "SIDE_SLIP_TRACK=3.750;1.50;mm/m",
                    "[brake_axle1]", "BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_L=x;4237;N", "brake_axle_weight=x;850;kg",
                    "[SUSPENSION_AXLE1]", "SUSPENSION_ROAD_HOLDING_MAX_L=x;60.4;%", "SUSPENSION_ROAD_HOLDING_MAX_R=x;80.6;%",
                    "[SUSPENSION_AXLE2]", "SUSPENSION_ROAD_HOLDING_MAX_L=x;0;%", "SUSPENSION_ROAD_HOLDING_MAX_R=x;0.3;%",
                    "[BRAKE]", "BRAKE_SUMMARY_PARKING_BRAKE_BRAKING_RATIO=x;31.5;%"));

                var dados = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.BEISSBARTH, arquivo).Importar("");

                Assert.Equal("ABC1234", dados.Placa);
                // The file has no chassis key, so Chassi stays null rather than empty.
                Assert.Null(dados.Chassi);
                Assert.Equal("FIAT UNO", dados.MarcaModelo);
                Assert.Equal("555", dados.NumeroOS);
                Assert.Equal(new DateTime(2026, 12, 1, 10, 30, 0), dados.DataInspecao);
                Assert.Equal(12345, dados.Quilometragem);
                Assert.Equal(1.50m, dados.DesalinhamentoEixo1);
                // The file's 4237 N is expected as 423, which matches dividing by ten and dropping
                // the fraction.
                Assert.Equal(423, dados.ForcaMaximaFrenagemEixoEsq1);
                Assert.Equal(850, dados.PesoEixo1);
                Assert.Equal(31.5m, dados.EficienciaFreioEstacionamento);
                // 60.4 and 80.6 round to 60 and 81: (81 - 60) / 81 gives 26 %.
                Assert.Equal(26m, dados.DesequilibrioSuspensaoEixoDianteiro);
                // Both sides of the rear axle round to 0: no imbalance.
                Assert.Equal(0m, dados.DesequilibrioSuspensaoEixoTraseiro);
                // Importing moves the file: the original path is gone and the new name starts with
                // the plate and an underscore.
                Assert.False(File.Exists(arquivo));
                Assert.True(File.Exists(dados.CaminhoArquivo));
                Assert.StartsWith("ABC1234_", Path.GetFileName(dados.CaminhoArquivo));
            }
        }

        [Fact]
        public void BeissbarthLeArquivoEmWindows1252()
        {
            using (var c = new Cenario("pt-BR"))
            {
                // The equipment writes its files in the ANSI code page of Windows.
                var arquivo = Path.Combine(c.Pasta, "resultado.ini");
                // Ë, É and ã are written as single Windows-1252 bytes, and the asserts expect them
                // decoded back unchanged.
                File.WriteAllText(arquivo, string.Join("\r\n", "[Input]", "RegisterNr=ABC-1234", "Model=CITROËN C3 ÉLAN", "Operator=João"),
                    Encoding.GetEncoding(1252));

                var dados = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.Beissbarth, arquivo).Importar("");

                Assert.Equal("CITROËN C3 ÉLAN", dados.MarcaModelo);
                Assert.Equal("João", dados.Inspetor);
            }
        }

        [Fact]
        public void NaproLeDadosDoTeste()
        {
            // Invariant culture, so "2.5" and "65.3" use a dot as the decimal point.
            using (var c = new Cenario(""))
            {
                // The non-numeric "texto" value is expected as null, just like a key that is
                // absent from the file.
                var arquivo = c.Arquivo("napro.ini", string.Join("\r\n",
                    "[Dados do teste]", "Alinhamento Eixo1=2.5", "Valor Eficiencia Freio Servico=65.3",
                    "Eusama Porcentagem Eixo1 Esq=70", "Desequilibrio Freio Servico Eixo2=texto"));

                var dados = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.NAPRO, arquivo).Importar("");

                Assert.Equal(2.5m, dados.DesalinhamentoEixo1);
                Assert.Equal(65.3m, dados.EficienciaFreioServico);
                // The "Eusama Porcentagem Eixo1 Esq" key fills the front-left weight-transfer
                // index.
                Assert.Equal(70m, dados.IndiceTransferenciaPesoEixoDianteiroEsquerdo);
                Assert.Null(dados.DesequilibrioFreioServicoEixo2);
                Assert.Null(dados.EficienciaFreioEstacionamento);
            }
        }

        /// <summary>
        /// Builds one report line: the label is padded to 20 characters, then to inicio, so the
        /// value starts at column inicio right-aligned in 8 characters. Coluna("FREIO 1", 52,
        /// "55.5") puts "    55.5" at columns 52 to 59. When inicio is under 20, the value starts
        /// at 20.
        /// </summary>
        private static string Coluna(string rotulo, int inicio, string valor)
        {
            return rotulo.PadRight(20).PadRight(inicio) + valor.PadLeft(8);
        }

        [Fact]
        public void UniversalLeColunasFixas()
        {
            using (var c = new Cenario(""))
            {
                // Four header lines come first: title, blank, date and plate. The "FREIO 1" line
                // holds three 8-wide values at columns 52, 60 and 68, and the other rows are
                // placed at 36, 68 and 20, the positions the Universal reader is expected to read.
                var arquivo = c.Arquivo("universal.txt", string.Join("\n",
                    "RELATORIO".PadRight(80), "", "DATA".PadRight(80), "ABC1234".PadRight(80),
                    Coluna("FREIO 1", 52, "55.5") + "44.4".PadLeft(8) + "12.5".PadLeft(8),
                    Coluna("FREIO T", 36, "61.0").PadRight(80),
                    Coluna("Suspensao 2", 68, "9.0"),
                    Coluna("ALINHAMENTO", 20, "3.2").PadRight(80)));

                var dados = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.Universal, arquivo).Importar("");

                Assert.Equal(55.5m, dados.IndiceTransferenciaPesoEixoDianteiroEsquerdo);
                Assert.Equal(44.4m, dados.IndiceTransferenciaPesoEixoDianteiroDireito);
                Assert.Equal(12.5m, dados.DesequilibrioFreioServicoEixo1);
                Assert.Equal(61.0m, dados.EficienciaFreioServico);
                Assert.Equal(9.0m, dados.DesequilibrioSuspensaoEixoTraseiro);
                Assert.Equal(3.2m, dados.DesalinhamentoEixo1);
                // Unlike Beissbarth, the Universal import leaves the file where it is.
                Assert.Equal(arquivo, dados.CaminhoArquivo);
            }
        }

        /// <summary>
        /// A fixed vehicle whose model alone varies, so a second export can be told apart from the
        /// first.
        /// </summary>
        private static DadosLinhaMecanizada Veiculo(string modelo)
        {
            return new DadosLinhaMecanizada
            {
                Placa = "ABC1234", Nome = "MARIA SILVA", Endereco = "RUA A, 1", Cidade = "PORTO ALEGRE",
                MarcaModelo = modelo, Chassi = "9BWZZZ377VT004251", NumeroOS = "77", Inspetor = "JOAO",
                Quilometragem = 4321, Categoria = "M1", AnoFabricacao = 2015,
                DataInspecao = new DateTime(2026, 12, 2, 8, 15, 0)
            };
        }

        [Fact]
        public void BeissbarthExportaVeiculoQueOLeitorLeDeVolta()
        {
            using (var c = new Cenario("pt-BR"))
            {
                // No input file is needed when the integrator is only used to export.
                var integrador = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.Beissbarth, null);
                integrador.Exportar(Veiculo("GOL"), c.Pasta, "ini");
                // Writing again for the same vehicle replaces the keys of the same file.
                var caminho = integrador.Exportar(Veiculo("GOL 1.6"), c.Pasta, "ini");

                // The file is named from the plate plus the extension argument, in the folder
                // given.
                Assert.Equal(Path.Combine(c.Pasta, "ABC1234.ini"), caminho);
                // After two exports, only one "Model=" line remains, and it holds the later value.
                Assert.Single(File.ReadAllLines(caminho).Where(l => l.StartsWith("Model=")));
                var lido = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.Beissbarth, caminho).Importar("");
                Assert.Equal("ABC1234", lido.Placa);
                Assert.Equal("GOL 1.6", lido.MarcaModelo);
                Assert.Equal("77", lido.NumeroOS);
                Assert.Equal("JOAO", lido.Inspetor);
                Assert.Equal(4321, lido.Quilometragem);
                Assert.Equal("M1", lido.Categoria);
                // The inspection date comes back to the minute, through the file's Date and Time
                // keys.
                Assert.Equal(new DateTime(2026, 12, 2, 8, 15, 0), lido.DataInspecao);
            }
        }

        [Fact]
        public void NaproExportaVeiculoEmIni()
        {
            using (var c = new Cenario("pt-BR"))
            {
                var caminho = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.Napro, null).Exportar(Veiculo("GOL"), c.Pasta, "ini");

                // The NAPRO file name is plate_ddMMyyyy_HHmmss, taken from DataInspecao 2026-12-02
                // 08:15:00.
                Assert.Equal(Path.Combine(c.Pasta, "ABC1234_02122026_081500.ini"), caminho);
                var ini = new IniFile(caminho);
                Assert.Equal("MARIA SILVA", ini.IniReadValue("Dados do Proprietario", "Nome"));
                // The section and key are looked up in a different case from the one written, and
                // the value is still found.
                Assert.Equal("RUA A, 1", ini.IniReadValue("dados do proprietario", "ENDEREÇO"));
                // The year of manufacture, 2015, is written as the date 01/01/2015 in a
                // Windows-1252 file, as the accented key shows.
                Assert.Contains("Data Fabricação=01/01/2015", File.ReadAllLines(caminho, Encoding.GetEncoding(1252)));
                Assert.Equal("ABC1234", ini.IniReadValue("Dados do Veiculo", "Placa"));
                Assert.Equal("9BWZZZ377VT004251", ini.IniReadValue("Dados do Veiculo", "Chassi"));
                Assert.Equal("01/01/2015", ini.IniReadValue("Dados do Veiculo", "Data Fabricação"));
                // A key that is not in the file reads as an empty string.
                Assert.Equal("", ini.IniReadValue("Dados do Veiculo", "Inexistente"));
            }
        }

        [Fact]
        public void SistemaSemLeitorNaoESuportado()
        {
            Assert.Throws<NotSupportedException>(() => FabricaIntegracao.CriaIntegracaoOpacidade(SistemaIntegracaoOpacidade.Sun, "x"));
            Assert.Throws<NotSupportedException>(() => FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.Sun, "x"));
            // A cast to 99 is not a defined system, so the factory refuses it.
            Assert.Throws<NotSupportedException>(() => FabricaIntegracao.CriaIntegracaoLinhaMecanizada((SistemaIntegracaoLinhaMecanizada)99, "x"));
            // Universal can read a file but has no exporter, so Exportar throws instead of
            // writing.
            Assert.Throws<NotSupportedException>(() => FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.Universal, "x").Exportar(Veiculo("GOL"), "x", "ini"));
        }
    }
}
