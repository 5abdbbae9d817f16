// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 and serves each TDS client connection
// from SQLite files, one per catalog (CATALOG.db in the data folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
    public sealed class Servidor : IDisposable
    {
        internal const string Nome = "SQLSTANDIN";
        internal const string Versao = "Microsoft SQL Server 2008 R2 (10.50.1600) - SQLite stand-in";

        private readonly TcpListener _ouvinte;
        private readonly List<TcpClient> _clientes = new List<TcpClient>();
        private volatile bool _parado;

        /// <summary>Data folder for the catalogs' files; port 0 takes a free one.</summary>
        public Servidor(string pastaDados, int porta = 0)
        {
            PastaDados = pastaDados;
            Directory.CreateDirectory(pastaDados);
            // Binds only to the loopback address, so clients on other machines cannot connect,
            // whereas SQL Server can listen on every network interface.
            _ouvinte = new TcpListener(IPAddress.Loopback, porta);
        }

        public string PastaDados { get; private set; }
        public int Porta { get; private set; }

        public void Iniciar()
        {
            _ouvinte.Start();
            Porta = ((IPEndPoint)_ouvinte.LocalEndpoint).Port;
            new Thread(Aceitar) { IsBackground = true, Name = "SqlServer:" + Porta }.Start();
        }

        private void Aceitar()
        {
            while (!_parado)
            {
                TcpClient cliente;
                try { cliente = _ouvinte.AcceptTcpClient(); }
                catch (Exception) { if (_parado) return; continue; }
                cliente.NoDelay = true;
                lock (_clientes) _clientes.Add(cliente);
                var sessao = new Sessao(cliente, PastaDados);
                new Thread(() => { sessao.Rodar(); lock (_clientes) _clientes.Remove(cliente); }) { IsBackground = true }.Start();
            }
        }

        public void Dispose()
        {
            _parado = true;
            _ouvinte.Stop();
            lock (_clientes)
                foreach (var c in _clientes.ToArray()) c.Close();
        }
    }
}
