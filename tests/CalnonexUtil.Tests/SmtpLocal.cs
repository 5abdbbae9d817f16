/*
 * Accepts SMTP sessions one at a time on a background thread. It answers 250 to every command
 * except DATA and QUIT, and stores each message body in Recebidas. Dispose stops the listener,
 * which makes the blocked accept throw and ends the thread through the empty catch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CalnonexUtil.Tests
{
    /// <summary>
    /// SMTP listener on 127.0.0.1 (free port) that takes every message and keeps its text.
    /// </summary>
    internal sealed class SmtpLocal : IDisposable
    {
                private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Recebidas = new List<string>();
        /// <summary>
        /// Read this after Start; before it, the endpoint still shows port 0.
        /// </summary>
        public int Porta { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public SmtpLocal()
        {
            listener.Start();
            // Runs as a background thread, so a listener left running doesn't keep the test
            // process alive.
            new Thread(Atende) { IsBackground = true }.Start();
        }

        private void Atende()
        {
            try
            {
                while (true)
                    using (var cli = listener.AcceptTcpClient())
                    using (var r = new StreamReader(cli.GetStream(), Encoding.ASCII))
                    using (var w = new StreamWriter(cli.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        string linha;
                        w.WriteLine("220 localhost");
                        while ((linha = r.ReadLine()) != null)
                        {
                            string cmd = linha.ToUpperInvariant();
                            if (cmd.StartsWith("DATA"))
                            {
                                w.WriteLine("354 go");
                                var sb = new StringBuilder();
                                while ((linha = r.ReadLine()) != ".") sb.Append(linha).Append('\n');
                                // The message is stored before the 250 reply, so a client that
                                // waits for that reply finds it already listed.
                                lock (Recebidas) Recebidas.Add(sb.ToString());
                                w.WriteLine("250 ok");
                            }
                            else if (cmd.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                            else w.WriteLine("250 ok");
                        }
                    }
            }
            catch (Exception) { }
        }

        public void Dispose() { listener.Stop(); }
    }
}
