using System;
using System.IO;

namespace VistoriaPro.PELSATRA.Uteis
{
    /// <summary>
    /// Registro de erros em texto, no arquivo VistoriaPro.log da pasta do programa.
    /// </summary>
    public static class LogClass
    {
        private static readonly object _trava = new object();

        private static string Arquivo
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VistoriaPro.log"); }
        }

        /// <summary>
        /// Acrescenta a mensagem ao log, precedida da data e hora.
        /// </summary>
        public static void Escreve(string mensagem)
        {
            lock (_trava)
            {
                File.AppendAllText(Arquivo, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, mensagem, Environment.NewLine));
            }
        }
    }
}
