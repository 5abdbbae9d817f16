using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace GeradorLaudo.Tests
{
    /// <summary>A fresh folder for one report, and checks on the page written into it.</summary>
    public sealed class Pasta : IDisposable
    {
        public readonly string Caminho = Path.Combine(Path.GetTempPath(), "laudo-" + Guid.NewGuid().ToString("N"));

        public Pasta() { Directory.CreateDirectory(Caminho); }

        public void Dispose() { Directory.Delete(Caminho, true); }

        public static byte[] Jpeg()
        {
            using (var bmp = new Bitmap(4, 4))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>Reads the page written at path, which must lie in this folder, link a stylesheet
        /// and images that exist there, and have every placeholder filled.</summary>
        public string LePagina(string path)
        {
            Assert.NotNull(path);
            Assert.Equal(Caminho, Path.GetDirectoryName(path));
            var html = File.ReadAllText(path, Encoding.GetEncoding(1252));
            foreach (Match m in Regex.Matches(html, "(?:src|href)=\"([^\"]*)\""))
                Assert.True(File.Exists(Path.Combine(Caminho, m.Groups[1].Value)), m.Groups[1].Value);
            foreach (Match m in Regex.Matches(html, "src=\"([^\"]*)\""))
                using (var img = Image.FromFile(Path.Combine(Caminho, m.Groups[1].Value)))
                    Assert.True(img.Width > 0);
            Assert.DoesNotMatch(@"\[\w[\w ]+\]", html);
            return html;
        }
    }
}
