/*
 * Keeps an in-memory list of hazardous-product decontaminators read from the database, and saves
 * records received from the UGC service. Both private constructors map a source record into this
 * type and look up the municipality in the Municipio cache. Persiste copies the fields back onto a
 * database row. Grava adds or updates rows by code, then clears the cache so that the next
 * BuscarTodos reloads from the database.
 */
using System.Collections.Generic;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class DescontaminadorProdutosPerigosos
    {
        /// <summary>
        /// Static cache shared by all callers; null means it has not been loaded yet.
        /// </summary>
        private static List<DescontaminadorProdutosPerigosos> _todos = null;

        public int Codigo { get; set; }
        public string Nome { get; set; }
        public Municipio Municipio { get; set; }
        public string Bairro { get; set; }

        public DescontaminadorProdutosPerigosos()
        { }

        private DescontaminadorProdutosPerigosos(Servicos.UGC.DescontaminadorProdutosPerigosos d)
        {
            this.Codigo = d.Codigo;
            this.Nome = d.Nome;
            // First throws if the service city code is not in the Municipio list, so an unknown
            // city stops the whole Grava call before anything is submitted.
            this.Municipio = Municipio.BuscarTodos().First(m => m.Codigo == d.Cidade.Codigo);
            this.Bairro = d.Bairro;
        }

        private DescontaminadorProdutosPerigosos(Persistencia.DescontaminadorProdutosPerigoso d)
        {
            this.Codigo = d.CodDescontaminadorProdutosPerigosos;
            this.Nome = d.Nome;
            this.Bairro = d.Bairro;
            this.Municipio = Municipio.BuscarTodos().First(m => m.Codigo == d.CodMunicipio);
        }

        private void Persiste(Persistencia.DescontaminadorProdutosPerigoso d)
        {
            // The code is written back as well, so the row key is the code that came from the
            // service.
            d.CodDescontaminadorProdutosPerigosos = this.Codigo;
            d.Nome = this.Nome;
            d.CodMunicipio = this.Municipio.Codigo;
            d.Bairro = this.Bairro;
        }

        public override string ToString()
        {
            return this.Nome;
        }

        /// <summary>
        /// Cache is filled on first call and not reloaded here; Grava resets it after saving, so
        /// the next call reloads it with the saved changes.
        /// </summary>
        public static List<DescontaminadorProdutosPerigosos> BuscarTodos()
        {
            if (_todos == null)
            {
                var todos = new List<DescontaminadorProdutosPerigosos>();

                using (var contexto = new Persistencia.VistoriaProDataContext())
                {
                    // Rows are sorted by code, and the cached list keeps that order.
                    todos.AddRange(from d in contexto.DescontaminadorProdutosPerigosos
                                    orderby d.CodDescontaminadorProdutosPerigosos
                                    select new DescontaminadorProdutosPerigosos(d));
                }
                _todos = todos;
            }

            return _todos;
        }

        public static void Grava(Servicos.UGC.DescontaminadorProdutosPerigosos[] descontaminadores)
        {
            // A null array is ignored: there is no database work and the cache is kept.
            if (descontaminadores != null)
            {
                using (var contexto = new Persistencia.VistoriaProDataContext())
                {
                    foreach (var item in descontaminadores)
                    {
                        var descontaminador = new DescontaminadorProdutosPerigosos(item);
                        // Matching is by code: an existing row is updated in place, and otherwise
                        // a new row is queued for insertion.
                        var d = contexto.DescontaminadorProdutosPerigosos.FirstOrDefault(x => x.CodDescontaminadorProdutosPerigosos == descontaminador.Codigo);
                        if (d == null)
                        {
                            d = new Persistencia.DescontaminadorProdutosPerigoso();
                            contexto.DescontaminadorProdutosPerigosos.InsertOnSubmit(d);
                        }

                        descontaminador.Persiste(d);
                    }

                    // One submit covers the whole array, after every item has been mapped.
                    contexto.SubmitChanges();
                    // The cache is cleared only after the submit succeeds, so the next BuscarTodos
                    // reads the saved rows; if the submit throws, the old cache stays.
                    _todos = null;
                }
            }
        }
    }
}
