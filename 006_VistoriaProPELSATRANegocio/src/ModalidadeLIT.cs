/*
 * Loads fleet modalities into a static cache, each with its report layout settings, categories and
 * checklist test groups, and replaces the stored modalities with the set received from the UGC
 * service. One private constructor maps a service record and the other maps a database row; both
 * take their test groups from the Checklist cache. Grava deletes every stored modality, writes
 * each received one with its categories, and then reloads the cache, so BuscarTodos afterwards
 * returns the saved set. Properties with private setters are fixed once the object is built, while
 * the display flags, validity days and checklist code stay writable.
 */
using System.Collections.Generic;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class ModalidadeLIT
    {
        /// <summary>
        /// Static cache shared by all callers; it is filled on the first BuscarTodos and rebuilt
        /// after each Grava.
        /// </summary>
        private static List<ModalidadeLIT> _todos = null;

        public int Codigo { get; private set; }
        public string Nome { get; private set; }
        public int PrazoValidade { get; private set; }
        public int QuantidadeFotos { get; private set; }

        public string TituloLaudo { get; private set; }
        public string TituloAprovado { get; private set; }
        public string TituloReprovado { get; private set; }
        public string CorFonteTitulo { get; private set; }
        public string CorFonteTituloSecao { get; private set; }
        public string CorFundoTituloSecao { get; private set; }
        public string ReferenciaModelo { get; private set; }
        public string FraseRecebimento { get; private set; }
        public string FraseResponsabilidade { get; private set; }

        public List<CategoriaLIT> Categorias { get; private set; }
        public List<GrupoTeste> Grupos { get; private set; }

        public bool MostrarDecalqueChassi { get; set; }
        public bool MostrarPrazosValidadeSTTGuarulhos { get; set; }
        public int DiasValidadeSTTGuarulhos { get; set; }
        public int DiasValidadeOrgaosGuarulhos { get; set; }
        public bool ExibirSimboloAcreditacao { get; set; }

        public int? ChecklistLIT { get; set; }

        private ModalidadeLIT(Servicos.UGC.EmpresaModalidadeLIT m)
        {
            // A checklist code that is not found in the Checklist cache counts as no checklist,
            // which leaves Grupos empty and ChecklistLIT null.
            Checklist checklist = m.CheckList != null ? Checklist.BuscarTodos().FirstOrDefault(x => x.Codigo == m.CheckList.Codigo) : null;
            this.Codigo = m.Modalidade.Codigo;
            this.Nome = m.Modalidade.Nome;
            this.PrazoValidade = m.PrazoValidade;
            this.QuantidadeFotos = m.QuantidadeFotos;
            // When a checklist is found, Grupos refers to that checklist's own GruposTeste list
            // rather than a copy, so a change made through either one shows in both.
            this.Grupos = checklist != null ? checklist.GruposTeste : new List<GrupoTeste>();

            this.TituloLaudo = m.TituloLaudo;
            this.TituloAprovado = m.TituloAprovado;
            this.TituloReprovado = m.TituloReprovado;
            this.CorFonteTitulo = m.CorFonteTitulo;
            this.CorFonteTituloSecao = m.CorFonteTituloSecao;
            this.CorFundoTituloSecao = m.CorFundoTituloSecao;
            this.ReferenciaModelo = m.ReferenciaModelo;
            this.FraseRecebimento = m.FraseRecebimento;
            this.FraseResponsabilidade = m.FraseResponsabilidade;

            this.Categorias = m.Modalidade.Categorias.Select(x => new CategoriaLIT(x)).ToList();

            this.MostrarDecalqueChassi = m.MostrarDecalqueChassi;
            this.MostrarPrazosValidadeSTTGuarulhos = m.MostrarPrazosValidadeSTTGuarulhos;
            this.DiasValidadeSTTGuarulhos = m.DiasValidadeSTTGuarulhos;
            this.DiasValidadeOrgaosGuarulhos = m.DiasValidadeOrgaosGuarulhos;
            this.ExibirSimboloAcreditacao = m.ExibirSimboloAcreditacao;
            // ChecklistLIT is set only when the checklist was found, so Grava stores null rather
            // than a code that the Checklist cache does not hold.
            this.ChecklistLIT = checklist != null ? m.CheckList.Codigo : (int?)null;
        }

        private ModalidadeLIT(Persistencia.ModalidadeFrota m)
        {
            Checklist checklist = m.Checklist != null ? Checklist.BuscarTodos().FirstOrDefault(x => x.Codigo == m.Checklist.CodCheckList) : null;
            this.Codigo = m.CodModalidadeFrota;
            this.Nome = m.Nome;
            this.PrazoValidade = m.PrazoValidade;
            this.QuantidadeFotos = m.QuantidadeFotos;
            // Categories start empty and are filled from the row's related CategoriaFrotas below.
            this.Categorias = new List<CategoriaLIT>();
            this.Grupos = checklist != null ? checklist.GruposTeste : new List<GrupoTeste>();

            this.TituloLaudo = m.TituloLaudo;
            this.TituloAprovado = m.TituloAprovado;
            this.TituloReprovado = m.TituloReprovado;
            this.CorFonteTitulo = m.CorFonteTitulo;
            this.CorFonteTituloSecao = m.CorFonteTituloSecao;
            this.CorFundoTituloSecao = m.CorFundoTituloSecao;
            this.ReferenciaModelo = m.ReferenciaModelo;
            this.FraseRecebimento = m.FraseRecebimento;
            this.FraseResponsabilidade = m.FraseResponsabilidade;

            this.MostrarDecalqueChassi = m.MostrarDecalqueChassi;
            this.MostrarPrazosValidadeSTTGuarulhos = m.MostrarPrazosValidadeSTTGuarulhos;
            this.DiasValidadeSTTGuarulhos = m.DiasValidadeSTTGuarulhos;
            this.DiasValidadeOrgaosGuarulhos = m.DiasValidadeOrgaosGuarulhos;
            this.ExibirSimboloAcreditacao = m.ExibirSimboloAcreditacao;
            // Unlike the service constructor, this one keeps the stored checklist code even when
            // no matching checklist was found; in that case Grupos is empty but ChecklistLIT is
            // not null.
            this.ChecklistLIT = m.CodCheckList;

            foreach (var item in m.CategoriaFrotas)
            {
                this.Categorias.Add(new CategoriaLIT(item));
            }
        }

        private void Persiste(Persistencia.ModalidadeFrota m)
        {
            // Persiste copies only the modality's own fields; Grava writes the categories
            // separately.
            m.CodModalidadeFrota = this.Codigo;
            m.Nome = this.Nome;
            m.PrazoValidade = this.PrazoValidade;
            m.QuantidadeFotos = this.QuantidadeFotos;

            m.TituloLaudo = this.TituloLaudo;
            m.TituloAprovado = this.TituloAprovado;
            m.TituloReprovado = this.TituloReprovado;
            m.CorFonteTitulo = this.CorFonteTitulo;
            m.CorFonteTituloSecao = this.CorFonteTituloSecao;
            m.CorFundoTituloSecao = this.CorFundoTituloSecao;
            m.ReferenciaModelo = this.ReferenciaModelo;
            m.FraseRecebimento = this.FraseRecebimento;
            m.FraseResponsabilidade = this.FraseResponsabilidade;

            m.MostrarDecalqueChassi = this.MostrarDecalqueChassi;
            m.MostrarPrazosValidadeSTTGuarulhos = this.MostrarPrazosValidadeSTTGuarulhos;
            m.DiasValidadeSTTGuarulhos = this.DiasValidadeSTTGuarulhos;
            m.DiasValidadeOrgaosGuarulhos = this.DiasValidadeOrgaosGuarulhos;
            m.ExibirSimboloAcreditacao = this.ExibirSimboloAcreditacao;
            m.CodCheckList = this.ChecklistLIT;
        }

        public override string ToString()
        {
            return Nome;
        }

        public static List<ModalidadeLIT> BuscarTodos()
        {
            if (_todos == null)
            {
                // The cache is built on first use only, and later calls return the same list
                // object.
                BuscarTodosInterno();
            }
            return _todos;
        }

        private static void BuscarTodosInterno()
        {
            var lista = new List<ModalidadeLIT>();

            using (var contexto = new Persistencia.VistoriaProDataContext())
            {
                // Rows are ordered by name, not by code, and the cache keeps that order.
                lista.AddRange(from m in contexto.ModalidadeFrotas
                               orderby m.Nome
                               select new ModalidadeLIT(m));
            }

            // The new list is assigned only after the query has finished, so a failed load leaves
            // the previous cache in place.
            _todos = lista;
        }

        internal static void Grava(Servicos.UGC.EmpresaModalidadeLIT[] modalidades)
        {
            // A null array changes nothing, but an empty array still deletes every stored modality
            // before the cache is reloaded.
            if (modalidades != null)
            {
                using (var contexto = new Persistencia.VistoriaProDataContext())
                {
                    // Deleting and submitting first means the array passed in replaces the stored
                    // set entirely: any modality missing from the array is gone after this call.
                    contexto.ModalidadeFrotas.DeleteAllOnSubmit(contexto.ModalidadeFrotas);
                    contexto.SubmitChanges();

                    foreach (var item in modalidades)
                    {
                        var modalidade = new ModalidadeLIT(item);
                        // Because the table was just emptied, this lookup finds a row only when an
                        // earlier item in the same array had the same code. For example, two items
                        // with code 5 produce one row holding the second item's values, since each
                        // item is submitted before the next.
                        var m = contexto.ModalidadeFrotas.FirstOrDefault(x => x.CodModalidadeFrota == modalidade.Codigo);
                        if (m == null)
                        {
                            // A new row gets an empty CategoriaFrotas set, so the category lookup
                            // below has a collection to search.
                            m = new Persistencia.ModalidadeFrota() { CategoriaFrotas = new System.Data.Linq.EntitySet<Persistencia.CategoriaFrota>() };
                            contexto.ModalidadeFrotas.InsertOnSubmit(m);
                        }

                        modalidade.Persiste(m);

                        foreach (var categoria in item.Modalidade.Categorias)
                        {
                            // Categories are matched on both the category code and the modality
                            // code; for a newly created row the set is empty, so each category is
                            // inserted as a new row.
                            var c = m.CategoriaFrotas.FirstOrDefault(x => x.CodCategoria == categoria.Codigo && x.CodModalidadeFrota == item.Modalidade.Codigo);
                            if (c == null)
                            {
                                c = new Persistencia.CategoriaFrota();
                                contexto.CategoriaFrotas.InsertOnSubmit(c);
                            }

                            // The category is mapped together with its modality code before it
                            // fills the row.
                            new CategoriaLIT(categoria, item.Modalidade.Codigo).Persiste(c);
                        }
                        // Each modality is submitted on its own, so if a later item fails, the
                        // earlier items stay saved even though all the old rows were already
                        // deleted.
                        contexto.SubmitChanges();
                    }
                }

                // The cache is rebuilt from the database at once rather than cleared; if an
                // exception occurred above, this line is not reached and the old cache remains.
                BuscarTodosInterno();
            }
        }
    }
}
