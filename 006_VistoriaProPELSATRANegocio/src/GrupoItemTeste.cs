/*
 * Loads a flattened catalogue of inspection tests, each with its item and group, and keeps it in
 * memory. BuscarTodos joins the group, item and test tables and copies each joined row into a
 * GrupoItemTeste. It stores the resulting list in the static _todos, so later calls return that
 * same list without querying again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Each instance is one test row that repeats the fields of its item and its group, so a group
    /// or item shows up once per test it contains.
    /// </summary>
    public class GrupoItemTeste
    {
        /// <summary>
        /// Cache shared by every caller. It is null until the first successful load, and after that
        /// BuscarTodos hands out this same list instance, so changes a caller makes to it are seen
        /// by later callers.
        /// </summary>
        internal static List<GrupoItemTeste> _todos;

        public Int32 CodGrupoTeste { get; set; }

        public String Grupo { get; set; }

        public Boolean Ativo { get; set; }

        public Int32 NumeroGrupo { get; set; }

        public Int32? CodSISCSVSerproGrupo { get; set; }

        public Int32 NumeroItem { get; set; }

        public Int32 NumeroTeste { get; set; }

        public Int32 CodItemTeste { get; set; }

        public String ItemTeste { get; set; }

        public Int32? CodSISCSVSerproItem { get; set; }

        public Int32 CodTeste { get; set; }

        public String Descricao { get; set; }

        public String Defeito { get; set; }

        public String ItemNorma { get; set; }

        public string ItemNormaTeste { get; set; }

        /// <summary>
        /// Left at 0 when the test's Gravidade column is null.
        /// </summary>
        public Int32 Gravidade { get; set; }

        public Int32? CodSISCSVSerproTeste { get; set; }

        public static List<GrupoItemTeste> BuscarTodos()
        {
            // Only the first call, or any call after _todos has been set back to null, reaches the
            // database.
            if (_todos == null)
            {
                List<GrupoItemTeste> lstGrupoItemTeste = new List<GrupoItemTeste>();

                using (VistoriaProDataContext vistoriaDataContext = new VistoriaProDataContext())
                {
                    // Inner joins drop any group with no items and any item with no tests. Tests
                    // are matched on both group and item codes, so a test links only to the item
                    // inside its own group.
                    var lstTeste = from a in vistoriaDataContext.GrupoTestes
                                   join b in vistoriaDataContext.ItemTestes on a.CodGrupoTeste equals b.CodGrupoTeste
                                   join c in vistoriaDataContext.Testes on new { b.CodGrupoTeste, b.CodItemTeste }
                                       equals new { c.CodGrupoTeste, c.CodItemTeste }
                                   select new
                                   {
                                       a.CodGrupoTeste,
                                       Grupo = a.Nome,
                                       NumeroGrupo = a.Numero ?? 0,
                                       NumeroItem = b.Numero ?? 0,
                                       NumeroTeste = c.Numero ?? 0,
                                       a.Ativo,
                                       b.CodItemTeste,
                                       b.ItemNorma,
                                       ItemTeste = b.Nome,
                                       c.CodTeste,
                                       c.Descricao,
                                       c.Defeito,
                                       c.Gravidade,
                                       CodSISCSVSerproGrupo = a.CodSISCSVSerpro,
                                       CodSISCSVSerproItem = b.CodSISCSVSerpro,
                                       CodSISCSVSerproTeste = c.CodSISCSVSerpro,
                                       ItemNormaTeste = c.ItemNorma
                                   };

                    // The query is deferred and runs here, while the data context is still open.
                    foreach (var item in lstTeste)
                    {
                        GrupoItemTeste grpItemTeste = new GrupoItemTeste();
                        grpItemTeste.CodGrupoTeste = item.CodGrupoTeste;
                        grpItemTeste.Grupo = item.Grupo;
                        grpItemTeste.Ativo = item.Ativo;
                        grpItemTeste.CodItemTeste = item.CodItemTeste;
                        grpItemTeste.ItemTeste = item.ItemTeste;
                        grpItemTeste.CodTeste = item.CodTeste;
                        grpItemTeste.Descricao = item.Descricao;
                        grpItemTeste.Defeito = item.Defeito;
                        grpItemTeste.NumeroGrupo = item.NumeroGrupo;
                        grpItemTeste.NumeroItem = item.NumeroItem;
                        grpItemTeste.NumeroTeste = item.NumeroTeste;
                        grpItemTeste.ItemNorma = item.ItemNorma;
                        grpItemTeste.ItemNormaTeste = item.ItemNormaTeste;
                        grpItemTeste.CodSISCSVSerproGrupo = item.CodSISCSVSerproGrupo;
                        grpItemTeste.CodSISCSVSerproItem = item.CodSISCSVSerproItem;
                        grpItemTeste.CodSISCSVSerproTeste = item.CodSISCSVSerproTeste;

                        // Gravidade is nullable in the query result. Skipping the null case keeps
                        // the int default of 0.
                        if (item.Gravidade != null)
                            grpItemTeste.Gravidade = item.Gravidade.Value;
                        lstGrupoItemTeste.Add(grpItemTeste);
                    }
                }
                // The cache is set only after all rows have been copied. If the query throws,
                // _todos stays null and the next call tries again.
                _todos = lstGrupoItemTeste;
            }

            return _todos;
        }
    }
}
