namespace VistoriaPro.PELSATRA.Negocio.Util
{
    /// <summary>
    /// Each value is a margin named for one edge of the image; nothing here checks that they are
    /// non-negative or fit the image.
    /// </summary>
    public class PosicaoRecorteImagem
    {
        /// <summary>
        /// Posição no rodapé em que a imagem será recortada.
        /// </summary>
        public int PosicaoRodape { get; set; }
        /// <summary>
        /// Posição na esquerda em que a imagem será recortada.
        /// </summary>
        public int PosicaoEsquerda { get; set; }
        /// <summary>
        /// Posição na direita em que a imagem será recortada.
        /// </summary>
        public int PosicaoDireita { get; set; }
        /// <summary>
        /// Posição no topo em que a imagem será recortada.
        /// </summary>
        public int PosicaoTopo { get; set; }
    }
}
