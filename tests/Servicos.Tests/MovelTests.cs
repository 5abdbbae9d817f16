/*
 * Follows one mobile capture from its three photos to the pass number returned by the remote
 * service, and then to reloading it by that number. The capture belongs to a line inserted by the
 * test and is saved without OCR, then locked by this machine. It is read back from the listing,
 * and its images are sent from there. A fresh object in edit mode is given the pass number as its
 * Codigo, and loading it must bring back the original capture and its hashed photos.
 */
using System;
using System.Drawing;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Uteis;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>A mobile capture from its photos to the pass number the UGC gives it.</summary>
    [Collection("Servicos")]
    public class MovelTests
    {
        /// <summary>
        /// The fixture provides the database and the logged-in user the capture is saved under.
        /// </summary>
        public MovelTests(BaseLocal baseLocal) { }

        [Fact]
        public void CapturaComFotosGravadaBloqueadaListadaEEnviada()
        {
            // The line has no city, since the capture only needs the line to exist.
            new LinhaInspecao { Nome = "Linha da captura", Tipo = TipoLinhaInspecao.Leve }.Insere();
            var captura = new InspecaoMovel
            {
                Linha = LinhaInspecao.BuscarTodos().Single(l => l.Nome == "Linha da captura"),
                Placa = "IST5D67",
                FotoDianteira = new Bitmap(640, 480),
                FotoTraseira = new Bitmap(640, 480),
                FotoPanoramica = new Bitmap(640, 480)
            };
            captura.CapturarSemOCR();
            // The lock records this computer, asserted below against Programa.NomeMaquina.
            captura.Bloquear();

            var listada = Assert.Single(InspecaoMovel.BuscarInspecoesMoveis<InspecaoMovel>(), m => m.Codigo == captura.Codigo);
            Assert.Equal(SituacaoInspecaoMovel.Capturado, listada.Situacao);
            Assert.Equal(Programa.NomeMaquina, listada.BloqueadoPor);

            // The images are sent from the listed object, not the one that captured them.
            listada.EnviarImagensCaptura();
            Assert.True(listada.NumeroPassagem > 0);

            // The screen that edits a capture finds it by the pass number, with its signed photos.
            var enviada = new InspecaoMovel { Codigo = (int)listada.NumeroPassagem, EmEdicao = true };
            enviada.CarregaObjeto();
            // After loading, Codigo holds the capture's own code again, not the pass number.
            Assert.Equal(captura.Codigo, enviada.Codigo);
            Assert.Equal(new[] { 11, 12, 25 }, enviada.Fotos.Select(f => f.CodCategoriaFoto).OrderBy(c => c).ToArray());
            // Each photo's stored HashImagem is the base64 of the bytes CriptoMD5 returns for that
            // photo.
            Assert.All(enviada.Fotos, f => Assert.Equal(Convert.ToBase64String(f.Foto.CriptoMD5()), f.HashImagem));
        }
    }
}
