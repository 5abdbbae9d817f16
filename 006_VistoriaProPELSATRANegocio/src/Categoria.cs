/*
 * Applies the same cache-and-upsert pattern to categorias. BuscarTodos loads every row ordered by
 * name once into a static list, and Grava upserts UGC records by code in a single submit and then
 * clears that list. The UGC constructor is private and there is no lookup by code or conversion
 * back to UGC, so outside callers can only read the full list or save an array.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;

namespace VistoriaPro.PELSATRA.Negocio
{
    using UGC = VistoriaPro.PELSATRA.Servicos.UGC;

    public class Categoria
    {
        /// <summary>
        /// Filled on the first BuscarTodos call and kept until Grava resets it, so the next call
        /// reloads. Until then, later calls return this same list instance.
        /// </summary>
        private static List<Categoria> _todos;

        public int Codigo { get; set; }
        public string Nome { get; set; }

        public Categoria()
        {
        }

        /// <summary>
        /// Private, so UGC records reach this type only through Grava.
        /// </summary>
        private Categoria(UGC.Categoria c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
        }

        private Categoria(Negocio.Persistencia.Categoria c)
        {
            Codigo = c.CodCategoria;
            Nome = c.Nome;
        }

        /// <summary>
        /// Writes the key too, so a row created in Grava receives the incoming code.
        /// </summary>
        private void Persiste(Negocio.Persistencia.Categoria c)
        {
            c.CodCategoria = Codigo;
            c.Nome = Nome;
        }

        public override string ToString()
        {
            return Nome;
        }

        public static List<Categoria> BuscarTodos()
        {
            if (_todos == null)
            {
                var todos = new List<Categoria>();

                using (var ctx = new VistoriaProDataContext())
                {
                    todos.AddRange(from c in ctx.Categorias
                                    orderby c.Nome
                                    select new Categoria(c));
                }
                _todos = todos;
            }

            return _todos;
        }

        /// <summary>
        /// A null array means no database work, and the cache survives. Rows are matched on
        /// CodCategoria, and codes with no match become inserts. The list is reset only when
        /// SubmitChanges returns without throwing.
        /// </summary>
        public static void Grava(UGC.Categoria[] categorias)
        {
            if (categorias != null)
            {
                using (var ctx = new VistoriaProDataContext())
                {
                    foreach (UGC.Categoria categoria in categorias)
                    {
                        Categoria cat = new Categoria(categoria);
                        Negocio.Persistencia.Categoria c = ctx.Categorias.FirstOrDefault(x => x.CodCategoria == cat.Codigo);
                        if (c == null)
                        {
                            c = new Negocio.Persistencia.Categoria();
                            ctx.Categorias.InsertOnSubmit(c);
                        }

                        cat.Persiste(c);
                    }
                    ctx.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
