/*
 * Vehicle types synchronized from the UGC service, each linked to a Categoria and a
 * GrupoTipoVeiculo taken from their static caches. Grava upserts the received types by code and
 * clears the local cache. BuscarTodos then loads the table ordered by name on its next call, and
 * Obter picks one type by code from that list. ConverteUGC maps a type back to the service class.
 * Both constructors look up the category and group in those caches, so the caches must hold the
 * referenced codes.
 */
using System.Collections.Generic;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class TipoVeiculo
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public Categoria Categoria { get; set; }

        public GrupoTipoVeiculo Grupo { get; set; }

        public bool PossuiCombustivel { get; set; }

        public bool InspecionaLinhaMecanizada { get; set; }

        public bool InspecionaDesequilibrioSuspensao { get; set; }

        public bool UsaGLP { get; set; }

        public TipoVeiculo()
        {
        }

        /// <summary>
        /// First throws InvalidOperationException when the category or group code is not in its
        /// cache; t.Categoria and t.Grupo must be non-null.
        /// </summary>
        public TipoVeiculo(VistoriaPro.PELSATRA.Servicos.UGC.TipoVeiculo t)
        {
            this.Codigo = t.Codigo;
            this.Nome = t.Nome;
            this.Categoria = Categoria.BuscarTodos().First(c => c.Codigo == t.Categoria.Codigo);
            this.Grupo = GrupoTipoVeiculo.BuscarTodos().First(g => g.Codigo == t.Grupo.Codigo);
            this.PossuiCombustivel = t.PossuiCombustivel;
            this.InspecionaLinhaMecanizada = t.InspecionaLinhaMecanizada;
            this.InspecionaDesequilibrioSuspensao = t.InspecionaDesequilibrioSuspensao;
            this.UsaGLP = t.UsaGLP;
        }

        /// <summary>
        /// Makes the same cache lookups as the service constructor, using the stored foreign-key
        /// codes instead.
        /// </summary>
        private TipoVeiculo(Persistencia.TipoVeiculo t)
        {
            this.Codigo = t.CodTipoVeiculo;
            this.Nome = t.Nome;
            this.Categoria = Categoria.BuscarTodos().First(c => c.Codigo == t.CodCategoria);
            this.Grupo = GrupoTipoVeiculo.BuscarTodos().First(g => g.Codigo == t.CodGrupoTipoVeiculo);
            this.PossuiCombustivel = t.PossuiCombustivel;
            this.InspecionaLinhaMecanizada = t.InspecionaLinhaMecanizada;
            this.InspecionaDesequilibrioSuspensao = t.InspecionaDesequilibrioSuspensao;
            this.UsaGLP = t.UsaGLP;
        }

        /// <summary>
        /// Category and group are written as their codes, so both must be set.
        /// </summary>
        private void Persiste(Persistencia.TipoVeiculo t)
        {
            t.CodTipoVeiculo = this.Codigo;
            t.CodCategoria = this.Categoria.Codigo;
            t.CodGrupoTipoVeiculo = this.Grupo.Codigo;
            t.Nome = this.Nome;
            t.PossuiCombustivel = this.PossuiCombustivel;
            t.InspecionaLinhaMecanizada = this.InspecionaLinhaMecanizada;
            t.InspecionaDesequilibrioSuspensao = this.InspecionaDesequilibrioSuspensao;
            t.UsaGLP = this.UsaGLP;
        }

        /// <summary>
        /// Only the code, category, name and UsaGLP are carried over; Descricao repeats Nome, while
        /// the group and the inspection flags are left out.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.TipoVeiculo ConverteUGC()
        {
            return new VistoriaPro.PELSATRA.Servicos.UGC.TipoVeiculo
            {
                Codigo = this.Codigo,
                Categoria = new VistoriaPro.PELSATRA.Servicos.UGC.Categoria()
                 {
                     Codigo = this.Categoria.Codigo,
                     Nome = this.Categoria.Nome
                 },
                Nome = this.Nome,
                Descricao = this.Nome,
                UsaGLP = this.UsaGLP
            };
        }

        public override string ToString()
        {
            return this.Nome;
        }

        /// <summary>
        /// Throws InvalidOperationException when no cached type has the code; the first call also
        /// triggers the load.
        /// </summary>
        public static TipoVeiculo Obter(int codTipoVeiculo)
        {
            return BuscarTodos().First(x => x.Codigo == codTipoVeiculo);
        }

        /// <summary>
        /// Lazily loads the list ordered by name; the cache is assigned only after the query
        /// completes, so a failed load leaves it unset and the next call tries again.
        /// </summary>
        public static List<TipoVeiculo> BuscarTodos()
        {
            if (_todos == null)
            {
                var todos = new List<Negocio.TipoVeiculo>();

                using (Persistencia.VistoriaProDataContext context = new Persistencia.VistoriaProDataContext())
                {
                    var tipos = from t in context.TipoVeiculos orderby t.Nome select t;

                    todos.AddRange(from item in tipos select new Negocio.TipoVeiculo(item));
                }

                _todos = todos;
            }

            return _todos;
        }

        /// <summary>
        /// Upsert only: nothing is deleted, and the cache is reset afterwards, so the next
        /// BuscarTodos call reloads it and sees new types.
        /// </summary>
        public static void Grava(VistoriaPro.PELSATRA.Servicos.UGC.TipoVeiculo[] tipos)
        {
            if (tipos != null)
            {
                using (Persistencia.VistoriaProDataContext context = new Persistencia.VistoriaProDataContext())
                {
                    foreach (VistoriaPro.PELSATRA.Servicos.UGC.TipoVeiculo t in tipos)
                    {
                        // Building the business object resolves category and group first, so an
                        // unknown code throws before SubmitChanges and nothing from the batch is
                        // saved.
                        var tipo = new Negocio.TipoVeiculo(t);

                        var p = (from x in context.TipoVeiculos
                                 where x.CodTipoVeiculo == tipo.Codigo
                                 select x).FirstOrDefault();

                        if (p == null)
                        {
                            p = new Persistencia.TipoVeiculo();
                            context.TipoVeiculos.InsertOnSubmit(p);
                        }

                        tipo.Persiste(p);
                    }

                    context.SubmitChanges();
                    _todos = null;
                }
            }
        }

        /// <summary>
        /// Shared by BuscarTodos and Grava; null means the list has not been loaded since start or
        /// since the last Grava.
        /// </summary>
        private static List<Negocio.TipoVeiculo> _todos = null;
    }
}
