/*
 * Caches the fuel table in a static list and converts each entry between the UGC service type, the
 * persistence row and the ZALDENEX service type. BuscarTodos fills _todos from the database on
 * first use and Obter searches that list. Grava upserts incoming UGC records and then clears
 * _todos, so the next read reloads.
 */
using System.Collections.Generic;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Combustivel
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public Combustivel()
        {
        }

        public Combustivel(Servicos.UGC.Combustivel c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
        }

        private Combustivel(Persistencia.Combustivel c)
        {
            Codigo = c.CodCombustivel;
            Nome = c.Nome;
        }

        /// <summary>
        /// Null means not loaded yet; callers get this same instance, so a change one caller makes
        /// to the list is seen by all later callers.
        /// </summary>
        private static List<Combustivel> _todos;

        private void Persiste(Persistencia.Combustivel c)
        {
            c.CodCombustivel = Codigo;
            c.Nome = Nome;
        }

        public Servicos.UGC.Combustivel ConverteUGC()
        {
            return new Servicos.UGC.Combustivel { Codigo = Codigo, Nome = Nome };
        }

        public Servicos.ZALDENEX.Combustivel ConverteZALDENEX()
        {
            return new Servicos.ZALDENEX.Combustivel { Codigo = Codigo, Nome = Nome };
        }

        public override string ToString()
        {
            return Nome;
        }

        public static Combustivel Obter(int codCombustivel)
        {
            // First throws InvalidOperationException when no cached entry has the code.
            return BuscarTodos().First(x => x.Codigo == codCombustivel);
        }

        /// <summary>
        /// Loads the table on first use, sorted by name in the database query, and returns the
        /// same shared list on every later call until Grava resets it; the next call then reloads.
        /// </summary>
        public static List<Combustivel> BuscarTodos()
        {
            if(_todos == null)
            {
                var todos = new List<Combustivel>();
                
                using (Persistencia.VistoriaProDataContext dc = new Persistencia.VistoriaProDataContext())
                {
                    var values = dc.Combustivels.OrderBy(c => c.Nome);
                    // AddRange runs the query here, before the using block disposes the context
                    // the query depends on.
                    todos.AddRange(values.Select(item => new Combustivel(item)));
                }
                // Assigned only once the list is full, so a failed query leaves _todos null and
                // the next call retries.
                _todos = todos;
            }

            return _todos;
        }

        public static void Grava(Servicos.UGC.Combustivel[] combustiveis)
        {
            // A null array writes nothing and keeps the current cache.
            if(combustiveis != null)
            {
                using (Persistencia.VistoriaProDataContext dc = new Persistencia.VistoriaProDataContext())
                {
                    foreach(var c in combustiveis)
                    {
                        Combustivel item = new Combustivel(c);

                        // Upsert by code: with input codes 1 and 5 and only row 1 in the table,
                        // row 1 gets the new Nome and row 5 is inserted; rows absent from the
                        // input stay untouched.
                        Persistencia.Combustivel comb = dc.Combustivels.FirstOrDefault(x => x.CodCombustivel == item.Codigo);
                        if (comb == null)
                        {
                            comb = new Persistencia.Combustivel();
                            dc.Combustivels.InsertOnSubmit(comb);
                        }

                        item.Persiste(comb);
                    }

                    // All inserts and updates go in one submit; the cache is cleared only after it
                    // returns, so a throwing submit leaves the old list cached.
                    dc.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
