using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace VistoriaPro.PELSATRA.Uteis
{
    /// <summary>
    /// Conversões e ajustes das fotos da vistoria. As fotos são gravadas em JPEG; os tamanhos
    /// máximo e mínimo são em KB.
    /// </summary>
    public static class Imagem
    {
        /// <summary>
        /// Altura de cada linha da tarja compacta, em pixels.
        /// </summary>
        private const int AlturaLinhaTarja = 15;

        private const long QualidadeInicial = 90;

        public static Image BytesToImage(byte[] bytes)
        {
            if (bytes == null) return null;
            // The stream stays open for the life of the image, as GDI+ requires.
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// Codifica a imagem em JPEG. Null dá null.
        /// </summary>
        public static byte[] ImageToBytes(Image imagem)
        {
            if (imagem == null) return null;
            return Codificar(imagem, QualidadeInicial);
        }

        /// <summary>
        /// Codifica em JPEG e decodifica de novo: cada chamada devolve uma nova imagem comprimida.
        /// </summary>
        public static Image Comprimir(Image imagem)
        {
            return BytesToImage(ImageToBytes(imagem));
        }

        /// <summary>
        /// Recorta a imagem a partir do canto superior esquerdo, com a largura e a altura dadas.
        /// </summary>
        public static Image Recortar(Image imagem, int largura, int altura)
        {
            Bitmap recorte = new Bitmap(largura, altura);
            using (Graphics g = Graphics.FromImage(recorte))
            {
                g.DrawImage(imagem, new Rectangle(0, 0, largura, altura), new Rectangle(0, 0, largura, altura), GraphicsUnit.Pixel);
            }
            return recorte;
        }

        /// <summary>
        /// Leva a imagem a largura x altura e a comprime até caber em tamanhoMaximo KB, sem
        /// descer abaixo de tamanhoMinimo KB.
        /// </summary>
        public static Image Redimensionar(Image imagem, int largura, int altura, int tamanhoMaximo, int tamanhoMinimo)
        {
            Bitmap redimensionada = new Bitmap(largura, altura);
            using (Graphics g = Graphics.FromImage(redimensionada))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(imagem, 0, 0, largura, altura);
            }
            return Ajustar(redimensionada, tamanhoMaximo, tamanhoMinimo);
        }

        /// <summary>
        /// Acrescenta abaixo da foto uma tarja preta com as linhas de texto em branco, uma linha
        /// de 15 pixels por texto, e comprime o resultado como Redimensionar.
        /// </summary>
        public static Image ColocarTarjaCompactaAbaixoFoto(Image imagem, List<string> linhas, int tamanhoMaximo, int tamanhoMinimo)
        {
            int alturaTarja = linhas.Count * AlturaLinhaTarja;
            Bitmap comTarja = new Bitmap(imagem.Width, imagem.Height + alturaTarja);
            using (Graphics g = Graphics.FromImage(comTarja))
            using (Font fonte = new Font(FontFamily.GenericSansSerif, AlturaLinhaTarja - 5, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                g.DrawImage(imagem, 0, 0, imagem.Width, imagem.Height);
                g.FillRectangle(Brushes.Black, 0, imagem.Height, imagem.Width, alturaTarja);
                for (int i = 0; i < linhas.Count; i++)
                {
                    g.DrawString(linhas[i], fonte, Brushes.White, 2, imagem.Height + i * AlturaLinhaTarja + 1);
                }
            }
            return Ajustar(comTarja, tamanhoMaximo, tamanhoMinimo);
        }

        /// <summary>
        /// Enquanto os bytes de ImageToBytes passarem do máximo, recomprime a imagem com a
        /// qualidade JPEG 10 pontos abaixo; para antes de ficar abaixo do mínimo.
        /// </summary>
        private static Image Ajustar(Image imagem, int tamanhoMaximo, int tamanhoMinimo)
        {
            Image ajustada = imagem;
            long qualidade = QualidadeInicial;
            while (ImageToBytes(ajustada).Length > tamanhoMaximo * 1024 && qualidade > 10)
            {
                qualidade -= 10;
                Image menor = BytesToImage(Codificar(imagem, qualidade));
                if (ImageToBytes(menor).Length < tamanhoMinimo * 1024) break;
                ajustada = menor;
            }
            return ajustada;
        }

        private static byte[] Codificar(Image imagem, long qualidade)
        {
            ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parametros = new EncoderParameters(1))
            using (MemoryStream ms = new MemoryStream())
            {
                parametros.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualidade);
                imagem.Save(ms, jpeg, parametros);
                return ms.ToArray();
            }
        }
    }
}
