/*
 * Caches the colour table in a static list and converts each entry between the UGC service type,
 * the persistence row and the ZALDENEX service type. BuscarTodos loads it on first use, Obter
 * searches it, and Grava upserts UGC records before clearing the cache so the next read reloads.
 */
using System.Collections.Generic;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Cor
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public Cor()
        {
        }

        public Cor(Servicos.UGC.Cor c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
        }

        private Cor(Persistencia.Cor c)
        {
            Codigo = c.CodCor;
            Nome = c.Nome;
        }

        /// <summary>
        /// Null until the first load or after Grava; callers share this one list instance.
        /// </summary>
        private static List<Cor> _todos;

        private void Persiste(Persistencia.Cor c)
        {
            c.CodCor = Codigo;
            c.Nome = Nome;
        }

        public Servicos.UGC.Cor ConverteUGC()
        {
            return new Servicos.UGC.Cor { Codigo = Codigo, Nome = Nome };
        }

        public Servicos.ZALDENEX.Cor ConverteZALDENEX()
        {
            return new Servicos.ZALDENEX.Cor { Codigo = Codigo, Nome = Nome };
        }

        public override string ToString()
        {
            return Nome;
        }

        public static Cor Obter(int codCor)
        {
            // May trigger the first database load; First throws InvalidOperationException when the
            // code is not in the list.
            return BuscarTodos().First(x => x.Codigo == codCor);
        }

        /// <summary>
        /// Loads on first use, sorted by name, and returns the same shared list each time until
        /// Grava resets it; the next call then reloads.
        /// </summary>
        public static List<Cor> BuscarTodos()
        {
            if(_todos == null)
            {
                var todos = new List<Cor>();

                using (Persistencia.VistoriaProDataContext dc = new Persistencia.VistoriaProDataContext())
                {
                    var values = dc.Cors.OrderBy(c => c.Nome);
                    // The query must be enumerated here, while the context is still open.
                    todos.AddRange(values.Select(item => new Cor(item)));
                }
                // Set only after a successful load, so a failed query leaves the cache empty and
                // the next call tries again.
                _todos = todos;
            }

            return _todos;
        }

        public static void Grava(Servicos.UGC.Cor[] cores)
        {
            // With a null array nothing is written and the cache is left as it is.
            if (cores != null)
            {
                using (Persistencia.VistoriaProDataContext dc = new Persistencia.VistoriaProDataContext())
                {
                    foreach(var c in cores)
                    {
                        Cor item = new Cor(c);

                        // An existing row with the same code is updated and a missing one is
                        // inserted; colours not in the input keep their rows.
                        Persistencia.Cor cor = dc.Cors.FirstOrDefault(x => x.CodCor == item.Codigo);
                        if (cor == null)
                        {
                            cor = new Persistencia.Cor();
                            dc.Cors.InsertOnSubmit(cor);
                        }

                        item.Persiste(cor);
                    }

                    // One submit for the whole batch; the cache resets only if it succeeds.
                    dc.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
