using System;
using System.Threading;

namespace VistoriaPro.PELSATRA.Uteis
{
    public static class Paralelo
    {
        /// <summary>
        /// Quantas vezes TentarNovamente executa a ação antes de deixar a exceção subir.
        /// </summary>
        private const int Tentativas = 3;

        /// <summary>
        /// Roda o trabalho numa thread de fundo. Se ele lançar, roda aoFalhar; senão, roda
        /// aoConcluir. Volta sem esperar.
        /// </summary>
        public static void RodaEmThread(Action trabalho, Action aoFalhar = null, Action aoConcluir = null)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    trabalho();
                }
                catch (Exception e)
                {
                    LogClass.Escreve(e.ToString());
                    if (aoFalhar != null) aoFalhar();
                    return;
                }
                if (aoConcluir != null) aoConcluir();
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Executa a ação; se ela lançar, executa de novo, até três vezes ao todo. A exceção da
        /// última tentativa sobe.
        /// </summary>
        public static void TentarNovamente(Action acao)
        {
            for (int i = 1; ; i++)
            {
                try
                {
                    acao();
                    return;
                }
                catch (Exception)
                {
                    if (i >= Tentativas) throw;
                }
            }
        }
    }
}
