/*
 * Keeps the vehicle category catalog in step between the UGC service type, the persistence row and
 * this business type, and round-trips through the public UGC constructor and ConverteUGC.
 * BuscarTodos loads every row ordered by name once into a static list, and Obter picks one entry
 * by code from that list. Grava upserts an array of UGC records by code in one data context and
 * clears the list after its single submit, so the next read sees the saved data.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;

namespace VistoriaPro.PELSATRA.Negocio
{
    using UGC = VistoriaPro.PELSATRA.Servicos.UGC;

    public class CategoriaVeiculo
    {
        /// <summary>
        /// Filled on the first BuscarTodos call and kept until Grava resets it, so the next call
        /// reloads. Until then, later calls return this same list instance.
        /// </summary>
        private static List<CategoriaVeiculo> _todos;

        public int Codigo { get; set; }
        public string Nome { get; set; }

        public CategoriaVeiculo()
        {
        }

        /// <summary>
        /// Private, so persistence rows are turned into business objects only inside BuscarTodos.
        /// </summary>
        private CategoriaVeiculo(Negocio.Persistencia.CategoriaVeiculo c)
        {
            Codigo = c.CodCategoriaVeiculo;
            Nome = c.Nome;
        }

        public CategoriaVeiculo(UGC.CategoriaVeiculo c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
        }

        /// <summary>
        /// Includes the key CodCategoriaVeiculo, so a row inserted by Grava carries the code of the
        /// incoming record.
        /// </summary>
        private void Persiste(Negocio.Persistencia.CategoriaVeiculo c)
        {
            c.CodCategoriaVeiculo = Codigo;
            c.Nome = Nome;
        }

        /// <summary>
        /// Builds a new UGC object on each call with the same two fields the UGC constructor reads,
        /// so code and name survive a round trip.
        /// </summary>
        public UGC.CategoriaVeiculo ConverteUGC()
        {
            return new UGC.CategoriaVeiculo
                       {
                           Codigo = Codigo,
                           Nome = Nome
                       };
        }


        public override string ToString()
        {
            return Nome;
        }


        /// <summary>
        /// Reads from the cache only; First throws InvalidOperationException if no entry has this
        /// code.
        /// </summary>
        public static CategoriaVeiculo Obter(int codCategoriaVeiculo)
        {
            return BuscarTodos().First(x => x.Codigo == codCategoriaVeiculo);
        }

        public static List<CategoriaVeiculo> BuscarTodos()
        {
            if (_todos == null)
            {
                var todos = new List<CategoriaVeiculo>();

                using (var ctx = new VistoriaProDataContext())
                {
                    // Ordering happens in the query, so the cached list and the search in Obter
                    // both run in name order.
                    todos.AddRange(from c in ctx.CategoriaVeiculos
                                    orderby c.Nome
                                    select new CategoriaVeiculo(c));
                }
                _todos = todos;
            }

            return _todos;
        }

        /// <summary>
        /// A null array is ignored and the cache kept. Each record is matched on
        /// CodCategoriaVeiculo; a match is overwritten and a miss is inserted. The cache is reset
        /// only if SubmitChanges does not throw.
        /// </summary>
        public static void Grava(UGC.CategoriaVeiculo[] categorias)
        {
            if (categorias != null)
            {
                using (var ctx = new VistoriaProDataContext())
                {
                    foreach (UGC.CategoriaVeiculo categoria in categorias)
                    {
                        CategoriaVeiculo cat = new CategoriaVeiculo(categoria);
                        Negocio.Persistencia.CategoriaVeiculo c = ctx.CategoriaVeiculos.FirstOrDefault(x => x.CodCategoriaVeiculo == cat.Codigo);
                        if (c == null)
                        {
                            c = new Negocio.Persistencia.CategoriaVeiculo();
                            ctx.CategoriaVeiculos.InsertOnSubmit(c);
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
