/*
 * Represents test groups and builds the group, item and test tree that other code reads, caching
 * it in a static list. BuscarTodos derives that tree from the flat rows of
 * GrupoItemTeste.BuscarTodos, grouping first by group fields and then by item fields, and turns
 * each row into one Teste. Grava writes groups, items and tests received from Servicos.UGC to the
 * database, parent before child, then clears this cache and the GrupoItemTeste one so the next
 * read rebuilds from fresh rows.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class GrupoTeste
    {
        private static List<GrupoTeste> _todos;
        #region Propriedades

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public bool Ativo { get; set; }

        public List<ItemTeste> Itens { get; set; }

        public int Numero { get; set; }

        public int? CodigoSISCSVSerpro { get; set; }

        #endregion

        /// <summary>
        /// Builds a group from service data for Grava; Ativo is always true for groups built this
        /// way, and Itens is left null.
        /// </summary>
        public GrupoTeste(Servicos.UGC.GrupoTeste c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
            Ativo = true;

            Numero = c.Numero;
            CodigoSISCSVSerpro = c.CodigoSISCSVSerpro;
        }

        public GrupoTeste()
        { }

        #region DAO methods

        /// <summary>
        /// Copies the fields onto a tracked row or a new one, including the key; items and tests
        /// are persisted separately by Grava.
        /// </summary>
        public void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.GrupoTeste c)
        {
            c.CodGrupoTeste = Codigo;
            c.Nome = Nome;
            c.Ativo = Ativo;

            c.Numero = Numero;
            c.CodSISCSVSerpro = CodigoSISCSVSerpro;
        }

        #endregion

        public override string ToString()
        {
            return Nome;
        }

        #region Buscas

        /// <summary>
        /// Built from the flat GrupoItemTeste rows and cached; later calls return the same list
        /// until Grava resets both.
        /// </summary>
        public static List<GrupoTeste> BuscarTodos()
        {
            // EscopoAcreditacao resolves its groups by Codigo against this same shared list.
            if (_todos != null)
                return _todos;

            var lista = new List<GrupoTeste>();

            var listaTodosComItens = GrupoItemTeste.BuscarTodos();
            // Rows with the same group code but any differing value among the five key fields fall
            // into separate groups, so one code can yield two GrupoTeste objects; the item key
            // below behaves the same way.
            var grupos = listaTodosComItens.GroupBy(t =>
                new { t.CodGrupoTeste, t.Grupo, t.Ativo, t.CodSISCSVSerproGrupo, t.NumeroGrupo })
            .Select(grupoTeste => new { grupoTeste.Key, Itens = grupoTeste.ToList() })
            .ToList();

            foreach (var g in grupos)
            {
                var grupo = new GrupoTeste();
                lista.Add(grupo);

                grupo.Codigo = g.Key.CodGrupoTeste;
                grupo.Nome = g.Key.Grupo;
                grupo.Ativo = g.Key.Ativo;
                grupo.Numero = g.Key.NumeroGrupo;
                grupo.CodigoSISCSVSerpro = g.Key.CodSISCSVSerproGrupo;

                grupo.Itens = new List<ItemTeste>();

                var itensCriados = g.Itens
                    .GroupBy(t => new { t.CodItemTeste, t.ItemTeste, t.NumeroItem, t.ItemNorma, t.CodSISCSVSerproItem })
                    .Select(itemTeste => new { itemTeste.Key, Testes = itemTeste.ToList() })
                    .ToList();

                foreach (var it in itensCriados)
                {
                    var item = new ItemTeste();
                    grupo.Itens.Add(item);
                    // This back-reference lets code that holds only an item reach its group, and
                    // tests get the same kind of link to their item below.
                    item.Grupo = grupo;

                    item.Codigo = it.Key.CodItemTeste;
                    item.Nome = it.Key.ItemTeste;
                    item.Numero = it.Key.NumeroItem;
                    item.ItemNorma = it.Key.ItemNorma;
                    item.CodigoSISCSVSerpro = it.Key.CodSISCSVSerproItem;

                    item.Testes = new List<Teste>();
                    // Each flat row under an item becomes one Teste carrying that row's test
                    // fields.
                    foreach (GrupoItemTeste d in it.Testes)
                    {
                        var teste = new Teste();
                        item.Testes.Add(teste);
                        teste.Item = item;

                        teste.Codigo = d.CodTeste;
                        teste.Descricao = d.Descricao;
                        teste.Defeito = d.Defeito;
                        teste.Numero = d.NumeroTeste;
                        teste.Gravidade = d.Gravidade;
                        teste.CodigoSISCSVSerpro = d.CodSISCSVSerproTeste;
                        teste.ItemNorma = d.ItemNormaTeste;
                    }
                }

            }
            _todos = lista;
            return _todos;
        }

        #endregion

        #region Atualizações

        /// <summary>
        /// Upserts each group, then its items keyed by item and group code, then each item's tests
        /// keyed by group, item and test code. Nothing that is missing from the input is deleted.
        /// Null input returns at once and leaves both caches untouched.
        /// </summary>
        public static void Grava(Servicos.UGC.GrupoTeste[] grupos)
        {
            if (grupos == null)
                return;

            using (VistoriaProDataContext c = new VistoriaProDataContext())
            {
                foreach (Servicos.UGC.GrupoTeste item in grupos)
                {
                    GrupoTeste grupo = new GrupoTeste(item);
                    Persistencia.GrupoTeste From = c.GrupoTestes.FirstOrDefault(x => x.CodGrupoTeste == grupo.Codigo);
                    if (From == null)
                    {
                        From = new Persistencia.GrupoTeste();
                        c.GrupoTestes.InsertOnSubmit(From);
                    }
                    grupo.Persiste(From);
                    // Each level is submitted before its children are looked up and written, and
                    // every submit stands on its own, so a failure part way through leaves the
                    // earlier rows saved.
                    c.SubmitChanges();

                    foreach (Servicos.UGC.ItemTeste i in item.Itens)
                    {
                        ItemTeste itemTeste = new ItemTeste(i);
                        var itemFrom = c.ItemTestes.FirstOrDefault(x => x.CodItemTeste == i.Codigo && x.CodGrupoTeste == grupo.Codigo);
                        if (itemFrom == null)
                        {
                            itemFrom = new VistoriaPro.PELSATRA.Negocio.Persistencia.ItemTeste();
                            c.ItemTestes.InsertOnSubmit(itemFrom);
                        }
                        itemTeste.Persiste(itemFrom, grupo.Codigo);
                        c.SubmitChanges();

                        foreach (Servicos.UGC.Teste teste in i.Testes)
                        {
                            Teste testeItem = new Teste(teste, grupo.Codigo, itemTeste.Codigo);
                            var testeFrom = c.Testes.FirstOrDefault(x => x.CodItemTeste == itemTeste.Codigo && x.CodGrupoTeste == grupo.Codigo && x.CodTeste == testeItem.Codigo);
                            if (testeFrom == null)
                            {
                                testeFrom = new VistoriaPro.PELSATRA.Negocio.Persistencia.Teste();
                                c.Testes.InsertOnSubmit(testeFrom);
                            }
                            testeItem.Persiste(testeFrom, grupo.Codigo, itemTeste.Codigo);
                            c.SubmitChanges();
                        }
                    }
                }
            }
            // GrupoItemTeste._todos is cleared too, because BuscarTodos rebuilds the tree from
            // GrupoItemTeste.BuscarTodos and not from the database directly.
            _todos = null;
            GrupoItemTeste._todos = null;
        }

        #endregion

    }
}
