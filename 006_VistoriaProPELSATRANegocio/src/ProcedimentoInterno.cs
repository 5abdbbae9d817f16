/*
 * Keeps a process-wide cache of internal procedures read from the database and syncs that table
 * with procedure arrays received from the UGC service. BuscarTodos loads the cache on first use
 * and then serves it. Grava inserts or updates each received procedure, deletes any row whose code
 * is absent from the array, commits, and then reloads the cache so later reads see the new table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class ProcedimentoInterno
    {
        #region Propriedades
        /// <summary>
        /// The setter is private, so the code is set only by the two mapping constructors; Persiste
        /// copies it into the row, and it becomes the key of newly inserted rows.
        /// </summary>
        public int Codigo { get; private set; }
        public String Titulo { get; set; }
        public String Descricao { get; set; }
        #endregion

        #region Construtores
        public ProcedimentoInterno() { }
        private ProcedimentoInterno(Persistencia.ProcedimentoInterno pi)
        {
            this.Codigo = pi.CodProcedimentoInterno;
            this.Titulo = pi.Titulo;
            this.Descricao = pi.Descricao;
        }
        private ProcedimentoInterno(Servicos.UGC.ProcedimentoInterno pi)
        {
            this.Codigo = pi.Codigo;
            this.Titulo = pi.Nome;
            this.Descricao = pi.Descricao;
        }
        #endregion

        #region Métodos Persistência
        /// <summary>
        /// Null until the first load. After that, every caller of BuscarTodos receives this same
        /// list instance.
        /// </summary>
        private static List<ProcedimentoInterno> _todos;

        private void Persiste(Persistencia.ProcedimentoInterno pi)
        {
            pi.CodProcedimentoInterno = Codigo;
            pi.Titulo = Titulo;
            pi.Descricao = Descricao;
        }

        private static void BuscarTodosInterno()
        {
            var todos = new List<ProcedimentoInterno>();
            using (var ctx = new VistoriaProDataContext())
            {
                todos.AddRange(
                    from item in ctx.ProcedimentoInternos orderby item.Titulo select new ProcedimentoInterno(item));
                // The rows are sorted again in memory with the default .NET string comparer, so
                // the final order follows that comparer rather than the database collation.
                todos = todos.OrderBy(x => x.Titulo).ToList();
            }
            // The cache is replaced only after the whole query succeeds. If the query fails, the
            // previous cache stays in place.
            _todos = todos;
        }

        public static List<ProcedimentoInterno> BuscarTodos()
        {
            if (_todos == null)
            {
                BuscarTodosInterno();
            }
            return _todos;
        }        

        #endregion

        #region Métodos Serviço

        /// <summary>
        /// A null array changes nothing. An empty array deletes every row, because no code is in
        /// the empty list.
        /// </summary>
        internal static void Grava(Servicos.UGC.ProcedimentoInterno[] procs)
        {
            if (procs != null)
            {
                using (var ctx = new VistoriaProDataContext())
                {
                    foreach (var item in procs)
                    {
                        var novo = new ProcedimentoInterno(item);
                        var antigo = ctx.ProcedimentoInternos.FirstOrDefault(x => x.CodProcedimentoInterno == novo.Codigo);
                        if (antigo == null)
                        {
                            antigo = new Persistencia.ProcedimentoInterno();
                            ctx.ProcedimentoInternos.InsertOnSubmit(antigo);
                        }
                        novo.Persiste(antigo);
                    }

                    var codigos = procs.Select(y => y.Codigo).ToList();
                    // The code list is passed into the query, so rows whose codes are not among
                    // the received ones are queued for deletion.
                    var apagar = ctx.ProcedimentoInternos.Where(x => !codigos.Contains(x.CodProcedimentoInterno));
                    ctx.ProcedimentoInternos.DeleteAllOnSubmit(apagar);

                    ctx.SubmitChanges();
                }
                // The cache is refreshed only after SubmitChanges succeeds.
                BuscarTodosInterno();
            }
        }


        #endregion
    }
}
