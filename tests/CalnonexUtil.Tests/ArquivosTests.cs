/*
 * Checks the Calnonex.Util file helpers: writing, appending and reading text and raw bytes with
 * BinaryFile, gzip of strings and of files with Zip, decoding the "mime" text with CompuString and
 * CompuImage, and DataConvert.SelectDistinct. Each instance makes its own folder under the temp
 * path in its constructor and deletes it with everything inside in Dispose, so no test sees
 * another's files.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Calnonex.Util.Data;
using Calnonex.Util.IO;
using Calnonex.Util.Text;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class ArquivosTests : IDisposable
    {
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "calnonex-" + Guid.NewGuid().ToString("N"));

        public ArquivosTests() { Directory.CreateDirectory(pasta); }
        public void Dispose() { Directory.Delete(pasta, true); }
        private string Arq(string nome) { return Path.Combine(pasta, nome); }

        [Fact]
        public void ArquivosTextoBinarioEGZip()
        {
            // The 'ç' checks that a character outside ASCII survives the write and both ways of
            // reading back.
            BinaryFile.toFile("linha 1 ç\n", Arq("a.txt"));
            // The third argument true appends to the file. The next line then expects both pieces
            // with nothing added between them.
            BinaryFile.toFile("linha 2", Arq("a.txt"), true);
            Assert.Equal("linha 1 ç\nlinha 2", BinaryFile.fromFile(Arq("a.txt")));
            Assert.Equal("linha 1 ç\nlinha 2", BinaryFile.leBinarioToString(Arq("a.txt")));
            // Without the flag the file is overwritten.
            BinaryFile.toFile("novo", Arq("a.txt"));
            Assert.Equal("novo", BinaryFile.fromFile(Arq("a.txt")));

            // Zero, 255, LF and CR would show up as a mismatch if the write or the read changed
            // any byte or line ending.
            var dados = new byte[] { 0, 255, 10, 13, 42 };
            BinaryFile.GravaBinario(Arq("b.bin"), dados);
            Assert.Equal(dados, BinaryFile.leBinario(Arq("b.bin")));

            string texto = new string('x', 500) + " ãé";
            byte[] gz = Zip.CompactarString(texto);
            // 500 repeated characters must shrink well below their length, so the bytes are truly
            // compressed and not just wrapped.
            Assert.True(gz.Length < 100);
            Assert.Equal(texto, Zip.DescompactaToString(gz));

            File.WriteAllText(Arq("c.txt"), texto);
            new Zip().CompressFile(Arq("c.txt"), Arq("c.gz"));
            new Zip().DecompressFile(Arq("c.gz"), Arq("d.txt"));
            Assert.Equal(texto, File.ReadAllText(Arq("d.txt")));
        }

        [Fact]
        public void GZipRecusaArquivoAusenteEDadosQueNaoSaoGZip()
        {
            Assert.Throws<FileNotFoundException>(() => new Zip().CompressFile(Arq("nao.txt"), Arq("x.gz")));
            Assert.Throws<FileNotFoundException>(() => new Zip().DecompressFile(Arq("nao.gz"), Arq("x.txt")));
            Assert.ThrowsAny<Exception>(() => Zip.DecompressToByte(Encoding.ASCII.GetBytes("nao e gzip")));
            File.WriteAllText(Arq("e.gz"), "nao e gzip");
            Assert.ThrowsAny<Exception>(() => new Zip().DecompressFile(Arq("e.gz"), Arq("e.txt")));
            // A failed decompression must leave no output file behind.
            Assert.False(File.Exists(Arq("e.txt")));
        }

        /// <summary>The "mime" text: Base64 with '+' written as '@', cut in pieces each closed by '*'.</summary>
        private static string Mime(byte[] bytes, int pedaco)
        {
            // Five bytes give 8 Base64 characters. With pieces of 7, i=0 takes 7 characters and
            // i=7 takes the last 1, giving seven characters, '*', one character, '*'.
            string b64 = Convert.ToBase64String(bytes).Replace("+", "@");
            var sb = new StringBuilder();
            for (int i = 0; i < b64.Length; i += pedaco)
                sb.Append(b64.Substring(i, Math.Min(pedaco, b64.Length - i))).Append('*');
            return sb.ToString();
        }

        [Fact]
        public void ImagemEAssinaturaDoTextoMime()
        {
            byte[] png;
            using (var bmp = new Bitmap(3, 2))
            using (var ms = new MemoryStream())
            {
                // The one red pixel, in the bottom-right corner, lets the test check the pixel's
                // position as well as the size of the decoded image.
                bmp.SetPixel(2, 1, Color.Red);
                bmp.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            // Pieces of 7 leave a short last piece, which must not be lost.
            byte[] mime = Encoding.UTF8.GetBytes(Mime(png, 7));
            Assert.Equal(png, CompuString.mineToBinario(Mime(png, 7)));

            var img = new CompuImage(mime, true);
            Assert.True(img.GetIsMime);
            Assert.Equal(new Size(3, 2), img.GetImage.Size);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)img.GetImage).GetPixel(2, 1).ToArgb());
            // In mime mode the signature is the MD5 of the mime text's bytes, not of the decoded
            // PNG.
            Assert.Equal(CompuString.CriptoMD5(mime), img.GetAssinaturaInMd5);
            Assert.Equal(32, img.GetAssinaturaInString.Length);
            // The mime text as a string gives the same image and signature.
            var texto = new CompuImage(Mime(png, 7), true);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)texto.GetImage).GetPixel(2, 1).ToArgb());
            Assert.Equal(img.GetAssinaturaInMd5, texto.GetAssinaturaInMd5);

            var bruta = new CompuImage(png, false);
            Assert.Equal(CompuString.CriptoMD5(png), bruta.GetAssinaturaInMd5);
            // The two signatures differ because one hashes the mime text and the other the raw
            // PNG.
            Assert.NotEqual(img.GetAssinaturaInString, bruta.GetAssinaturaInString);
        }

        [Fact]
        public void SelectDistinctOrdenaEJuntaRepetidosENulos()
        {
            var t = new DataTable("t");
            t.Columns.Add("Cor", typeof(string));
            foreach (object v in new object[] { "verde", "azul", DBNull.Value, "verde", DBNull.Value, "azul" })
                t.Rows.Add(v);
            // The first argument becomes the new table's name.
            DataTable d = new DataConvert().SelectDistinct("cores", t, "Cor");
            Assert.Equal("cores", d.TableName);
            // Six rows with repeats and two nulls become three rows, with DBNull before "azul" and
            // "verde".
            Assert.Equal(new object[] { DBNull.Value, "azul", "verde" }, new[] { d.Rows[0][0], d.Rows[1][0], d.Rows[2][0] });
        }
    }
}
