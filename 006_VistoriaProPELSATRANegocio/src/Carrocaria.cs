/*
 * Keeps the carrocaria catalog, a code and a name, in step between three shapes: the UGC service
 * type, the persistence row and this business type. Reads go through BuscarTodos, which loads
 * every row ordered by name once and then serves a static cached list, and Obter searches that
 * list. Grava upserts an array of UGC records by code in one data context, submits once, and then
 * clears the cache so the next read reloads.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;

namespace VistoriaPro.PELSATRA.Negocio
{
    using UGC = VistoriaPro.PELSATRA.Servicos.UGC;

    public class Carrocaria
    {
        /// <summary>
        /// Filled on the first BuscarTodos call and kept until Grava resets it, so the next call
        /// reloads. Until then, later calls return this same list instance.
        /// </summary>
        private static List<Carrocaria> _todos;

        public int Codigo { get; set; }
        public string Nome { get; set; }

        /// <summary>
        /// Name first, then code: Nome "Aberta" with Codigo 3 gives "Aberta - 3".
        /// </summary>
        public string NomeCodigo
        {
            get { return string.Format("{0} - {1}", Nome, Codigo); }
        }

        public Carrocaria()
        {
        }

        public Carrocaria(UGC.Carrocaria c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
        }

        private Carrocaria(Negocio.Persistencia.Carrocaria c)
        {
            Codigo = c.CodCarrocaria;
            Nome = c.Nome;
        }

        /// <summary>
        /// Copies the key CodCarrocaria as well as the name, so a row newly inserted by Grava takes
        /// the code of the incoming record.
        /// </summary>
        private void Persiste(Negocio.Persistencia.Carrocaria c)
        {
            c.CodCarrocaria = Codigo;
            c.Nome = Nome;
        }

        public UGC.Carrocaria ConverteUGC()
        {
            return new UGC.Carrocaria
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
        /// Searches only the cached list from BuscarTodos; First throws InvalidOperationException
        /// when no entry has this code.
        /// </summary>
        public static Carrocaria Obter(int codCarrocaria)
        {
            return BuscarTodos().First(x => x.Codigo == codCarrocaria);
        }

        public static List<Carrocaria> BuscarTodos()
        {
            if (_todos == null)
            {
                var todos = new List<Carrocaria>();

                using (var ctx = new VistoriaProDataContext())
                {
                    todos.AddRange(from c in ctx.Carrocarias
                                    orderby c.Nome
                                    select new Carrocaria(c));
                }
                _todos = todos;
            }

            return _todos;
        }

        /// <summary>
        /// A null array does no database work and leaves the cache as it is. Each entry is looked
        /// up by code: an existing row is overwritten and a missing one is queued for insert. All
        /// changes go in one SubmitChanges, and the cache is cleared only if that call returns
        /// without throwing.
        /// </summary>
        public static void Grava(UGC.Carrocaria[] carrocarias)
        {
            if (carrocarias != null)
            {
                using (var ctx = new VistoriaProDataContext())
                {
                    foreach (UGC.Carrocaria carrocaria in carrocarias)
                    {
                        Carrocaria carr = new Carrocaria(carrocaria);
                        Negocio.Persistencia.Carrocaria c = ctx.Carrocarias.FirstOrDefault(x => x.CodCarrocaria == carr.Codigo);
                        if (c == null)
                        {
                            c = new Negocio.Persistencia.Carrocaria();
                            ctx.Carrocarias.InsertOnSubmit(c);
                        }

                        carr.Persiste(c);
                    }
                    ctx.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
