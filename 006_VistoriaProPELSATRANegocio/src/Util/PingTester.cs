/*
 * Two reachability checks: an ICMP ping with a one-byte payload and a one-second timeout, and a
 * TCP connect to a host and port.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
	public static class PingTester
	{
		private static Ping pingSender = new Ping();
		private static PingOptions options = new PingOptions();
		private static byte[] buffer = Encoding.ASCII.GetBytes(".");
		private static int timeout = 1000;

		public static bool testarConexao(string url) 
		{ 
			options.DontFragment = true;

			PingReply reply = pingSender.Send(url, timeout, buffer, options);
			// Any status other than Success, including TimedOut, gives false.
			return reply.Status == IPStatus.Success;
		}

		public static bool testarConexaoComPorta(string url, int porta)
		{

			try 
			{ 
				using (TcpClient tcpClient = new TcpClient(url, porta)) 
                {
                    return true;
                }
			}
			catch (SocketException) 
			{
                // Only a SocketException means false; other exceptions reach the caller.
                return false;
			} 
		}
	}
}
