/*
 * Maps checklists between the service layer's types, this business type and persistence rows.
 * BuscarTodos and BuscarPorCodigo read checklist rows and, for each one, the group codes linked to
 * it. They then build a tree of GrupoTeste, ItemTeste and Teste from the flat rows of
 * GrupoItemTeste.BuscarTodos by grouping those rows twice. Grava goes the other way: it walks each
 * received checklist down through its groups, items and tests and upserts each row by its key. It
 * submits after each row, so a parent row is stored before its children.
 */
namespace VistoriaPro.PELSATRA.Negocio
{
    using VistoriaPro.PELSATRA.Negocio.Persistencia;
    using VistoriaPro.PELSATRA.Servicos.UGC;
    using System.Collections.Generic;
    using System.Linq;

    public class Checklist
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public int TipoChecklist { get; set; }

        public List<GrupoTeste> GruposTeste { get; set; }

        /// <summary>
        /// Tipo is cast to int, so TipoChecklist holds its numeric value and is written to
        /// CodTipoChecklist by Persiste.
        /// </summary>
        public Checklist(Servicos.UGC.Checklist c)
        {
            Codigo = c.Codigo;
            Nome = c.Descricao;
            TipoChecklist = (int)c.Tipo;
        }

        public Checklist()
        { }

        /// <summary>
        /// Private and called only from Grava; it also copies the key, so a newly inserted row gets
        /// the same code as the received checklist.
        /// </summary>
        private void Persiste(Persistencia.Checklist c)
        {
            c.CodCheckList = Codigo;
            c.Nome = Nome;
            c.CodTipoChecklist = TipoChecklist;
        }

        public override string ToString()
        {
            return Nome;
        }

        /// <summary>
        /// Returns every checklist with its full group, item and test tree. For each checklist it
        /// opens a second context for the link codes and calls GrupoItemTeste.BuscarTodos again.
        /// </summary>
        public static List<Checklist> BuscarTodos()
        {
            List<Checklist> todos;
            using (var ctx = new VistoriaProDataContext())
            {
                // ToList runs the projection inside the using block, so the list is complete
                // before the context is disposed.
                todos = ctx.Checklist.Select(a => new Checklist() { Codigo = a.CodCheckList, Nome = a.Nome, TipoChecklist = a.CodTipoChecklist }).ToList();
            }
            
            foreach(Checklist check in todos)
            {
                // The projection leaves GruposTeste null, so it is set here; a checklist with no
                // linked groups ends with an empty list rather than null.
                check.GruposTeste = new List<GrupoTeste>();

                List<int> idsGrupo;
                using (var ctx = new VistoriaProDataContext())
                {
                    // When no links exist, idsGrupo is empty, the filter below drops every row and
                    // the checklist keeps an empty GruposTeste.
                    idsGrupo = ctx.ChecklistGrupoTestes.Where(w => w.CodChecklist == check.Codigo).Select(s => s.CodGrupoTeste).ToList();
                }
                var itemTestes = GrupoItemTeste.BuscarTodos();

                // The group key holds only the group columns, so the rows of one group code are
                // gathered into a single GrupoTeste entry.
                var gruposTestes = itemTestes
                    .Where(t => idsGrupo.Contains(t.CodGrupoTeste))
                    .GroupBy(t => new
                    {
                        t.CodGrupoTeste,
                        t.Grupo,
                        t.Ativo,
                        t.CodSISCSVSerproGrupo,
                        t.NumeroGrupo
                    })
                    .Select(grupoTeste => new
                    {
                        grupoTeste.Key,
                        Itens = grupoTeste.ToList()
                    });

                // Example: rows (group 1, item 10, test 100), (1, 10, 101) and (1, 11, 102) yield
                // one GrupoTeste holding two ItemTeste, the first with two Teste and the second
                // with one.
                foreach (var grupo in gruposTestes)
                {
                    var gTeste = new GrupoTeste();
                    check.GruposTeste.Add(gTeste);
                    gTeste.Codigo = grupo.Key.CodGrupoTeste;
                    gTeste.Nome = grupo.Key.Grupo;
                    gTeste.Ativo = grupo.Key.Ativo;
                    gTeste.Numero = grupo.Key.NumeroGrupo;
                    gTeste.CodigoSISCSVSerpro = grupo.Key.CodSISCSVSerproGrupo;
                    gTeste.Itens = new List<ItemTeste>();

                    // The key holds all five item columns, so two rows with the same CodItemTeste
                    // but a different ItemNorma or NumeroItem become two separate ItemTeste
                    // entries; the group key above works the same way.
                    var itens = grupo.Itens.GroupBy(t => new
                    {
                        t.CodItemTeste,
                        t.ItemTeste,
                        t.NumeroItem,
                        t.CodSISCSVSerproItem,
                        t.ItemNorma
                    })
                    .Select(itemTeste => new
                    {
                        itemTeste.Key,
                        Testes = itemTeste.ToList()
                    });

                    foreach (var item in itens)
                    {
                        var iTeste = new ItemTeste();
                        gTeste.Itens.Add(iTeste);
                        // Each item points back to its group, and each test below points back to
                        // its item, so the tree can be walked upward as well as downward.
                        iTeste.Grupo = gTeste;
                        iTeste.Codigo = item.Key.CodItemTeste;
                        iTeste.Nome = item.Key.ItemTeste;
                        iTeste.Numero = item.Key.NumeroItem;
                        iTeste.CodigoSISCSVSerpro = item.Key.CodSISCSVSerproItem;
                        iTeste.ItemNorma = item.Key.ItemNorma;
                        iTeste.Testes = new List<Teste>();
                        // Every row left in an item group becomes exactly one Teste, so identical
                        // rows produce identical Teste entries.
                        foreach (var teste in item.Testes)
                        {
                            var tTeste = new Teste();
                            iTeste.Testes.Add(tTeste);
                            tTeste.Item = iTeste;
                            tTeste.Codigo = teste.CodTeste;
                            tTeste.Descricao = teste.Descricao;
                            tTeste.Defeito = teste.Defeito;
                            tTeste.Numero = teste.NumeroTeste;
                            tTeste.CodigoSISCSVSerpro = teste.CodSISCSVSerproTeste;
                            tTeste.ItemNorma = teste.ItemNormaTeste;
                        }
                    }
                }
            }
            return todos;
        }

        /// <summary>
        /// Builds the same tree as BuscarTodos, but only for the checklist rows whose code equals
        /// cod.
        /// </summary>
        public static Checklist BuscarPorCodigo(int cod)
        {
            List<Checklist> todos;
            using (var ctx = new VistoriaProDataContext())
            {
                todos = ctx.Checklist.Where(a => a.CodCheckList == cod).Select(a => new Checklist() { Codigo = a.CodCheckList, Nome = a.Nome, TipoChecklist = a.CodTipoChecklist }).ToList();
            }

            foreach (Checklist check in todos)
            {
                check.GruposTeste = new List<GrupoTeste>();

                List<int> idsGrupo;
                using (var ctx = new VistoriaProDataContext())
                {
                    idsGrupo = ctx.ChecklistGrupoTestes.Where(w => w.CodChecklist == check.Codigo).Select(s => s.CodGrupoTeste).ToList();
                }
                var itemTestes = GrupoItemTeste.BuscarTodos();

                var gruposTestes = itemTestes
                    .Where(t => idsGrupo.Contains(t.CodGrupoTeste))
                    .GroupBy(t => new
                    {
                        t.CodGrupoTeste,
                        t.Grupo,
                        t.Ativo,
                        t.CodSISCSVSerproGrupo,
                        t.NumeroGrupo
                    })
                    .Select(grupoTeste => new
                    {
                        grupoTeste.Key,
                        Itens = grupoTeste.ToList()
                    });

                foreach (var grupo in gruposTestes)
                {
                    var gTeste = new GrupoTeste();
                    check.GruposTeste.Add(gTeste);
                    gTeste.Codigo = grupo.Key.CodGrupoTeste;
                    gTeste.Nome = grupo.Key.Grupo;
                    gTeste.Ativo = grupo.Key.Ativo;
                    gTeste.Numero = grupo.Key.NumeroGrupo;
                    gTeste.CodigoSISCSVSerpro = grupo.Key.CodSISCSVSerproGrupo;
                    gTeste.Itens = new List<ItemTeste>();

                    var itens = grupo.Itens.GroupBy(t => new
                    {
                        t.CodItemTeste,
                        t.ItemTeste,
                        t.NumeroItem,
                        t.CodSISCSVSerproItem,
                        t.ItemNorma
                    })
                    .Select(itemTeste => new
                    {
                        itemTeste.Key,
                        Testes = itemTeste.ToList()
                    });

                    foreach (var item in itens)
                    {
                        var iTeste = new ItemTeste();
                        gTeste.Itens.Add(iTeste);
                        iTeste.Grupo = gTeste;
                        iTeste.Codigo = item.Key.CodItemTeste;
                        iTeste.Nome = item.Key.ItemTeste;
                        iTeste.Numero = item.Key.NumeroItem;
                        iTeste.CodigoSISCSVSerpro = item.Key.CodSISCSVSerproItem;
                        iTeste.ItemNorma = item.Key.ItemNorma;
                        iTeste.Testes = new List<Teste>();
                        foreach (var teste in item.Testes)
                        {
                            var tTeste = new Teste();
                            iTeste.Testes.Add(tTeste);
                            tTeste.Item = iTeste;
                            tTeste.Codigo = teste.CodTeste;
                            tTeste.Descricao = teste.Descricao;
                            tTeste.Defeito = teste.Defeito;
                            tTeste.Numero = teste.NumeroTeste;
                            tTeste.CodigoSISCSVSerpro = teste.CodSISCSVSerproTeste;
                            tTeste.ItemNorma = teste.ItemNormaTeste;
                        }
                    }
                }
            }
            // Returns null when no checklist has the code, and only the first one when several
            // rows match.
            var checklist = todos.FirstOrDefault();
            return checklist;
        }

        /// <summary>
        /// A null array does nothing. Checklists are matched by CodCheckList, groups by
        /// CodGrupoTeste alone, items by item and group code, and tests by test, item and group
        /// code. A group that several checklists share is therefore one row, updated by each of
        /// them. Links between checklists and groups are not written here;
        /// CheckListGrupoTeste.Grava stores them, and the read methods return only linked groups.
        /// Rows absent from the input are left in place.
        /// </summary>
        public static void Grava(Servicos.UGC.Checklist[] checklist)
        {
            if (checklist != null)
            {
                using (var ctx = new VistoriaProDataContext())
                {
                    foreach (Servicos.UGC.Checklist c in checklist)
                    {
                        var check = new Checklist(c);
                        var persisteCheck = ctx.Checklist.FirstOrDefault(x => x.CodCheckList == check.Codigo);
                        if (persisteCheck == null)
                        {
                            persisteCheck = new VistoriaPro.PELSATRA.Negocio.Persistencia.Checklist();
                            ctx.Checklist.InsertOnSubmit(persisteCheck);
                        }
                        check.Persiste(persisteCheck);
                        // Submitting here, before the child loops, stores each parent row before
                        // its children are looked up and written; the same holds at every level
                        // below.
                        ctx.SubmitChanges();

                        foreach (Servicos.UGC.GrupoTeste grupoTeste in c.GruposTeste)
                        {
                            var grupo = new GrupoTeste(grupoTeste);
                            var persisteGrupo = ctx.GrupoTestes.FirstOrDefault(x => x.CodGrupoTeste == grupo.Codigo);
                            if (persisteGrupo == null)
                            {
                                persisteGrupo = new VistoriaPro.PELSATRA.Negocio.Persistencia.GrupoTeste();
                                ctx.GrupoTestes.InsertOnSubmit(persisteGrupo);
                            }
                            grupo.Persiste(persisteGrupo);
                            ctx.SubmitChanges();

                            foreach (Servicos.UGC.ItemTeste itemTeste in grupoTeste.Itens)
                            {
                                var item = new ItemTeste(itemTeste);
                                // The item key pairs the item code with grupo.Codigo, so the same
                                // item code under two groups yields two rows.
                                var persisteItem = ctx.ItemTestes.FirstOrDefault(x => x.CodItemTeste == itemTeste.Codigo && x.CodGrupoTeste == grupo.Codigo);
                                if (persisteItem == null)
                                {
                                    persisteItem = new VistoriaPro.PELSATRA.Negocio.Persistencia.ItemTeste();
                                    ctx.ItemTestes.InsertOnSubmit(persisteItem);
                                }
                                // The group code is passed in so that the item row is tied to the
                                // group being written.
                                item.Persiste(persisteItem, grupo.Codigo);
                                ctx.SubmitChanges();

                                foreach (Servicos.UGC.Teste testeItem in itemTeste.Testes)
                                {
                                    // The test takes both parent codes, which together with its
                                    // own code form the key used in the lookup just below.
                                    var teste = new Teste(testeItem, grupo.Codigo, item.Codigo);
                                    var persisteTeste = ctx.Testes.FirstOrDefault(x => x.CodItemTeste == item.Codigo && x.CodGrupoTeste == grupo.Codigo && x.CodTeste == teste.Codigo);
                                    if (persisteTeste == null)
                                    {
                                        persisteTeste = new VistoriaPro.PELSATRA.Negocio.Persistencia.Teste();
                                        ctx.Testes.InsertOnSubmit(persisteTeste);
                                    }
                                    teste.Persiste(persisteTeste, grupo.Codigo, item.Codigo);
                                    ctx.SubmitChanges();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
