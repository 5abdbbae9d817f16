/*
 * Models the inspection certificate (CI) of a CSV inspection and moves it to and from its
 * persistence entity. A new certificate takes its dates, observation and model reference from
 * company parameters. The entity-based constructor rebuilds it, resolving the escopo and users by
 * code from the BuscarTodos lists, and Persiste writes it back. The calculation methods tie the
 * due date and model reference to a conforming or non-conforming outcome but keep values edited by
 * hand. The Acrescenta methods build the text fields by appending with fixed separators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using Persistencia = VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoCSVCI
    {
        #region Propriedades
        public DateTime DataInspecao { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataAprovacao { get; set; }
        public TipoCI TipoCI { get; set; }
        public String NumeracaoEspecial { get; set; }
        public List<InspecaoFoto> Fotos { get; set; }
        public EscopoAcreditacao EscopoAcreditacao { get; set; }
        public String DocumentosReferencia { get; set; }
        public Usuario Inspetor { get; set; }
        public Usuario ResponsavelTecnico { get; set; }
        public String Procedimentos { get; set; }
        public String Observacao { get; set; }
        public String ReferenciaModelo { get; set; }
        public String Modificacao { get; set; }
        public String CarroceriaOnibus { get; set; }
        public InspecaoMovelCSV InspecaoMovelCSV { get; set; }
        #endregion Propriedades

        #region Construtores

        public InspecaoCSVCI()
        {

        }

        /// <summary>
        /// Construtor que usa os parâmetros da Empresa e demais dados gerais da Inspeção. Parte do princípio
        /// que a CI será do tipo Inspeção Periódica (Movido a GNV)
        /// </summary>
        public InspecaoCSVCI(DateTime dataInspecao)
        {
            this.TipoCI = TipoCI.GNVPeriodica;
            this.DataInspecao = dataInspecao;
            this.DataEmissao = DateTime.Now;
            // The approval date is the emission day at midnight, while DataEmissao keeps the time
            // of creation.
            this.DataAprovacao = this.DataEmissao.Date;
            // Runs after TipoCI and DataEmissao are set, because it reads both, and assumes a
            // conforming result.
            CalculaVencimento(true);
            this.Observacao = Parametro.Instancia.ObservacaoCI;
            this.ReferenciaModelo = Parametro.Instancia.ReferenciaModeloCI;
        }

        public InspecaoCSVCI(Persistencia.InspecaoCSVCI i)
        {
            this.DataInspecao = i.DataInspecao;
            this.DataEmissao = i.DataEmissao;
            this.DataVencimento = i.DataVencimento;
            // A stored null approval date falls back to the emission date and time.
            this.DataAprovacao = i.DataAprovacao ?? this.DataEmissao;
            this.Observacao = i.Observacao;
            this.TipoCI = (TipoCI)i.CodTipoCI;
            this.NumeracaoEspecial = i.NumeracaoEspecial;
            // Each lookup yields null when no item has the stored code; Persiste later reads
            // Codigo from these three properties.
            this.EscopoAcreditacao = EscopoAcreditacao.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodEscopoAcreditacao);
            this.Inspetor = Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodUsuarioPortalInspetor);
            this.ResponsavelTecnico = Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodUsuarioPortalResponsavelTecnico);
            this.Procedimentos = i.Procedimentos;
            this.DocumentosReferencia = i.DocumentosReferencia;
            this.ReferenciaModelo = i.ReferenciaModeloCI;
            this.Modificacao = i.Modificacao;
            this.CarroceriaOnibus = i.CarroceriaOnibus;
        }
        #endregion Construtores

        #region Métodos

        public void CalculaVencimento(Boolean conforme)
        {
            // Example: a GNV periodic CI issued on day D, with the annual-validity parameter on
            // and a conforming result, expires on D plus one year. Every other case, including a
            // non-conforming result, gets D plus 30 days, and the emission time is kept in both.
            if (TipoCI == TipoCI.GNVPeriodica && Parametro.Instancia.ValidadeAnualGNVPeriodicoCI && conforme)
            {
                this.DataVencimento = this.DataEmissao.AddYears(1);
            }
            else
            {
                this.DataVencimento = this.DataEmissao.AddDays(30d);
            }
        }

        /// <summary>
        /// Método para calcular a data de vencimento, de acordo com o tipo de CI, e os parametros do Tipo de CI e Conforme|Não conforme.
        /// Mas considerando que, caso a data de vencimento esteja sendo definida manualmente, ela não deve ser alterada.
        /// Como? Caso a data de vencimento seja igual à que seria calculada para a situação oposta.
        /// </summary>
        public void RecalcularVencimento(Boolean conforme)
        {
            // Both checks compare calendar dates only. A non-conforming CI whose due date is
            // exactly one year after emission resets to 30 days. A conforming GNV periodic CI with
            // annual validity whose due date is 30 days after emission resets to one year. Any
            // other date is treated as set by hand and kept.
            if ((!conforme && this.DataVencimento.Date == this.DataEmissao.Date.AddYears(1)) || (conforme && TipoCI == TipoCI.GNVPeriodica && Parametro.Instancia.ValidadeAnualGNVPeriodicoCI && this.DataVencimento.Date == this.DataEmissao.Date.AddDays(30)))
            {
                this.CalculaVencimento(conforme);
            }
        }

        public void AcrescentaObservacao(String observacao)
        {
            // Each observation goes on its own line, and the first is stored without a leading
            // line break.
            this.Observacao = string.IsNullOrEmpty(this.Observacao) ? observacao : this.Observacao + Environment.NewLine + observacao;
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            this.AcrescentaObservacao(observacao.Descricao);
        }

        public void AcrescentaDocumentoReferencia(DocumentoReferencia documentoReferencia)
        {
            // Titles are joined with " / ", and the first one is stored alone.
            this.DocumentosReferencia = String.IsNullOrEmpty(this.DocumentosReferencia) ? documentoReferencia.Titulo : this.DocumentosReferencia + " / " + documentoReferencia.Titulo;
        }

        public void AcrescentaProcedimento(ProcedimentoInterno procedimentoInterno)
        {
            // The company parameter decides whether the procedure's title or its description is
            // added.
            var texto = Parametro.Instancia.AdicionarTituloProcedimentoInternoCI ? procedimentoInterno.Titulo : procedimentoInterno.Descricao;

            if (texto == null)
            {
                // A null text becomes empty, so when earlier procedures exist it still adds a
                // trailing " / " separator.
                texto = String.Empty;
            }

            var textoCompleto = texto;
            this.Procedimentos = string.IsNullOrEmpty(this.Procedimentos) ? textoCompleto : this.Procedimentos + " / " + textoCompleto;
        }

        public void SelecionaAutorizacao(Autorizacao autorizacao)
        {
            if (autorizacao.Escopos != null)
            {
                if (this.Modificacao == null) this.Modificacao = string.Empty;

                // Scope names are joined with "; " and appended directly after any existing text;
                // a null scope list leaves Modificacao unchanged.
                this.Modificacao = this.Modificacao + String.Join("; ", autorizacao.Escopos.Select(x => x.Nome).ToArray());
            }
        }

        public void CarregarReferenciaModelo(Boolean conforme)
        {
            String referenciaModelo = conforme ? Parametro.Instancia.ReferenciaModeloCI : Parametro.Instancia.ReferenciaModeloCINaoConforme;

            // Replaces the reference only when the parameter for that outcome is filled and the
            // current value is empty or still equals either parameter default, so hand-edited text
            // stays through a change of outcome.
            if (!String.IsNullOrEmpty(referenciaModelo) && (String.IsNullOrEmpty(ReferenciaModelo) || ReferenciaModelo == Parametro.Instancia.ReferenciaModeloCI || ReferenciaModelo == Parametro.Instancia.ReferenciaModeloCINaoConforme))
            {
                ReferenciaModelo = referenciaModelo;
            }
        }

        public void Persiste(Persistencia.InspecaoCSVCI i)
        {
            i.DataInspecao = this.DataInspecao;
            i.DataEmissao = this.DataEmissao;
            i.DataVencimento = this.DataVencimento;
            i.DataAprovacao = this.DataAprovacao;
            i.CodTipoCI = (int)this.TipoCI;
            i.NumeracaoEspecial = this.NumeracaoEspecial;
            // EscopoAcreditacao, Inspetor and ResponsavelTecnico must all be set here; a null one
            // throws NullReferenceException.
            i.CodEscopoAcreditacao = this.EscopoAcreditacao.Codigo;
            i.CodUsuarioPortalInspetor = this.Inspetor.Codigo;
            i.CodUsuarioPortalResponsavelTecnico = this.ResponsavelTecnico.Codigo;
            i.Observacao = this.Observacao;
            i.Procedimentos = this.Procedimentos;
            i.DocumentosReferencia = this.DocumentosReferencia;
            i.ReferenciaModeloCI = this.ReferenciaModelo;
            i.Modificacao = this.Modificacao;
            i.CarroceriaOnibus = this.CarroceriaOnibus;
            i.Traseira = new Byte[0];
        }
        #endregion Métodos
    }
}
