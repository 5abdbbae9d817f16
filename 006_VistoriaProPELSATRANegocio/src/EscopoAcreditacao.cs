/*
 * Keeps accreditation scopes in a static in-memory list loaded from the database through LINQ to
 * SQL, and writes scopes received as Servicos.UGC objects back to it. BuscarTodos fills the list
 * lazily through BuscarTodosInterno, and BuscarTodosCI filters that same list, while
 * BuscaPorCodigo queries the database every time and bypasses it. Building a scope from a database
 * row resolves its test groups through GrupoTeste.BuscarTodos, so loading scopes also loads the
 * test group cache. Grava upserts scopes and their link rows, then clears the list so the next
 * read reloads it; AtualizaEscoposAtivos rewrites only the Ativo flags and reloads the list at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Instances come either from a service object, for writing, or from a database row, for
    /// reading; only the row-based path fills Descricao and GruposTeste, which stay null otherwise.
    /// </summary>
    public class EscopoAcreditacao
    {
        #region Propriedades

        /// <summary>
        /// Filled once on first use and shared by all callers; AtualizaEscoposAtivos reloads it,
        /// and Grava resets it so the next call reloads.
        /// </summary>
        private static List<EscopoAcreditacao> _todos;

        public int Codigo { get; set; }
        public string DocumentoLegal { get; set; }
        public string RegulamentoTecnico { get; set; }
        public VistoriaPro.PELSATRA.Negocio.Enums.Certificado Certificado { get; set; }
        public bool Ativo { get; set; }

        public string Descricao { get; set; }
        public List<GrupoTeste> GruposTeste { get; set; }

        #endregion

        #region Instanciação

        /// <summary>
        /// Used only by Grava. The service value of Certificado is one lower than the enum's
        /// numeric value, so a service value of 0 becomes (Certificado)1 here and is stored as 1 by
        /// Persiste.
        /// </summary>
        private EscopoAcreditacao(Servicos.UGC.EscopoAcreditacao e)
        {
            Codigo = e.Codigo;
            DocumentoLegal = e.DocumentoLegal;
            RegulamentoTecnico = e.RegulamentoTecnico;
            Certificado = (Enums.Certificado)(e.Certificado + 1);
            Ativo = e.Ativo;
        }

        /// <summary>
        /// Every link row must name a group code that is present in GrupoTeste.BuscarTodos, because
        /// First throws InvalidOperationException when no group matches.
        /// </summary>
        private EscopoAcreditacao(Persistencia.EscopoAcreditacao e)
        {
            Codigo = e.CodEscopoAcreditacao;
            DocumentoLegal = e.DocumentoLegal;
            RegulamentoTecnico = e.RegulamentoTecnico;
            Certificado = (Enums.Certificado)e.CodCertificado;
            Ativo = e.Ativo;
            Descricao = e.Descricao;

            GruposTeste = new List<GrupoTeste>();
            foreach (var grupo in e.EscopoAcreditacaoGrupoTestes)
                GruposTeste.Add(GrupoTeste.BuscarTodos().First(x => x.Codigo == grupo.CodGrupoTeste));
        }

        public EscopoAcreditacao()
        {
        }

        #endregion

        #region Persistencia

        /// <summary>
        /// Copies the scalar fields onto either a row already tracked by the context or a newly
        /// inserted one, including the key taken from Codigo; link rows are written separately by
        /// Grava.
        /// </summary>
        private void Persiste(Persistencia.EscopoAcreditacao e)
        {
            e.CodEscopoAcreditacao = Codigo;
            e.DocumentoLegal = DocumentoLegal;
            e.RegulamentoTecnico = RegulamentoTecnico;
            e.CodCertificado = (int)Certificado;
            e.Ativo = Ativo;
            e.Descricao = Descricao;
        }

        #endregion

        public override string ToString()
        {
            return string.Format("{0} {1}", DocumentoLegal, RegulamentoTecnico);
        }

        /// <summary>
        /// Display form with a dash between the parts, e.g. "A - B", where ToString gives "A B".
        /// </summary>
        public string Nome { get { return string.Format("{0} - {1}", DocumentoLegal, RegulamentoTecnico); } }

        #region Buscas

        /// <summary>
        /// Returns the cached list itself rather than a copy, so any change a caller makes to it is
        /// seen by every later caller until the cache is reset.
        /// </summary>
        public static List<EscopoAcreditacao> BuscarTodos()
        {
            if (_todos == null)
                BuscarTodosInterno();
            return _todos;
        }

        /// <summary>
        /// Returns an empty list when no row has the code, and never reads or fills the cache.
        /// </summary>
        public static IEnumerable<EscopoAcreditacao> BuscaPorCodigo(int cod)
        {
            List<EscopoAcreditacao> list = new List<EscopoAcreditacao>();

            using (Persistencia.VistoriaProDataContext c = new Persistencia.VistoriaProDataContext())
            {
                // Eager loading brings in the three link collections with each scope, so the
                // constructor's walk over EscopoAcreditacaoGrupoTestes needs no separate query per
                // row.
                System.Data.Linq.DataLoadOptions dlo = new System.Data.Linq.DataLoadOptions();
                dlo.LoadWith<Persistencia.EscopoAcreditacao>(x => x.EscopoAcreditacaoEspecies);
                dlo.LoadWith<Persistencia.EscopoAcreditacao>(x => x.EscopoAcreditacaoTipoVeiculos);
                dlo.LoadWith<Persistencia.EscopoAcreditacao>(x => x.EscopoAcreditacaoGrupoTestes);
                c.LoadOptions = dlo;

                var consulta = c.EscopoAcreditacaos.Where(e => e.CodEscopoAcreditacao == cod)
                    .OrderBy(e => e.DocumentoLegal);

                // AddRange runs the deferred query here, while the context is still open;
                // enumerating it after the using block would fail because the context would
                // already be disposed.
                list.AddRange(from escopo in consulta
                              select new EscopoAcreditacao(escopo));
            }
            return list;
        }

        /// <summary>
        /// Reads every scope, active or not, ordered by DocumentoLegal, and assigns the cache only
        /// after the whole list is built.
        /// </summary>
        private static void BuscarTodosInterno()
        {
            List<EscopoAcreditacao> list = new List<EscopoAcreditacao>();
            using (Persistencia.VistoriaProDataContext c = new Persistencia.VistoriaProDataContext())
            {
                System.Data.Linq.DataLoadOptions dlo = new System.Data.Linq.DataLoadOptions();
                dlo.LoadWith<Persistencia.EscopoAcreditacao>(x => x.EscopoAcreditacaoEspecies);
                dlo.LoadWith<Persistencia.EscopoAcreditacao>(x => x.EscopoAcreditacaoTipoVeiculos);
                dlo.LoadWith<Persistencia.EscopoAcreditacao>(x => x.EscopoAcreditacaoGrupoTestes);
                c.LoadOptions = dlo;

                var consulta = c.EscopoAcreditacaos
                    .OrderBy(e => e.DocumentoLegal);

                list.AddRange(from escopo in consulta
                              select new EscopoAcreditacao(escopo));
            }
            _todos = list;
        }

        /// <summary>
        /// Filters the cache and returns a new list on each call; when somenteAtivos is false,
        /// inactive CI scopes are included as well.
        /// </summary>
        public static List<EscopoAcreditacao> BuscarTodosCI(bool somenteAtivos)
        {
            var lista = BuscarTodos().Where(e => e.Certificado == Enums.Certificado.CI);
            if (somenteAtivos)
                lista = lista.Where(e => e.Ativo);

            return lista.ToList();
        }

        #endregion

        #region Atualizações

        /// <summary>
        /// Upserts each incoming scope by Codigo, then inserts the species, vehicle type and test
        /// group links that are not yet stored. Stored links that are missing from the input are
        /// left in place. Null input returns at once, with no writes and with the cache left as it
        /// is.
        /// </summary>
        public static void Grava(Servicos.UGC.EscopoAcreditacao[] escopos)
        {
            if (escopos == null)
                return;

            using (Persistencia.VistoriaProDataContext c = new Persistencia.VistoriaProDataContext())
            {
                foreach (Servicos.UGC.EscopoAcreditacao escopoU in escopos)
                {
                    EscopoAcreditacao escopo = new EscopoAcreditacao(escopoU);
                    Persistencia.EscopoAcreditacao From = c.EscopoAcreditacaos.FirstOrDefault(x => x.CodEscopoAcreditacao == escopo.Codigo);
                    if (From == null)
                    {
                        From = new Persistencia.EscopoAcreditacao();
                        c.EscopoAcreditacaos.InsertOnSubmit(From);
                    }
                    escopo.Persiste(From);
                    //// Especies
                    foreach (var ee in escopoU.Especies)
                    {
                        var model = c.EscopoAcreditacaoEspecies.FirstOrDefault(x => x.CodEscopoAcreditacao == escopoU.Codigo && x.CodEspecie == ee.Codigo);
                        if (model == null)
                        {
                            // enclui o escopo + especie
                            model = new Persistencia.EscopoAcreditacaoEspecie();
                            model.CodEscopoAcreditacao = escopoU.Codigo;
                            model.CodEspecie = ee.Codigo;
                            c.EscopoAcreditacaoEspecies.InsertOnSubmit(model);
                        }
                    }
                    //// Tipos
                    foreach (var et in escopoU.TiposVeiculo)
                    {
                        var model = c.EscopoAcreditacaoTipoVeiculos.FirstOrDefault(x => x.CodEscopoAcreditacao == escopoU.Codigo && x.CodTipoVeiculo == et.Codigo);
                        if (model == null)
                        {
                            // enclui o escopo + tipo
                            model = new Persistencia.EscopoAcreditacaoTipoVeiculo();
                            model.CodEscopoAcreditacao = escopoU.Codigo;
                            model.CodTipoVeiculo = et.Codigo;
                            c.EscopoAcreditacaoTipoVeiculos.InsertOnSubmit(model);
                        }
                    }
                    //// GrupoTestes
                    foreach (var eg in escopoU.GruposTeste)
                    {
                        var model = c.EscopoAcreditacaoGrupoTestes.FirstOrDefault(x => x.CodEscopoAcreditacao == escopoU.Codigo && x.CodGrupoTeste == eg.Codigo);
                        if (model == null)
                        {
                            // enclui o escopo + eg
                            model = new Persistencia.EscopoAcreditacaoGrupoTeste();
                            model.CodEscopoAcreditacao = escopoU.Codigo;
                            model.CodGrupoTeste = eg.Codigo;
                            c.EscopoAcreditacaoGrupoTestes.InsertOnSubmit(model);
                        }
                    }


                    // Changes are submitted once per scope, so if a later scope fails, the scopes
                    // before it stay saved and the cache is not cleared.
                    c.SubmitChanges();
                }
            }
            // The cache is cleared here rather than reloaded; the next BuscarTodos call rebuilds
            // it.
            _todos = null;
        }


        /// <summary>
        /// An empty input marks every stored scope active; otherwise a scope is active only if the
        /// input holds its code with Ativo true. For example, the input {3 active, 5 inactive}
        /// leaves scope 3 active and makes scope 5 and every unlisted code inactive. The cache is
        /// reloaded at once afterwards.
        /// </summary>
        internal static void AtualizaEscoposAtivos(Servicos.UGC.EscopoAcreditacao[] escopoAcreditacao)
        {
            var escoposSync = escopoAcreditacao.ToList();
            using (Persistencia.VistoriaProDataContext c = new Persistencia.VistoriaProDataContext())
            {
                var todos = c.EscopoAcreditacaos;
                foreach (var e in todos)
                {
                    e.Ativo = escoposSync.Count <= 0 || escoposSync.Any(x => x.Codigo == e.CodEscopoAcreditacao && x.Ativo);
                    c.SubmitChanges();
                }
            }
            BuscarTodosInterno();
        }
        #endregion

    }
}
