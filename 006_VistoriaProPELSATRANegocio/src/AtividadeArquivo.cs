/*
 * Deletes the AtividadeFilmagem rows whose data_hora is more than seven days before the local
 * clock, and submits only when at least one row matched.
 */
using System;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public static class AtividadeArquivo
    {
        public static void ExcluirAtividadeMonitoramento()
        {
            using (var d = new Persistencia.VistoriaProDataContext())
            {
                var rows = d.AtividadeFilmagems.Where(x => x.data_hora < DateTime.Now.AddDays(-7)).ToList();
                if (rows.Count > 0)
                {
                    d.AtividadeFilmagems.DeleteAllOnSubmit(rows);
                    d.SubmitChanges();
                }
            }
        }
    }
}
