/*
 * Grabs one frame from an RTSP address by running ffmpeg.exe from the working directory, waiting
 * for it to finish, and loading the written file. The pool rotates 01, 02, 03, so the fourth
 * capture overwrites 01.jpg.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
	public class CameraIPffmpeg : CameraIP
	{
		public override Image Capturar(string enderecoIP, bool stream, int largura = 1600, int altura = 1024)
		{
			var frame = ObterCaminhoDoPool();
			ExecutarFFMPEG(PopularCaptura(stream, enderecoIP, frame, largura, altura));


			return ObterImagem(frame);
		}

		protected string PopularCaptura(bool stream, string inputFileName, string outputFileName, int largura = 1600, int altura = 1024)
		{
			// Stream mode forces 320x240 regardless of the sizes passed.
			if (stream)
			{
				largura = 320;
				altura = 240;
			}
			// Escapes double quotes because the address is placed inside quotes on the command
			// line.
			string entrada = inputFileName == null ? null : inputFileName.Replace("\"", "\\\"");
			return " -y -rtsp_transport tcp -i \"" + entrada + "\" -vf scale=" + largura + ":" + altura + " -vframes 1 \"" + outputFileName + "\"";
		}

		private void ExecutarFFMPEG(string argumentos)
		{
			using (Process process = new Process())
			{
				process.StartInfo = PopularParametros(process.StartInfo, argumentos);
				process.Start();
				process.WaitForExit();
			}
		}

		private ProcessStartInfo PopularParametros(ProcessStartInfo info, string args)
		{
			info.FileName = Path.GetFullPath("./ffmpeg.exe");
			info.Arguments = args;
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			return info;
		}
	}
}
