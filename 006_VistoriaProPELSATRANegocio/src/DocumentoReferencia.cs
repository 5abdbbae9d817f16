/*
 * Keeps reference documents (code, title, description) in a process-wide cache read from the
 * database and sorted by title. Grava synchronizes the table with an array from the service. It
 * updates or inserts rows by code and deletes codes that are absent, all in one SubmitChanges. It
 * then rebuilds the cache so BuscarTodos sees the new rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class DocumentoReferencia
    {
        /// <summary>
        /// Null means not loaded yet; the list is only ever replaced as a whole, never edited in
        /// place here.
        /// </summary>
        private static List<DocumentoReferencia> _todos = null;

        private void Persiste(Persistencia.DocumentoReferencia pi)
        {
            pi.CodDocumentoReferencia = Codigo;
            pi.Titulo = Titulo;
            pi.Descricao = Descricao;
        }

        public int Codigo { get; private set; }

        public string Titulo
        {
            get;
            set;
        }

        public string Descricao
        {
            get;
            set;
        }



        public DocumentoReferencia()
        {
        }
        private DocumentoReferencia(Persistencia.DocumentoReferencia dr)
        {
            Codigo = dr.CodDocumentoReferencia;
            Titulo = dr.Titulo;
            Descricao = dr.Descricao;
        }
        private DocumentoReferencia(Servicos.UGC.DocumentoReferencia dr)
        {
            Codigo = dr.Codigo;
            Titulo = dr.Titulo;
            Descricao = dr.Descricao;
        }
        /// <summary>
        /// Fills a local list and assigns the field last, so a reader never sees a partly filled
        /// cache.
        /// </summary>
        private static void BuscarTodosInterno()
        {
            List<DocumentoReferencia> todos = new List<DocumentoReferencia>();
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                todos.AddRange(from item in db.DocumentoReferencias select new DocumentoReferencia(item));
                todos = (from x in todos orderby x.Titulo select x).ToList();
            }
            _todos = todos;
        }

        /// <summary>
        /// After the first load it returns the same list instance to every caller until Grava
        /// reloads it.
        /// </summary>
        public static List<DocumentoReferencia> BuscarTodos()
        {
            if (_todos == null)
                BuscarTodosInterno();
            return _todos;
        }

        /// <summary>
        /// A null array leaves the database and the cache untouched. An empty array deletes every
        /// row, since the delete filter then keeps no code.
        /// </summary>
        internal static void Grava(Servicos.UGC.DocumentoReferencia[] procs)
        {
            if (procs != null)
            {
                using (var db = new VistoriaProDataContext())
                {
                    foreach (VistoriaPro.PELSATRA.Servicos.UGC.DocumentoReferencia ger in procs)
                    {
                        DocumentoReferencia novo = new DocumentoReferencia(ger);
                        Persistencia.DocumentoReferencia reg = (from x in db.DocumentoReferencias where x.CodDocumentoReferencia == novo.Codigo select x).FirstOrDefault();
                        if (reg == null)
                        {
                            reg = new Persistencia.DocumentoReferencia();
                            db.DocumentoReferencias.InsertOnSubmit(reg);
                        }
                        // Persiste also writes Codigo, so a newly inserted row keeps the code sent
                        // by the service.
                        novo.Persiste(reg);
                    }
                    // Example: the table holds codes 1, 2 and 3 and procs carries 1 and 3; rows 1
                    // and 3 are updated and row 2 is deleted.
                    List<int> codigos = (from y in procs select y.Codigo).ToList();
                    var deletar = from x in db.DocumentoReferencias where !codigos.Contains(x.CodDocumentoReferencia) select x;
                    db.DocumentoReferencias.DeleteAllOnSubmit(deletar);
                    db.SubmitChanges();
                }
                BuscarTodosInterno();
            }
        }
    }
}
