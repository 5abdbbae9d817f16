/*
 * Base for camera capture: Capturar returns null unless a subclass overrides it, and subclasses
 * share a pool of three frame file names.
 */
using System.Drawing;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
	public abstract class CameraIP
	{
		protected string[] FramePool = new string[] { "01.jpg", "02.jpg", "03.jpg" };

		public virtual Image Capturar(string enderecoIP, bool stream, int largura = 1600, int altura = 1024)
		{
			return null;
		}

		protected static Image ObterImagem(string arquivo)
		{
			Image frame = new Bitmap("./" + arquivo);
			// Copies the pixels so the file can be released by Dispose and overwritten by the next
			// capture.
			Image img = new Bitmap(frame);
			frame.Dispose();

			return img;
		}

		protected string ObterCaminhoDoPool()
		{
			string escolhido = FramePool[0];
			FramePool[0] = FramePool[1];
			FramePool[1] = FramePool[2];
			FramePool[2] = escolhido;

			return escolhido;
		}
	}
}
