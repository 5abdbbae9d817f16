using System;
using System.Drawing;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>Certificates emitted through the program's own classes, numbered and read back from the services.</summary>
    [Collection("Servicos")]
    public class EmissaoTests
    {
        private const string Placa = "IST1A23", Chassi = "9BWAA05U0FP000001";

        public EmissaoTests(BaseLocal baseLocal) { }

        /// <summary>A capture of the seed's vehicle on an inspection line, as the capture screen takes it.</summary>
        private static InspecaoMovelCSV Captura()
        {
            var captura = new InspecaoMovelCSV { Linha = new LinhaInspecao { Nome = "Linha 1" }, Placa = Placa, Chassi = Chassi };
            captura.FotoTraseira = new Bitmap(640, 480);
            captura.FotoDianteira = new Bitmap(640, 480);
            captura.FotoPanoramica = new Bitmap(640, 480);
            captura.CapturarSemOCR();
            return captura;
        }

        [Fact]
        public void CVCEmitidoNumeradoELido()
        {
            var cvc = new InspecaoCVC(Captura());
            cvc.BuscarBIN();
            cvc.Proprietario = "Proprietário Exemplo";
            cvc.Cidade = Municipio.BuscarMunicipio("RS", "Porto Alegre");
            cvc.DataNascimento = new DateTime(1980, 1, 1);
            cvc.NumeroOS = "1";
            cvc.AutenticarInspetor(Usuario.BuscarTodos().First());
            cvc.AutenticarResponsavelTecnico(Usuario.BuscarTodos().First());

            var documento = cvc.SalvarDETRAN(false);

            Assert.NotEmpty(documento);
            Assert.Equal(documento, InspecaoCVC.ObterCertificado(cvc.NumeroCVC.Value, cvc.DigitoVerificador.Value));
            var lido = Assert.Single(InspecaoCVC.Buscar(Placa, Chassi, DateTime.Today, DateTime.Today));
            Assert.Equal(cvc.NumeroCVC, lido.Numero);
        }

        [Fact]
        public void TiposDeFotoSincronizadosSaoLidos()
        {
            Assert.Equal(new[] { "Dianteira", "Panorâmica", "Traseira" }, TipoFotoInspecao.BuscarTodosCSV().Select(t => t.Nome).ToArray());
        }
    }
}
