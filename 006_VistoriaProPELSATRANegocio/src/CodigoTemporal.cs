/*
 * Keeps a process-wide cached list of temporal codes, one per year and week. BuscarTodos loads the
 * list from the database on first use, sorted by year and then week, and returns the same list
 * instance on later calls. Grava upserts the received codes by year and week in a single submit
 * and then clears the cache, so the next BuscarTodos reloads it.
 */
namespace VistoriaPro.PELSATRA.Negocio
{
    using VistoriaPro.PELSATRA.Servicos.UGC;
    using VistoriaPro.PELSATRA.Negocio.Persistencia;
    using System.Linq;
    using System.Collections.Generic;
    using System.Data;

    public class CodigoTemporal
    {
        /// <summary>
        /// Filled once by BuscarTodosInterno; Grava resets it after saving, so the next call
        /// reloads it with the new codes.
        /// </summary>
        private static List<CodigoTemporal> _todos;

        public int Ano { get; set; }

        public int Semana { get; set; }

        public string Codigo { get; set; }

        public CodigoTemporal()
        { }

        private CodigoTemporal(Servicos.UGC.CodigoTemporal ct)
        {
            Codigo = ct.Codigo;
            Ano = ct.Ano;
            Semana = ct.Semana;
        }

        private CodigoTemporal(VistoriaPro.PELSATRA.Negocio.Persistencia.CodigoTemporal ct)
        {
            Ano = ct.Ano;
            Semana = ct.Semana;
            Codigo = ct.Codigo;
        }

        private void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.CodigoTemporal ct)
        {
            ct.Ano = Ano;
            ct.Semana = Semana;
            ct.Codigo = Codigo;
        }

        public override string ToString()
        {
            return Codigo;
        }

        /// <summary>
        /// The list is filled completely inside the context before it is assigned to _todos.
        /// </summary>
        private static void BuscarTodosInterno()
        {
            var todos = new List<CodigoTemporal>();
            using (var ctx = new VistoriaProDataContext())
            {
                // Sorting by year and then week puts (2020, 52) before (2021, 1).
                todos.AddRange(ctx.CodigoTemporals.OrderBy(ct => ct.Ano).ThenBy(ct => ct.Semana).Select(item => new CodigoTemporal(item)));
            }
            _todos = todos;
        }

        public static List<CodigoTemporal> BuscarTodos()
        {
            if (_todos == null)
            {
                BuscarTodosInterno();
            }
            // Callers get the cached instance itself, so changes they make to it are seen by every
            // later caller until Grava clears the cache.
            return _todos;
        }

        internal static void Grava(Servicos.UGC.CodigoTemporal[] codigos)
        {
            // A null array writes nothing and leaves the cache as it was.
            if (codigos != null)
            {
                using (var ctx = new VistoriaProDataContext())
                {
                    foreach (var codigo in codigos)
                    {
                        var temporal = new CodigoTemporal(codigo);
                        // Rows are matched by year and week, not by code, so sending a known week
                        // with a different code overwrites the stored code.
                        var persiste = ctx.CodigoTemporals.FirstOrDefault(x => x.Ano == temporal.Ano && x.Semana == temporal.Semana);
                        if(persiste == null)
                        {
                            persiste = new VistoriaPro.PELSATRA.Negocio.Persistencia.CodigoTemporal();
                            ctx.CodigoTemporals.InsertOnSubmit(persiste);
                        }
                        temporal.Persiste(persiste);
                    }
                    // All changes for the array go in one submit; if it throws, the next line is
                    // skipped and the cached list stays as it was.
                    ctx.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
