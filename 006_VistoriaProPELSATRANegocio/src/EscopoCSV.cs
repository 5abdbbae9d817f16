/*
 * Keeps the local copy of CSV scopes and their links to specific-data records in step with the UGC
 * service, and serves them back as EscopoCSV objects. Grava upserts each service scope, replaces
 * its links, inserts any specific-data rows that are missing, then clears _todos. BuscarTodos then
 * reloads the list from the database in Ordem order. The persistence-row constructor turns stored
 * codes back into enums and title-cases the name, and NomeComCodigo builds a display label from
 * code, alteration and name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Negocio.Util;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis;
using TipoCSVSerpro = VistoriaPro.PELSATRA.Negocio.Enums.TipoCSVSerpro;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe para manipular os dados do EscopoCSV
    /// </summary>
    public class EscopoCSV
    {
        /// <summary>
        /// Filled on the first BuscarTodos with no lock; Grava resets it, so the next call reloads
        /// and shows new scopes.
        /// </summary>
        private static List<EscopoCSV> _todos;

        public int Codigo { get; set; }
        public string Nome { get; set; }
        public Int32? QuantidadeDiasValidadeCSV { get; set; }
        public TipoAlteracaoPermitidaCSVSerpro? TipoAlteracao { get; set; }
        public Int32? CodigoAlteracaoPermitida { get; set; }
        public string DescricaoAlteracaoPermitida { get; set; }
        public bool? ExigeAutorizacaoPrevia { get; set; }
        public bool? ExigeIndicadorMediaMonta { get; set; }
        public bool? VeiculoNaoCadastradoRenavam { get; set; }
        public TipoCSVSerpro? TipoCSV { get; set; }

        /// <summary>
        /// Not filled by any constructor or by BuscarTodos here; it stays null unless a caller sets
        /// it.
        /// </summary>
        public List<DadoEspecificoCSV> DadosEspecificos { get; set; }

        public int Ordem { get; set; }

        /// <summary>
        /// Instances returned by BuscarTodos are shared through the cached list, so a value set
        /// here is seen by later callers until Grava clears the cache.
        /// </summary>
        public bool Selecionado { get; set; }

        private string _nomeComCodigo;

        public string NomeComCodigo
        {
            get
            {
                // The label is rebuilt from the current properties on each read. The alteration
                // part is added only when both a description and a type are present.
                string tipoAlteracaoCodigo = string.Empty;
                if (!string.IsNullOrWhiteSpace(DescricaoAlteracaoPermitida) && TipoAlteracao.HasValue)
                {
                    // Takes the first character of the enum's description text, which must not be
                    // empty or Substring throws.
                    var tipoAlteracaoDescricao = ((TipoAlteracaoPermitidaCSVSerpro)TipoAlteracao).ToDescription().Substring(0, 1);
                    // For a description starting with X and CodigoAlteracaoPermitida 3 this gives
                    // (X3); a null code gives (X).
                    tipoAlteracaoCodigo = string.Format("({0}{1})", tipoAlteracaoDescricao, CodigoAlteracaoPermitida);
                }
                // With Codigo 12 and Nome Vistoria the result is 12 - (X3) Vistoria. With no
                // alteration part it is 12 -  Vistoria, with two spaces.
                _nomeComCodigo = string.Format("{0} - {1} {2}", Codigo, tipoAlteracaoCodigo, Nome);
                return _nomeComCodigo;
            }

            set
            {
                // Stores the value in the field, which the getter overwrites with the rebuilt
                // label on its next read.
                _nomeComCodigo = value;
            }
        }

        public EscopoCSV() { }

        public EscopoCSV(Servicos.UGC.EscopoCSV escopoCsv, TipoCSVSerpro? tipoCSV = default)
        {
            // Only Codigo, Nome and, when given, TipoCSV are set; every other property keeps its
            // default, so the nullable ones are null.
            Codigo = escopoCsv.Codigo;
            Nome = escopoCsv.Nome;
            if (tipoCSV.HasValue)
                TipoCSV = tipoCSV;
        }

        public string ToTitleCase(string str)
        {
            // Lowercasing first matters because TextInfo.ToTitleCase leaves words written wholly
            // in capitals unchanged; for example VISTORIA VEICULAR becomes Vistoria Veicular. A
            // null str throws NullReferenceException.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str.ToLower());
        }

        public EscopoCSV(Negocio.Persistencia.EscopoCSV item)
        {
            Codigo = item.CodEscopoCSV;
            Nome = ToTitleCase(item.Nome);
            QuantidadeDiasValidadeCSV = item.QuantidadeDiasValidadeCSV;            
            CodigoAlteracaoPermitida = item.CodAlteracaoPermitidaCSV;
            DescricaoAlteracaoPermitida = item.DescricaoAlteracaoPermitida;
            // The stored type code is cast straight to the enum only when present; a null code
            // leaves TipoAlteracao null.
            if (item.CodTipoAlteracaoPermitida.HasValue)
                TipoAlteracao = (TipoAlteracaoPermitidaCSVSerpro)item.CodTipoAlteracaoPermitida.Value;
            ExigeAutorizacaoPrevia = item.ExigeAutorizacaoPrevia;
            ExigeIndicadorMediaMonta = item.ExigeIndicadorMediaMonta;
            VeiculoNaoCadastradoRenavam = item.VeiculoNaoCadastradoRenavam;
            if(item.CodTipoCSV.HasValue)
            {
                // Int32.GetHashCode returns the number itself, so the stored code is cast directly
                // to TipoCSVSerpro.
                TipoCSV = (TipoCSVSerpro)item.CodTipoCSV.Value.GetHashCode();
            }
        }

        public static List<EscopoCSV> BuscarTodos()
        {
            try
            {
                // Only a call made while the cache is empty queries the database; later calls
                // return the same list object.
                if (_todos == null)
                {
                    List<EscopoCSV> listaTodos = new List<EscopoCSV>();
                    using (var _contexto = new VistoriaProDataContext())
                    {
                        var escopos = from escopo in _contexto.EscopoCSVs
                                      orderby escopo.Ordem
                                      select escopo;

                        // Each row passes through the persistence-row constructor, then the
                        // initializer assigns NomeComCodigo as the code, a hyphen and the
                        // untransformed name.
                        listaTodos.AddRange(escopos.Select(item => new EscopoCSV(item)
                        {
                            NomeComCodigo = item.CodEscopoCSV + " - " + item.Nome
                        }));
                    }

                    _todos = listaTodos.Distinct().ToList();
                }

                return _todos;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void Grava(Servicos.UGC.EscopoCSV[] escoposUGC)
        {
            // A null array leaves both the database and the cache untouched.
            if(escoposUGC != null)
            {
                using (var _contexto = new Negocio.Persistencia.VistoriaProDataContext())
                {
                    foreach (Servicos.UGC.EscopoCSV ugcEscopo in escoposUGC)
                    {
                        // Each scope is matched by code: a new code inserts a row with all fields,
                        // and a known code updates the row in place.
                        var escopo = _contexto.EscopoCSVs.FirstOrDefault(x => x.CodEscopoCSV == ugcEscopo.Codigo);
                        if (escopo == null)
                        {
                            var _escopo = new Negocio.Persistencia.EscopoCSV
                            {
                                CodEscopoCSV = ugcEscopo.Codigo
                            };

                            // Alteration fields are written only when the service sends an
                            // alteration; on update, a null alteration keeps the stored values.
                            if (ugcEscopo.Alteracao != null)
                            {
                                _escopo.CodAlteracaoPermitidaCSV = ugcEscopo.Alteracao.Codigo;
                                _escopo.CodTipoAlteracaoPermitida = (Int32)ugcEscopo.Alteracao.TipoAlteracaoPermitida;
                                _escopo.DescricaoAlteracaoPermitida = ugcEscopo.Alteracao.Descricao;
                            };

                            // The stored type code is the service enum value plus one, so 0 is
                            // stored as 1. A null type leaves the column null on insert and
                            // unchanged on update.
                            if (ugcEscopo.TipoCSVSerpro != null)
                                _escopo.CodTipoCSV = (int)ugcEscopo.TipoCSVSerpro + 1;

                            _escopo.ExigeAutorizacaoPrevia = ugcEscopo.ExigeAutorizacaoPrevia;
                            _escopo.ExigeIndicadorMediaMonta = ugcEscopo.ExigeIndicadorMediaMonta;
                            _escopo.Nome = ugcEscopo.Nome;
                            _escopo.QuantidadeDiasValidadeCSV = ugcEscopo.QuantidadeDiasValidadeCSV;
                            _escopo.VeiculoNaoCadastradoRenavam = ugcEscopo.VeiculoNaoCadastradoRenavam;
                            _escopo.Ordem = ugcEscopo.Ordem;


                            _contexto.EscopoCSVs.InsertOnSubmit(_escopo);
                        }
                        else
                        {
                            if(ugcEscopo.Alteracao != null)
                            {
                                escopo.CodAlteracaoPermitidaCSV = ugcEscopo.Alteracao.Codigo;
                                escopo.CodTipoAlteracaoPermitida = (Int32)ugcEscopo.Alteracao.TipoAlteracaoPermitida;
                                escopo.DescricaoAlteracaoPermitida = ugcEscopo.Alteracao.Descricao;
                            }
                            if (ugcEscopo.TipoCSVSerpro != null)
                                escopo.CodTipoCSV = (int)ugcEscopo.TipoCSVSerpro + 1;
                            escopo.ExigeAutorizacaoPrevia = ugcEscopo.ExigeAutorizacaoPrevia;
                            escopo.ExigeIndicadorMediaMonta = ugcEscopo.ExigeIndicadorMediaMonta;
                            escopo.Nome = ugcEscopo.Nome;
                            escopo.QuantidadeDiasValidadeCSV = ugcEscopo.QuantidadeDiasValidadeCSV;
                            escopo.VeiculoNaoCadastradoRenavam = ugcEscopo.VeiculoNaoCadastradoRenavam;
                            escopo.Ordem = ugcEscopo.Ordem;

                            // Every existing link of this scope is queued for deletion, so the
                            // loop below rebuilds the links from the service list alone.
                            if (escopo.EscopoDadosEspecificoCSVs != null && escopo.EscopoDadosEspecificoCSVs.Any())
                                _contexto.EscopoDadosEspecificoCSVs.DeleteAllOnSubmit(escopo.EscopoDadosEspecificoCSVs);
                        }
                        // Submitting here saves the scope and runs the link deletions before the
                        // links are looked up below.
                        _contexto.SubmitChanges();

                        // DadosEspecificos must not be null, or the foreach throws.
                        foreach (Servicos.UGC.DadosEspecificoCSV ugcDadoEspecifico in ugcEscopo.DadosEspecificos)
                        {
                            var dadoEspecifico = _contexto.DadosEspecificoCSVs.FirstOrDefault(x => x.CodDadosEspecificoCSV == ugcDadoEspecifico.Codigo);
                            // A code missing from the data table is inserted with its name and
                            // description. An existing one is linked without its Nome or Descricao
                            // being changed.
                            if (dadoEspecifico == null)
                            {
                                var _dadoEspecifico = new Negocio.Persistencia.DadosEspecificoCSV
                                {
                                    CodDadosEspecificoCSV = ugcDadoEspecifico.Codigo,
                                    Descricao = ugcDadoEspecifico.Descricao,
                                    Nome = ugcDadoEspecifico.Nome
                                };
                                _contexto.DadosEspecificoCSVs.InsertOnSubmit(_dadoEspecifico);
                                // The data row is submitted before its link row is queued, so the
                                // row the link refers to is already in the database.
                                _contexto.SubmitChanges();

                                var _escopoDadoEspecifico = new EscopoDadosEspecificoCSV()
                                {
                                    CodEscopoCSV = ugcEscopo.Codigo,
                                    CodDadosEspecificoCSV = ugcDadoEspecifico.Codigo
                                };
                                _contexto.EscopoDadosEspecificoCSVs.InsertOnSubmit(_escopoDadoEspecifico);
                                _contexto.SubmitChanges();
                            }
                            else
                            {
                                // Since this scope's links were deleted above, a link is found
                                // only when the same code appeared earlier in this service list.
                                // This keeps a repeated code from being linked twice.
                                var escopoDadoEspecifico = _contexto.EscopoDadosEspecificoCSVs.FirstOrDefault(x => x.CodDadosEspecificoCSV == ugcDadoEspecifico.Codigo && x.CodEscopoCSV == ugcEscopo.Codigo);
                                if (escopoDadoEspecifico == null)
                                {
                                    var _escopoDadoEspecifico = new EscopoDadosEspecificoCSV()
                                    {
                                        CodEscopoCSV = ugcEscopo.Codigo,
                                        CodDadosEspecificoCSV = ugcDadoEspecifico.Codigo
                                    };
                                    _contexto.EscopoDadosEspecificoCSVs.InsertOnSubmit(_escopoDadoEspecifico);
                                    _contexto.SubmitChanges();
                                }
                            }
                        }

                    }                    
                }
                // Clearing the cache after all scopes are saved makes the next BuscarTodos read
                // the updated table.
                _todos = null;
            }
        }

        public override string ToString()
        {
            // Returns Nome, which the persistence-row constructor has already title-cased.
            return this.Nome;
        }
    }
}
