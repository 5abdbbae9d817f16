/*
 * Mirrors the standardized remarks received from the UGC service into the local Observacao table
 * and serves them from a static cache sorted by title. Grava builds a business object from each
 * received item and upserts it through Persiste. It then deletes every stored row whose code is
 * absent from the array, submits once and reloads the cache through BuscarTodosInterno.
 * BuscarTodos fills that cache only on first use, so reads after a Grava call see the synchronized
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Observacao
    {
        public int Codigo { get; private set; }

        public string Titulo { get; set; }

        public string Descricao { get; set; }        

        public Observacao()
        {
        }

        private Observacao(Persistencia.Observacao o)
        {
            this.Codigo = o.CodObservacao;
            this.Descricao = o.Descricao;
            this.Titulo = o.Titulo;
        }

        private Observacao(VistoriaPro.PELSATRA.Servicos.UGC.ObservacaoPadronizada o)
        {
            this.Codigo = o.Codigo;
            this.Descricao = o.Descricao;
            this.Titulo = o.Titulo;
        }

        /// <summary>
        /// Copies the code, title and description onto the row; null text is first replaced by
        /// empty strings on this object, so the row never receives null for either.
        /// </summary>
        private void Persiste(Persistencia.Observacao o)
        {
            o.CodObservacao = this.Codigo;

            if (this.Descricao == null)
                this.Descricao = string.Empty;

            if (this.Titulo == null)
                this.Titulo = string.Empty;

            o.Descricao = this.Descricao;
            o.Titulo = this.Titulo;
        }

        private static void BuscarTodosInterno()
        {
            List<Observacao> lista = new List<Observacao>();

            using (VistoriaProDataContext context = new VistoriaProDataContext())
            {
                var observacoes = from o in context.Observacaos select o;

                foreach (var m in observacoes)
                {
                    lista.Add(new Observacao(m));
                }

                // Sorting happens in memory after all rows are materialized, ordering by Titulo
                // with the default string comparer.
                lista = lista.OrderBy(x => x.Titulo).ToList();
            }

            // The cache is replaced only after the whole load finishes, so an exception leaves the
            // previous value in place.
            _todos = lista;
        }

        private static List<Observacao> _todos = null;

        public static List<Observacao> BuscarTodos()
        {
            if (_todos == null)
            {
                BuscarTodosInterno();
            }

            return _todos;
        }

        internal static void Grava(VistoriaPro.PELSATRA.Servicos.UGC.ObservacaoPadronizada[] obs)
        {
            if (obs != null)
            {
                using (VistoriaProDataContext context = new VistoriaProDataContext())
                {
                    //Observacao para gravar
                    foreach (VistoriaPro.PELSATRA.Servicos.UGC.ObservacaoPadronizada ob in obs)
                    {
                        Observacao obj = new Observacao(ob);

                        // Looks up the row with the same code and queues a new row for insert only
                        // when none exists, so the loop is an upsert keyed on Codigo.
                        Persistencia.Observacao o = (from x in context.Observacaos
                                                     where x.CodObservacao == obj.Codigo
                                                     select x).FirstOrDefault();

                        if (o == null)
                        {
                            o = new Persistencia.Observacao();
                            context.Observacaos.InsertOnSubmit(o);
                        }

                        obj.Persiste(o);
                    }

                    //Observacao para apagar
                    List<int> codigos = (from y in obs select y.Codigo).ToList();

                    // Rows whose code is not in the received array are removed; with an empty
                    // array every stored remark is deleted.
                    var observacaos = from x in context.Observacaos
                                      where !codigos.Contains(x.CodObservacao)
                                      select x;

                    context.Observacaos.DeleteAllOnSubmit(observacaos);

                    // Inserts, updates and deletes all go to the database in this single
                    // SubmitChanges call.
                    context.SubmitChanges();
                }

                // Reloading here rather than resetting to null keeps BuscarTodos serving the
                // freshly written set; a null array skips both the write and the reload.
                BuscarTodosInterno();
            }
        }
    }
}
