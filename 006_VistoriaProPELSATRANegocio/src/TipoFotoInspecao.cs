/*
 * Maps photo-type records between a service object (Servicos.UGC.TipoFotoInspecao), a LINQ to SQL
 * row (Persistencia.TipoFotoInspecao) and this business class. Each BuscarTodos* method opens a
 * data context and keeps only rows whose matching Usa* flag is set. It orders them by Nome and
 * turns each row into a new instance through the private row constructor. Grava works the other
 * way: it converts each incoming service object, copies it with Persiste onto the row found by
 * code or onto a newly inserted row, and submits them all at once. BuscarTodos keeps the full list
 * in the static _todos field, and Grava clears that field after submitting so the next read
 * reloads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class TipoFotoInspecao
    {
        /// <summary>
        /// Shared by every caller in the process; null means the list has not been loaded yet or
        /// was cleared by Grava.
        /// </summary>
        private static List<TipoFotoInspecao> _todos = null;

        /// <summary>
        /// Grava uses this key to find the existing row, comparing it with CodTipoFotoInspecao.
        /// </summary>
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public DateTime DataCriacao { get; set; }
        public DateTime DataAlteracao { get; set; }
        /// <summary>
        /// The Usa* flags are the conditions that the BuscarTodos* queries below filter on.
        /// </summary>
        public bool UsaCI { get; set; }
        public bool UsaCIDERMG { get; set; }
        public bool UsaCIPP { get; set; }
        public bool UsaCIV { get; set; }
        public bool UsaCSV { get; set; }
        public bool UsaLaudo { get; set; }
        public bool UsaLIT { get; set; }
        public bool UsaLITDAERRS { get; set; }

        /// <summary>
        /// Leaves Codigo at 0, Nome null and both dates at DateTime.MinValue until the caller sets
        /// them.
        /// </summary>
        public TipoFotoInspecao()
        {
        }

        /// <summary>
        /// Only Grava calls this, as a step between the incoming service object and Persiste.
        /// </summary>
        private TipoFotoInspecao(Servicos.UGC.TipoFotoInspecao d)
        {
            Codigo = d.Codigo;
            Nome = d.Nome;
            DataCriacao = d.DataCriacao;
            DataAlteracao = d.DataAlteracao;
            UsaCI = d.UsaCI;
            UsaCIDERMG = d.UsaCIDERMG;
            UsaCIPP = d.UsaCIPP;
            UsaCIV = d.UsaCIV;
            UsaCSV = d.UsaCSV;
            UsaLaudo = d.UsaLaudo;
            UsaLIT = d.UsaLIT;
            UsaLITDAERRS = d.UsaLITDAERRS;
        }

        /// <summary>
        /// The row's key column CodTipoFotoInspecao becomes Codigo; every other field copies across
        /// by the same name.
        /// </summary>
        private TipoFotoInspecao(Negocio.Persistencia.TipoFotoInspecao d)
        {
            Codigo = d.CodTipoFotoInspecao;
            Nome = d.Nome;
            DataCriacao = d.DataCriacao;
            DataAlteracao = d.DataAlteracao;
            UsaCI = d.UsaCI;
            UsaCIDERMG = d.UsaCIDERMG;
            UsaCIPP = d.UsaCIPP;
            UsaCIV = d.UsaCIV;
            UsaCSV = d.UsaCSV;
            UsaLaudo = d.UsaLaudo;
            UsaLIT = d.UsaLIT;
            UsaLITDAERRS = d.UsaLITDAERRS;
        }

        /// <summary>
        /// Copies the key, name, dates and flags onto a database row that the caller tracks.
        /// </summary>
        private void Persiste(Negocio.Persistencia.TipoFotoInspecao d)
        {
            d.CodTipoFotoInspecao = Codigo;
            d.Nome = Nome;
            d.DataCriacao = DataCriacao;
            d.DataAlteracao = DataAlteracao;
            d.UsaCI = UsaCI;
            d.UsaCIDERMG = UsaCIDERMG;
            d.UsaCIPP = UsaCIPP;
            d.UsaCIV = UsaCIV;
            d.UsaCSV = UsaCSV;
            d.UsaLaudo = UsaLaudo;
            d.UsaLIT = UsaLIT;
            d.UsaLITDAERRS = UsaLITDAERRS;
        }

        public override string ToString()
        {
            // Returns null for an instance whose Nome was never set.
            return Nome;
        }

        /// <summary>
        /// Each call queries the database again and builds fresh instances, unlike the cached
        /// BuscarTodos; if no row has the flag, it returns an empty list rather than null.
        /// </summary>
        public static List<TipoFotoInspecao> BuscarTodosCI()
        {
            var retorno = new List<TipoFotoInspecao>();

            // AddRange runs the query inside the using block, so the rows are read before the
            // context is disposed; a deferred query returned from here could not run afterwards.
            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                                     db.TipoFotoInspecaos.Where(d => d.UsaCI)
                                        .OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        public static List<TipoFotoInspecao> BuscarTodosCIDERMG()
        {
            var retorno = new List<TipoFotoInspecao>();

            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                    db.TipoFotoInspecaos.Where(d => d.UsaCIDERMG).OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        public static List<TipoFotoInspecao> BuscarTodosCIPP()
        {
            var retorno = new List<TipoFotoInspecao>();

            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                    db.TipoFotoInspecaos.Where(d => d.UsaCIPP).OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        public static List<TipoFotoInspecao> BuscarTodosCIV()
        {
            var retorno = new List<TipoFotoInspecao>();

            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                                     db.TipoFotoInspecaos.Where(d => d.UsaCIV).OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        public static List<TipoFotoInspecao> BuscarTodosCSV()
        {
            var retorno = new List<TipoFotoInspecao>();

            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                                     db.TipoFotoInspecaos.Where(d => d.UsaCSV)
                                        .OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        public static List<TipoFotoInspecao> BuscarTodosLaudo()
        {
            var retorno = new List<TipoFotoInspecao>();

            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                    db.TipoFotoInspecaos.Where(d => d.UsaLaudo).OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        public static List<TipoFotoInspecao> BuscarTodosLIT()
        {
            var retorno = new List<TipoFotoInspecao>();

            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                                     db.TipoFotoInspecaos.Where(d => d.UsaLIT)
                                        .OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        /// <summary>
        /// Filters on UsaCIV, so it returns the same rows as BuscarTodosCIV.
        /// </summary>
        public static List<TipoFotoInspecao> BuscarTodosGLP()
        {
            var retorno = new List<TipoFotoInspecao>();

            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                                     db.TipoFotoInspecaos.Where(d => d.UsaCIV).OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        /// <summary>
        /// Same pattern as the methods above, filtering on UsaLITDAERRS.
        /// </summary>
        public static List<TipoFotoInspecao> BuscarTodosLITDAERRS()
        {
            var retorno = new List<TipoFotoInspecao>();

            using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                retorno.AddRange(from d in
                                     db.TipoFotoInspecaos.Where(d => d.UsaLITDAERRS)
                                        .OrderBy(d => d.Nome)
                                 select new TipoFotoInspecao(d));

            return retorno;
        }

        /// <summary>
        /// The first call loads every type, sorted by name, into a static list. Later calls return
        /// that same list instance without reading the database again, so table changes made after
        /// the first call do not show up here, except that Grava resets the list so the next call
        /// reloads it. Callers that modify the returned list also change what later callers receive.
        /// </summary>
        public static List<TipoFotoInspecao> BuscarTodos()
        {
            if (_todos == null)
            {
                // The list is built in a local first, so _todos stays null if the query throws,
                // and the next call tries again.
                var todos = new List<TipoFotoInspecao>();

                using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                    todos.AddRange(from d in
                                        db.TipoFotoInspecaos.OrderBy(d => d.Nome)
                                    select new TipoFotoInspecao(d));
                _todos = todos;
            }

            return _todos;
        }

        /// <summary>
        /// Inserts or updates one row per element, matched on Codigo.
        /// </summary>
        public static void Grava(Servicos.UGC.TipoFotoInspecao[] fotos)
        {
            // A null array does nothing and keeps the cache; an empty array still submits
            // (nothing) and clears the cache.
            if (fotos != null)
                using (var db = new Negocio.Persistencia.VistoriaProDataContext())
                {
                    foreach (var fto in fotos)
                    {
                        // Converting first lets Persiste copy the fields whether the row is new or
                        // already exists.
                        var foto = new TipoFotoInspecao(fto);
                        // Each element runs its own lookup by key against the database; when
                        // nothing matches, the branch below creates a row.
                        var dbf = db.TipoFotoInspecaos.FirstOrDefault(x => x.CodTipoFotoInspecao == foto.Codigo);

                        if (dbf == null)
                        {
                            // The new row gets its key from the incoming Codigo through Persiste,
                            // not from the database.
                            dbf = new Negocio.Persistencia.TipoFotoInspecao();
                            db.TipoFotoInspecaos.InsertOnSubmit(dbf);
                        }

                        // On an existing row this overwrites every mapped column, including
                        // DataCriacao, with the incoming values.
                        foto.Persiste(dbf);
                    }

                    // All inserts and updates are written in one SubmitChanges; if it throws, the
                    // line below does not run and the old cached list stays.
                    db.SubmitChanges();
                    // Clearing the cache after a successful submit makes the next BuscarTodos call
                    // read the saved rows.
                    _todos = null;
                }
        }
    }
}
