/*
 * Requests a frame over TCP port 11000 from a literal IP address by sending "image<EOF>" and
 * reading the reply as ASCII Base64. Every failure along the way becomes a string starting with
 * "Error". ImagemHelper.ConverterBase64ParaImage rejects that string by throwing, and Capturar
 * catches it and returns the local 01.jpg instead.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public class CapturaFilmagem : CameraIP
    {
        public override Image Capturar(string enderecoIP, bool stream, int largura = 1600, int altura = 1024)
        {
            try
            {
                string base64 = SolicitarBase64(enderecoIP);
                Image img = ImagemHelper.ConverterBase64ParaImage(base64);
                // Resized to the requested size, or to 320x240 when stream is true.
                img = ImagemHelper.RedimensinarImagem(img, stream, largura, altura);
                
                return img;
            }
            catch
            {
                // ObterImagem prefixes "./" again, and "././01.jpg" names the same file as
                // "./01.jpg".
                return ObterImagem("./01.jpg");
            }
        }

        private string SolicitarBase64(string ipFilmagem)
        {
            try
            {
                // IPAddress.Parse runs outside SolicitarImagem's try, so a host name or malformed
                // address is caught here instead.
                return SolicitarImagem(ipFilmagem);
            }
            catch (Exception ex)
            {
                return "Error : " + ex.ToString();
            }
        }

        private string BuscarBase64DoSocket(Socket sender, IPEndPoint remoteEP)
        {
            sender.Connect(remoteEP);
            string retorno = ObterBase64(sender);
            sender.Shutdown(SocketShutdown.Both);
            sender.Close();
            return retorno;
        }

        private string ObterBase64(Socket sender)
        {
            byte[] bytes = new byte[480000];
            byte[] msg = Encoding.ASCII.GetBytes("image<EOF>");
            sender.Send(msg);
            // One Receive call: the reply is whatever arrived in that read, up to 480000 bytes.
            int bytesRec = sender.Receive(bytes);
            return Encoding.ASCII.GetString(bytes, 0, bytesRec);
        }

        private string SolicitarImagem(string ipFilmagem)
        {
            IPAddress ipAddress = IPAddress.Parse(ipFilmagem);
            IPEndPoint remoteEP = new IPEndPoint(ipAddress, 11000);

            Socket sender = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                return BuscarBase64DoSocket(sender, remoteEP);
            }
            catch (ArgumentNullException ane)
            {
                return "Error :" + ane.ToString();
            }
            catch (SocketException se)
            {
                return "Error : " + se.ToString();
            }
            catch (Exception e)
            {
                return "Error : " + e.ToString();
            }
        }
    }
}
