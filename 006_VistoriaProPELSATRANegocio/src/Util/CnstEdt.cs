/*
 * Process-wide mutable settings shared by image-editing code: selection colours, brightness,
 * contrast, crop state and the selected corner.
 */
using System.Collections.Generic;
using System.Drawing;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public static class CnstEdt
    {
        /// <summary>
        /// Alpha 48 of 255 gives faint white; the yellow handles use alpha 192.
        /// </summary>
        public static Color CorDaCaixaDeSelecao = Color.FromArgb(48, 255, 255, 255);

        public static Color CorDosQuadradosDeSelecao = Color.FromArgb(192, 255, 255, 0);

        public static float Brilho = 0;
        public static float Contraste = 0;
        public static int LarguraDoCorte = 0;

        public static Size Dimensao = new Size(0, 1);
        public static Point UltimaPosicao = new Point(0, 0);
        /// <summary>
        /// Size is a struct, so these rectangles copy Dimensao (0x1) at start-up and do not follow
        /// later changes to it.
        /// </summary>
        public static Rectangle AreaDeRecorte = new Rectangle(new Point(0, 0), Dimensao);
        public static Rectangle AreaDeRecorteEditada = new Rectangle(new Point(0, 0), Dimensao);

        public static List<double> Proporcoes = new List<double> { 16 / (double)9, 4 / (double)3 };

        public static CantoSelecao CantoSelecionado = CantoSelecao.Nenhum;
    }
}
