// Stand-in for Microsoft SQL Server, started as a process: mono SqlServer.exe PORT [DATA_FOLDER].
// PORT 0 takes a free port; the port in use is printed as "port N".
using System;
using System.IO;
using System.Threading;

namespace SqlServer
{
    internal static class Programa
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("uso: SqlServer.exe PORTA [PASTA_DADOS]");
                return 2;
            }
            var pasta = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "dados");
            var servidor = new Servidor(pasta, int.Parse(args[0]));
            servidor.Iniciar();
            Console.WriteLine("port " + servidor.Porta);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
