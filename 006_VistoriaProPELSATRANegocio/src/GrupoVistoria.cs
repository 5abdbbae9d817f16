/*
 * Loads inspection groups with their items, each item's conditions and its vehicle-type groups
 * into a static list, filters that list per vehicle type, and writes service data back. Building
 * each group builds its ItemVistoria objects, which look up GrupoTipoVeiculo.BuscarTodos, so
 * loading groups also fills that cache and throws if a link names a code missing from it.
 * BuscarTodosTipoVeiculo returns new group objects built from the cached ones. Grava upserts in
 * the order group, item, conditions, vehicle-type links, then clears the list.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class GrupoVistoria
    {
        #region Fields (1) 

        private static List<GrupoVistoria> _gtv;

        #endregion Fields 

        #region Constructors (2) 

        public GrupoVistoria()
        {
        }

        private GrupoVistoria(Persistencia.GrupoVistoria c)
        {
            Codigo = c.CodGrupoVistoria;
            Descricao = c.Descricao;
            Ativo = c.Ativo;

            // Only this constructor fills Itens; the service constructor leaves it null.
            Itens = new List<ItemVistoria>();
            foreach (Persistencia.ItemVistoria i in c.ItemVistorias)
            {
                Itens.Add(new ItemVistoria(i));
            }
        }

        /// <summary>
        /// Used by Grava only to copy the group columns, so Itens stays null here.
        /// </summary>
        public GrupoVistoria(Servicos.UGC.GrupoVistoria c)
        {
            Codigo = c.Codigo;
            Descricao = c.Descricao;
            Ativo = c.Ativo;
        }

        #endregion Constructors 

        #region Properties (4) 

        public bool Ativo { get; set; }

        public int Codigo { get; set; }

        public int CodigoExibicao
        {
            get { return this.Codigo; }
        }

        public string Descricao { get; set; }

        public List<ItemVistoria> Itens { get; set; }

        #endregion Properties 

        #region Methods (6) 

        //Public Methods (4) 

        public override string ToString()
        {
            return Descricao;
        }

        public static List<GrupoVistoria> BuscarTodos()
        {
            if (_gtv == null)
            {
                var gtv = new List<GrupoVistoria>();
                using (VistoriaProDataContext context = new VistoriaProDataContext())
                {
                    // The Select runs the row constructor, which reads ItemVistorias and their
                    // children, while AddRange enumerates inside the using block with the context
                    // still open.
                    gtv.AddRange(context.GrupoVistorias
                        .OrderBy(c => c.CodGrupoVistoria)
                        .Select(item => new GrupoVistoria(item)));
                }
                // The cached list and its groups are shared by every caller.
                _gtv = gtv;
            }
            return _gtv;
        }

        public static List<GrupoVistoria> BuscarTodosTipoVeiculo(TipoVeiculo tipo)
        {
            // Contains uses reference equality because GrupoTipoVeiculo does not override Equals,
            // so tipo.Grupo must be the same instance the items got from
            // GrupoTipoVeiculo.BuscarTodos. For an active group with active item A linked to that
            // instance and inactive item B, the result is a new group holding only A. An inactive
            // group, or one with no matching active items, is dropped. The group objects are new,
            // but the items are the cached ones.
            return BuscarTodos().Select(grupo => new {grupo, retItens = grupo.Itens.Where(item => item.Ativo && item.GruposTipoVeiculo.Contains(tipo.Grupo)).ToList()}).Where(a => a.grupo.Ativo && a.retItens.Count > 0).Select(a => new GrupoVistoria() 
            {
                Itens = a.retItens,
                Ativo = a.grupo.Ativo,
                Codigo = a.grupo.Codigo,
                Descricao = a.grupo.Descricao
            }).ToList();
        }

        /// <summary>
        /// Syncs groups, items, conditions and item-to-vehicle-type links in one SubmitChanges, so
        /// a failure anywhere saves nothing. Nothing is deleted: rows and links missing from the
        /// service stay, and the cache is reset so the next BuscarTodos call reloads it.
        /// </summary>
        public static void Grava(Servicos.UGC.GrupoVistoria[] grupos)
        {
            if (grupos != null)
            {
                using (VistoriaProDataContext context = new VistoriaProDataContext())
                {
                    foreach (Servicos.UGC.GrupoVistoria ws in grupos)
                    {
                        // The group's Codigo is the key used for its items, conditions and links
                        // below.
                        GrupoVistoria grupo = new GrupoVistoria(ws);
                        //Verifica se o grupo já existe na lista. Se não, add novo
                        Persistencia.GrupoVistoria existeGrupo = context.GrupoVistorias.FirstOrDefault(x
                            => x.CodGrupoVistoria == grupo.Codigo);
                        if (existeGrupo == null)
                        {
                            existeGrupo = new Persistencia.GrupoVistoria();
                            context.GrupoVistorias.InsertOnSubmit(existeGrupo);
                        }
                        grupo.Persiste(existeGrupo);

                        foreach (Servicos.UGC.ItemVistoria wsItem in ws.Itens)
                        {
                            ItemVistoria item = new ItemVistoria(wsItem);
                            //Verifica se o item já existe na lista. Se não, add novo
                            Persistencia.ItemVistoria existeItem = context.ItemVistorias.FirstOrDefault(x
                                => x.CodItemVistoria == wsItem.Codigo
                                && x.CodGrupoVistoria == grupo.Codigo);
                            // Items are keyed by item code and group code together, so the same
                            // item code under two groups is two rows.
                            if (existeItem == null)
                            {
                                existeItem = new Persistencia.ItemVistoria();
                                context.ItemVistorias.InsertOnSubmit(existeItem);
                            }
                            item.Persiste(existeItem, grupo.Codigo);

                            foreach (Servicos.UGC.CondicaoVistoria wsCondicao in wsItem.Condicoes)
                            {
                                // Conditions are keyed by group, item and condition code.
                                CondicaoVistoria condicao = new CondicaoVistoria(wsCondicao, grupo.Codigo, item.Codigo);
                                Persistencia.CondicaoVistoria existeCondicao = context.CondicaoVistorias.FirstOrDefault(x
                                    => x.CodItemVistoria == item.Codigo
                                    && x.CodGrupoVistoria == grupo.Codigo
                                    && x.CodCondicaoVistoria == condicao.Codigo);
                                if (existeCondicao == null)
                                {
                                    existeCondicao = new Persistencia.CondicaoVistoria();
                                    context.CondicaoVistorias.InsertOnSubmit(existeCondicao);
                                }
                                condicao.Persiste(existeCondicao, grupo.Codigo, item.Codigo);
                            }

                            //Preenchendo a tabela de relacionamento entre grupo tipo veiculo e itens
                            if (wsItem.GruposTipoVeiculo != null)
                            {
                                foreach (Servicos.UGC.GrupoTipoVeiculo wsGrupoTipoVeiculo in wsItem.GruposTipoVeiculo)
                                {
                                    // The link row has only key columns, so an existing link needs
                                    // no update and only a missing one is inserted.
                                    ItemVistoriaGrupoTipoVeiculo existeItemVistoriaGrupoTipoVeiculo = context.ItemVistoriaGrupoTipoVeiculos.FirstOrDefault(x => x.CodItemVistoria == wsItem.Codigo
                                                                 && x.CodGrupoVistoria == grupo.Codigo
                                                                 && x.CodGrupoTipoVeiculo == wsGrupoTipoVeiculo.Codigo);

                                    if (existeItemVistoriaGrupoTipoVeiculo == null)
                                    {
                                        var itemVistoriaGrupoTipoVeiculo = new ItemVistoriaGrupoTipoVeiculo()
                                        {
                                            CodGrupoVistoria = grupo.Codigo,
                                            CodItemVistoria = wsItem.Codigo,
                                            CodGrupoTipoVeiculo = wsGrupoTipoVeiculo.Codigo
                                        };

                                        context.ItemVistoriaGrupoTipoVeiculos.InsertOnSubmit(itemVistoriaGrupoTipoVeiculo);
                                    }
                                }
                            }
                        }
                    }
                    // The lookups above query the database, so rows queued earlier in this call
                    // are not what they find.
                    context.SubmitChanges();
                    // The reset comes after SubmitChanges, so if the submit throws, the old cache
                    // stays in place.
                    _gtv = null;
                }
            }
        }

        //Private Methods (1) 

        private void Persiste(Persistencia.GrupoVistoria c)
        {
            // Codigo is written into the key column as well, which leaves an existing row's key
            // unchanged because it was found by that same value.
            c.CodGrupoVistoria = Codigo;
            c.Descricao = Descricao;
            c.Ativo = Ativo;
        }

        #endregion Methods 
    }
}
