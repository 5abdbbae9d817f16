using System;
using System.Linq;
using System.Transactions;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    /// <summary>
    /// Métodos utilitários para manipular informações de sincronização.
    /// </summary>
    public static class SincronizacaoHelper
    {
        /// <summary>
        /// Atualiza uma propriedade de data com a data atual.
        /// </summary>
        /// <param name="db">Contexto de dados do LINQ.</param>
        /// <param name="nomeDaPropriedadeDeData">Nome da propriedade de data a ser atualizada.</param>
        public static void AtualizarDataParaDateTimeNow(Persistencia.VistoriaProDataContext db, string nomeDaPropriedadeDeData)
        {
            // The whole read, set and submit block runs again on each retry, so a retry reloads
            // the row and takes a fresh DateTime.Now.
            Uteis.Paralelo.TentarNovamente(() =>
            {
                // Only the first sync row is updated; if the table is empty, sinc is null and
                // GetType throws.
                var sinc = db.Sincronizacaos.FirstOrDefault();
                // The name must match a public property exactly, case included; otherwise propInfo
                // is null and SetValue throws.
                var propInfo = sinc.GetType().GetProperty(nomeDaPropriedadeDeData);
                // Local time is written, and the property must accept a DateTime or SetValue
                // throws ArgumentException.
                propInfo.SetValue(sinc, DateTime.Now);
                db.SubmitChanges();
            });
        }
    }
}
