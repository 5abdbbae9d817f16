/*
 * Starts fastcgi-mono-server4 and lighttpd on two separate free ports, with lighttpd passing every
 * request under "/" to the Mono FastCGI server that hosts the given folder. The constructor
 * returns only once both ports accept TCP connections. Dispose stops both processes and deletes
 * the temp folder that holds lighttpd's config and error log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace CalnonexUtil.Tests
{
    /// <summary>
    /// Serves an ASP.NET folder on 127.0.0.1 (free port) with Debian's fastcgi-mono-server4 behind
    /// lighttpd, for as long as the instance lives.
    /// </summary>
    internal sealed class AspNetLocal : IDisposable
    {
        private readonly Process mono, lighttpd;
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "aspnet-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;

        public AspNetLocal(string raiz)
        {
            int porta = SoapTests.PortaLivre(), portaFcgi = SoapTests.PortaLivre();
            Directory.CreateDirectory(pasta);
            string conf = Path.Combine(pasta, "lighttpd.conf");
            File.WriteAllText(conf, string.Join("\n",
                "server.modules = ( \"mod_fastcgi\" )",
                "server.bind = \"127.0.0.1\"",
                "server.port = " + porta,
                "server.document-root = \"" + raiz + "\"",
                "server.errorlog = \"" + Path.Combine(pasta, "erro.log") + "\"",
                "fastcgi.server = ( \"/\" => (( \"host\" => \"127.0.0.1\", \"port\" => " + portaFcgi + ", \"check-local\" => \"disable\", \"fix-root-scriptname\" => \"enable\" )) )", ""));
            // /applications maps the virtual root "/" to the folder, and /socket makes it listen
            // on the TCP port that lighttpd's fastcgi.server entry points at.
            mono = Inicia("fastcgi-mono-server4", "/applications=/:" + raiz + " /socket=tcp:127.0.0.1:" + portaFcgi);
            // -D keeps lighttpd in the foreground, so this Process is the server itself and Kill
            // in Dispose stops it.
            lighttpd = Inicia("/usr/sbin/lighttpd", "-D -f " + conf);
            Url = "http://127.0.0.1:" + porta + "/";
            // The loop polls every 100 ms and gives up after 300 tries, about 30 seconds. Both
            // ports must accept.
            for (int i = 0; !Aceita(porta) || !Aceita(portaFcgi); i++)
            {
                if (i == 300) throw new TimeoutException("ASP.NET host did not start");
                Thread.Sleep(100);
            }
        }

        private static Process Inicia(string programa, string args)
        {
            return Process.Start(new ProcessStartInfo(programa, args) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        internal static bool Aceita(int porta)
        {
            // A refused connection raises SocketException and gives false. A connection that opens
            // is closed at once.
            try { using (new TcpClient("127.0.0.1", porta)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            foreach (var p in new[] { lighttpd, mono })
            {
                if (!p.HasExited) p.Kill();
                // Waiting for each exit makes sure the processes are gone before their folder is
                // deleted.
                p.WaitForExit();
            }
            Directory.Delete(pasta, true);
        }
    }
}
