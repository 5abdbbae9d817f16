// Stand-in for the remote UGC web service: the reviewer's side of Procede, the remote
// analysis of the reports that the program sends through GravarAnaliseProcede.
using System;
using VistoriaPro.PELSATRA.Servicos.UGC;
using static VistoriaPro.PELSATRA.Servicos.Servidor;

namespace VistoriaPro.PELSATRA.Servicos
{
    /// <summary>
    /// The reviewer's side of Procede: what a remote reviewer does to a report sent for analysis.
    /// </summary>
    public static class AnalistaProcede
    {
        /// <summary>Gives the verdict on the latest analysis of a report.</summary>
        public static void Analisar(int codigoLaudo, string parecer)
        {
            var a = Primeiro<AnaliseLaudoProcede>(x => x.CodigoLaudo == codigoLaudo);
            if (a == null)
                throw new InvalidOperationException("Laudo " + codigoLaudo + " não enviado para análise.");
            lock (Trava)
            {
                a.Parecer = parecer;
                a.DataHoraParecer = DateTime.Now;
            }
        }
    }
}
