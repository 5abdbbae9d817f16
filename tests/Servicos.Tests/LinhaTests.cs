/*
 * Covers the inspection line's record and its equipment configuration, and a mechanized line's
 * result file read, calculated and saved. The line is inserted, then found by name; then its
 * machine, name and type are changed through two separate calls, and one Buscar reads all of it
 * back. The equipment list is saved per computer, and saving an empty list for that computer
 * removes it. The Beissbarth test writes an INI file with known forces, weights and suspension
 * grips, so each saved percentage can be traced to those numbers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using Xunit;
using SistemaLinha = VistoriaPro.Integracao.SistemaIntegracaoLinhaMecanizada;

namespace Servicos.Tests
{
    /// <summary>The inspection line with its equipment, and the report of a mechanized line's results.</summary>
    [Collection("Servicos")]
    public class LinhaTests
    {
        /// <summary>
        /// The fixture provides the synchronised cities and the shared database.
        /// </summary>
        public LinhaTests(BaseLocal baseLocal) { }

        [Fact]
        public void LinhaGravadaAlteradaEListadaComSeuEquipamento()
        {
            // The new line is found again by its name before the other changes.
            new LinhaInspecao { Nome = "Linha nova", Tipo = TipoLinhaInspecao.Leve, Municipio = Municipio.BuscarMunicipio("RS", "PORTO ALEGRE") }.Insere();
            var linha = LinhaInspecao.BuscarTodos().Single(l => l.Nome == "Linha nova");
            linha.Maquina = "estacao-linha2";
            // The machine is saved by AlteraConfiguracao, while the name and type are saved by
            // Altera; the assertion below shows both calls took effect.
            linha.AlteraConfiguracao();
            linha.Nome = "Linha 2";
            linha.Tipo = TipoLinhaInspecao.Pesada;
            linha.Altera();

            var listada = LinhaInspecao.Buscar(linha.Codigo);
            // 8801 is the code the synchronised tables give to Porto Alegre.
            Assert.Equal(new object[] { "Linha 2", TipoLinhaInspecao.Pesada, "estacao-linha2", 8801 }, new object[] { listada.Nome, listada.Tipo, listada.Maquina, listada.Municipio.Codigo });

            var equipamento = new IntegracaoEquipamentoConfiguracao { TipoEquipamento = TipoEquipamento.LinhaBeissbarth, PastaImportacao = "/srv/beissbarth", ExtensaoImportacao = "ini", DiasMonitoramento = 2 };
            IntegracaoEquipamentoConfiguracao.Gravar(new List<IntegracaoEquipamentoConfiguracao> { equipamento }, listada.Maquina);
            var gravado = Assert.Single(IntegracaoEquipamentoConfiguracao.BuscarTodos(listada.Maquina));
            // The computer is stored in upper case whatever case the machine name had.
            Assert.Equal("ESTACAO-LINHA2", gravado.Computador);
            Assert.Equal(TipoEquipamento.LinhaBeissbarth, gravado.TipoEquipamento);

            // Saving the computer's list again without it removes the equipment.
            IntegracaoEquipamentoConfiguracao.Gravar(new List<IntegracaoEquipamentoConfiguracao>(), "Estacao-Linha2");
            Assert.Empty(IntegracaoEquipamentoConfiguracao.BuscarTodos(listada.Maquina));
        }

        [Fact]
        public void ResultadoBeissbarthCalculadoGravadoELido()
        {
            // A folder of the test's own holds the result file.
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var arquivo = Path.Combine(pasta, "resultado.ini");
            File.WriteAllText(arquivo, string.Join("\r\n",
                "[Input]", "RegisterNr=IST-4C56", "Order=321", "Date=14.12.2026", "Time=09:30", "Model=VW/GOL 1.0", "Mileage=45000",
                "[BRAKE_AXLE1]", "BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_L=x;3000;N", "BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_R=x;2600;N", "BRAKE_AXLE_WEIGHT=x;800;kg",
                "[BRAKE_AXLE2]", "BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_L=x;2000;N", "BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_R=x;1800;N", "BRAKE_AXLE_WEIGHT=x;600;kg",
                "BRAKE_PARKING_BRAKE_BRAKEFORCE_MAX_L=x;1500;N", "BRAKE_PARKING_BRAKE_BRAKEFORCE_MAX_R=x;1400;N",
                "[SIDE_SLIP_AXLE1]", "SIDE_SLIP_TRACK=3.750;2;mm/m",
                "[SUSPENSION_AXLE1]", "SUSPENSION_ROAD_HOLDING_MAX_L=x;62;%", "SUSPENSION_ROAD_HOLDING_MAX_R=x;50;%",
                "[SUSPENSION_AXLE2]", "SUSPENSION_ROAD_HOLDING_MAX_L=x;70;%", "SUSPENSION_ROAD_HOLDING_MAX_R=x;68;%"));

            var relatorio = new RelatorioLinha();
            // Importar returns a path the assertion below finds on disk.
            var lido = relatorio.Importar(SistemaLinha.BEISSBARTH, arquivo);
            relatorio.Gravar();
            // Saving twice still leaves a single report for the plate, as Assert.Single checks.
            relatorio.Gravar();

            Assert.True(File.Exists(lido));
            var gravado = Assert.Single(RelatorioLinha.Listar(), r => r.Placa == "IST4C56");
            // The hyphen of RegisterNr is gone from the saved plate.
            Assert.Equal("IST4C56", gravado.Placa);
            Assert.Equal("321", gravado.OrdemServico);
            // Service brake: (300 + 260 + 200 + 180) kgf over 1400 kg; axle 1 unbalanced by 40/300.
            Assert.Equal(new[] { "1400", "67", "13", "70", "10", "63" }, new[] { gravado.FSPesoBruto, gravado.FSEficienciaTotalFrenagem,
                gravado.FSDesequilibrioFreioServicoEixo1, gravado.FSEficienciaFrenagemEixo1, gravado.FSDesequilibrioFreioServicoEixo2, gravado.FSEficienciaFrenagemEixo2 });
            // Parking brake (150 + 140) / 1400 passes; the front suspension, 62 against 50, is 19 % off and fails the inspection.
            Assert.Equal(new[] { "21", "19", "3" }, new[] { gravado.FEEficienciaTotalFrenagem, gravado.SDesequilibrioEixo1, gravado.SDesequilibrioEixo2 });
            Assert.False(gravado.Resultado);
        }
    }
}
