/*
 * Serves examples/web through AspNetLocal and checks its pages over HTTP. SitioExemplo lays out
 * the site in a temp folder and is an xUnit class fixture, so one host serves every WebTests test
 * and is torn down after the last one. Pages are fetched with a chosen Accept-Language, and the
 * captions then come from App_Data/idiomas.xml.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using Xunit;

namespace CalnonexUtil.Tests
{
    /// <summary>
    /// examples/web served by the ASP.NET host, with Calnonex.Util.dll in bin/, its overlay script
    /// in Resources/Scripts/ and the test's language file in App_Data/.
    /// </summary>
    public sealed class SitioExemplo : IDisposable
    {
        private readonly string raiz = Path.Combine(Path.GetTempPath(), "web-" + Guid.NewGuid().ToString("N"));
        internal readonly AspNetLocal host;

        public SitioExemplo()
        {
            string saida = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(raiz, "bin"));
            Directory.CreateDirectory(Path.Combine(raiz, "App_Data"));
            Directory.CreateDirectory(Path.Combine(raiz, "Resources", "Scripts"));
            // Copies only the files directly in the build's web folder; subfolders are not copied.
            foreach (string f in Directory.GetFiles(Path.Combine(saida, "web")))
                File.Copy(f, Path.Combine(raiz, Path.GetFileName(f)));
            File.Copy(Path.Combine(saida, "Calnonex.Util.dll"), Path.Combine(raiz, "bin", "Calnonex.Util.dll"));
            File.Copy(Path.Combine(saida, "Resources", "Scripts", "UpdateProgressOverlay.js"), Path.Combine(raiz, "Resources", "Scripts", "UpdateProgressOverlay.js"));
            File.Copy(Path.Combine(saida, "Dados", "idiomas.xml"), Path.Combine(raiz, "App_Data", "idiomas.xml"));
            host = new AspNetLocal(raiz);
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(raiz, true);
        }
    }

    public class WebTests : IClassFixture<SitioExemplo>
    {
        private readonly AspNetLocal host;
        /// <summary>
        /// xUnit passes in the shared fixture, and only its host is kept.
        /// </summary>
        public WebTests(SitioExemplo sitio) { host = sitio.host; }

        private string Pagina(string consulta, string lingua)
        {
            using (var web = new WebClient())
            {
                // The page picks its caption language from this header.
                web.Headers[HttpRequestHeader.AcceptLanguage] = lingua;
                return web.DownloadString(host.Url + "Default.aspx" + consulta);
            }
        }

        [Fact]
        public void ServeImagemPeloHandler()
        {
            using (var web = new WebClient())
            {
                // The handler takes the MIME type from the imagem query value and echoes it as
                // Content-Type.
                byte[] gif = web.DownloadData(host.Url + "Default.aspx?imagem=image/gif");
                Assert.Equal("image/gif", web.ResponseHeaders[HttpResponseHeader.ContentType]);
                using (var bmp = new Bitmap(new MemoryStream(gif)))
                {
                    // Brightness above 0.9 at (1,1) and below 0.1 at the corner checks the drawn
                    // content, not just the header.
                    Assert.True(bmp.GetPixel(1, 1).GetBrightness() > 0.9);
                    Assert.True(bmp.GetPixel(0, 0).GetBrightness() < 0.1);
                }

                // Any other type still gets JPEG bytes.
                byte[] outro = web.DownloadData(host.Url + "Default.aspx?imagem=image/png");
                Assert.Equal("image/png", web.ResponseHeaders[HttpResponseHeader.ContentType]);
                // 0xFF 0xD8 is the JPEG start-of-image marker, so only the header follows the
                // requested type.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { outro[0], outro[1] });
            }
        }

        [Fact]
        public void LegendasDoArquivoDeIdiomas()
        {
            string pt = Pagina("", "pt-BR");
            Assert.Contains(">Vistoria de veículos</span>", pt);
            Assert.Contains(">Ajuda</a>", pt);
            // The Portuguese captions also swap the logo image.
            Assert.Contains("logo-pt.gif", pt);
            // Unknown labels and controls below the form's own children keep their text.
            Assert.Contains(">inalterado</span>", pt);
            Assert.Contains("value=\"?\"", pt);

            string en = Pagina("", "en-US");
            Assert.Contains(">Vehicle inspection</span>", en);
            Assert.Contains(">Help</a>", en);
            // In English, the image src is nada.gif rather than the Portuguese logo.
            Assert.Contains("src=\"nada.gif\"", en);
        }

        [Fact]
        public void SobreposicaoDoProgressoEGruposPorNome()
        {
            // grupo and coluna match names regardless of case: PLACA selects the Placa caption and
            // valor the Valor one.
            string html = Pagina("?grupo=PLACA&coluna=valor", "pt-BR");
            Assert.Contains("src=\"Resources/Scripts/UpdateProgressOverlay.js\"", html);
            // The overlay control emits a script include and a $create call naming the panel to
            // cover and the CSS class to apply.
            Assert.Contains("$create(Flan.UpdateProgressOverlay, {\"controlToOverlay\":\"updDados\",\"targetCssClass\":\"sobreposto\"}", html);
            Assert.Contains("id=\"lblGrupo\">Placa</span>", html);
            Assert.Contains("id=\"lblSumario\">Valor</span>", html);
            // A name with no match leaves lblGrupo at "-".
            Assert.Contains("id=\"lblGrupo\">-</span>", Pagina("?grupo=Cor", "pt-BR"));
            using (var web = new WebClient())
                Assert.Contains("Flan.UpdateProgressOverlay.registerClass", web.DownloadString(host.Url + "Resources/Scripts/UpdateProgressOverlay.js"));
        }
    }
}
