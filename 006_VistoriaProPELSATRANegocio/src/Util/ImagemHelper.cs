/*
 * Converts between Image, JPEG bytes and Base64 text, and resizes images for the camera capture
 * code.
 */
using System;
using System.Drawing;
using System.IO;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public static class ImagemHelper
    {
        public static Image RedimensinarImagem(Image imgToResize, bool stream, int largura = 1600, int altura = 1024)
        {
            Size size = stream ? new Size(320, 240) : new Size(largura, altura);
            // Bitmap(Image, Size) draws the source scaled to exactly that size, without keeping
            // the aspect ratio.
            Image imagem = new Bitmap(imgToResize, size);
            return imagem;
        }

        public static byte[] ConverterImageParaBytes(Image imagem)
        {
            MemoryStream stream = new MemoryStream();
            imagem.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);

            return stream.ToArray();
        }

        public static Image ConverterBytesParaImage(byte[] imagem)
        {
            var stream = new MemoryStream(imagem);
            // The stream is left open; GDI+ requires the stream behind Image.FromStream to stay
            // open for the image's lifetime.
            Image x = Image.FromStream(stream);

            return x;
        }

        public static Image ConverterBase64ParaImage(string base64)
        {
            // Any text containing "Error" throws, which is how CapturaFilmagem's error strings are
            // rejected before Base64 decoding.
            if (base64.Contains("Error"))
                throw new Exception();

            byte[] b = Convert.FromBase64String(base64);
            Image imagem;
            var stream = new MemoryStream(b);
            imagem = Image.FromStream(stream);
            
            return imagem;
        }
    }
}
