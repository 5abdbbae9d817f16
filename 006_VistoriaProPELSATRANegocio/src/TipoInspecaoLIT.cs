/*
 * Inspection types for LIT are stored in the TipoInspecaoFrota table and exposed as a static cache
 * ordered by name. Grava upserts the received types by code and resets the cache. BuscarTodos then
 * reloads it on its next call by querying the table sorted by Nome. Both constructors are private,
 * so instances come only from a stored row or a service item.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class TipoInspecaoLIT
    {
        /// <summary>
        /// Maps a stored TipoInspecaoFrota row; its code and name become this type's Codigo and
        /// Nome.
        /// </summary>
        private TipoInspecaoLIT(Persistencia.TipoInspecaoFrota tf)
        {
            this.Codigo = tf.CodTipoInspecaoFrota;
            this.Nome = tf.Nome;
        }

        private TipoInspecaoLIT(Servicos.UGC.TipoInspecaoLIT t)
        {
            this.Codigo = t.Codigo;
            this.Nome = t.Nome;
        }

        private void Persiste(Persistencia.TipoInspecaoFrota p)
        {
            p.CodTipoInspecaoFrota = this.Codigo;
            p.Nome = this.Nome;
        }

        /// <summary>
        /// Inserts or updates each received type; unlike remarks, types missing from the array are
        /// kept, and the cache is reset so the next call reloads it.
        /// </summary>
        internal static void Grava(VistoriaPro.PELSATRA.Servicos.UGC.TipoInspecaoLIT[] tipos)
        {
            if (tipos != null)
            {
                using (VistoriaProDataContext context = new VistoriaProDataContext())
                {
                    foreach (VistoriaPro.PELSATRA.Servicos.UGC.TipoInspecaoLIT t in tipos)
                    {
                        TipoInspecaoLIT tipo = new TipoInspecaoLIT(t);

                        // Looks up the row by code so an existing one is updated in place; a new
                        // row is queued for insert only when none matches.
                        Persistencia.TipoInspecaoFrota p = (from x in context.TipoInspecaoFrotas
                                                            where x.CodTipoInspecaoFrota == tipo.Codigo
                                                            select x).FirstOrDefault();

                        if (p == null)
                        {
                            p = new VistoriaPro.PELSATRA.Negocio.Persistencia.TipoInspecaoFrota();
                            context.TipoInspecaoFrotas.InsertOnSubmit(p);
                        }

                        tipo.Persiste(p);
                    }

                    // _todos is reset only after SubmitChanges returns; if the submit throws, the
                    // old cache stays.
                    context.SubmitChanges();
                    _todos = null;
                }
            }
        }

        public int Codigo { get; private set; }

        public string Nome { get; private set; }

        public override string ToString()
        {
            return this.Nome;
        }

        private static void BuscarTodosInterno()
        {
            List<TipoInspecaoLIT> lista = new List<TipoInspecaoLIT>();

            using (VistoriaProDataContext context = new VistoriaProDataContext())
            {
                // Sorting is done by the database query on Nome, unlike Observacao, which sorts in
                // memory.
                var tipoinspecao = from tf in context.TipoInspecaoFrotas
                                   orderby tf.Nome
                                   select tf;

                // AddRange enumerates the query inside the using block, so the rows are read while
                // the context is still open.
                lista.AddRange(from item in tipoinspecao select new TipoInspecaoLIT(item));
            }
            _todos = lista;
        }

        /// <summary>
        /// Filled once on first use; Grava resets it, so the next call reloads.
        /// </summary>
        private static List<TipoInspecaoLIT> _todos = null;

        public static List<TipoInspecaoLIT> BuscarTodos()
        {
            if (_todos == null)
            {
                BuscarTodosInterno();
            }

            return _todos;
        }
    }
}
