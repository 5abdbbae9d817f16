/*
 * Holds one inspection document: its dates, type, inspector and technical lead, free-text fields,
 * checklist and tests. It can start empty, start new from an inspection date with defaults from
 * Parametro.Instancia, or be loaded from a persistence row or from a UGC service object, and
 * Persiste writes it back to a persistence row. CalculaVencimento sets the expiry from DataEmissao
 * and TipoCI, and RecalcularVencimento moves it only when the current expiry is one of the two
 * defaults. The Acrescenta* and SelecionaAutorizacao methods build text fields by appending with
 * fixed separators. Several steps also read Parametro.Instancia settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using Imagem = VistoriaPro.PELSATRA.Uteis.Imagem;
using VistoriaPro.PELSATRA.Negocio.Enums;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoCSVSerproCI
    {
        private List<InspecaoTeste> _todos;

        public DateTime DataInspecao { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataAprovacao { get; set; }
        public TipoCI TipoCI { get; set; }
        public string NumeracaoEspecial { get; set; }
        public EscopoAcreditacao EscopoAcreditacao { get; set; }
        public string DocumentosReferencia { get; set; }
        public Usuario Inspetor { get; set; }
        public Usuario ResponsavelTecnico { get; set; }
        public String Procedimentos { get; set; }
        public String Observacao { get; set; }
        public String ReferenciaModelo { get; set; }
        public String Modificacao { get; set; }
        public String CarroceriaOnibus { get; set; }
        public InspecaoMovelCSV InspecaoMovelCSV { get; set; }
        public InspecaoVeiculo VeiculoAnterior { get; set; }
        public int CodigoUGC { get; set; }
        public List<InspecaoFoto> Fotos { get; set; }
        public bool? ConformeAnterior { get; set; }
        public Checklist Checklist { get; set; }
        public List<InspecaoTeste> Testes { get; set; }
        public String NumeroReinspecao { get; set; }
        public List<InspecaoTeste> TodosItensChecklist
        {
            get { return _todos; }
            set { _todos = value; }
        }

        public InspecaoCSVSerproCI()
        {
            
        }

        /// <summary>
        /// DataAprovacao takes only the date part of the emission moment, so the time of day is
        /// dropped.
        /// </summary>
        public InspecaoCSVSerproCI(DateTime dataInspecao)
        {
            TipoCI = TipoCI.GNVPeriodica;
            DataInspecao = dataInspecao;
            DataEmissao = DateTime.Now;
            DataAprovacao = DataEmissao.Date;

            // Must run after TipoCI and DataEmissao are set, because CalculaVencimento reads both.
            CalculaVencimento();

            Observacao = Parametro.Instancia.ObservacaoCI;
            ReferenciaModelo = Parametro.Instancia.ReferenciaModeloCI;
        }

        /// <summary>
        /// The .Value reads on DataInspecao, DataEmissao, DataVencimento and CodTipoCI throw if the
        /// row holds null there; a null DataAprovacao falls back to the emission date. Fotos and
        /// VeiculoAnterior are left null on this path.
        /// </summary>
        public InspecaoCSVSerproCI(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCSVSerproCI i)
        {
            DataInspecao = i.DataInspecao.Value;
            DataEmissao = i.DataEmissao.Value;
            DataVencimento = i.DataVencimento.Value;
            DataAprovacao = i.DataAprovacao ?? DataEmissao;
            Observacao = i.Observacao;
            TipoCI = (TipoCI)i.CodTipoCI.Value;
            NumeracaoEspecial = i.NumeracaoEspecial;
            // Each lookup loads the full list and keeps the first code match, giving null when
            // none matches; Persiste later needs these three values to be non-null.
            EscopoAcreditacao = EscopoAcreditacao.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodEscopoAcreditacao);
            Inspetor = Usuario.BuscarTodos().FirstOrDefault(x => x.CodUGC == i.CodUsuarioPortalInspetor);
            ResponsavelTecnico = Usuario.BuscarTodos().FirstOrDefault(x => x.CodUGC == i.CodUsuarioPortalResponsavelTecnico);
            Procedimentos = i.Procedimentos;
            DocumentosReferencia = i.DocumentosReferencia;
            ReferenciaModelo = i.ReferenciaModeloCI;
            Modificacao = i.Modificacao;
            CarroceriaOnibus = i.CarroceriaOnibus;
            // Only the code is set on the Checklist, with no other fields loaded.
            Checklist = i.CodChecklist.HasValue ? new Checklist() { Codigo = i.CodChecklist.Value } : null;
            NumeroReinspecao = i.NumeroReinspecao;
            Testes = new List<InspecaoTeste>();
            foreach (VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCSVSerproCITeste e in i.InspecaoCSVSerproCITestes)
            {
                Testes.Add(new InspecaoTeste(e));
            }
        }

        /// <summary>
        /// Fotos is always a new list here, but Testes stays null when the service sends no
        /// TestesCodigos. A checklist is attached only for a code above zero.
        /// </summary>
        public InspecaoCSVSerproCI(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCSVSerproCI i)
        {
            Fotos = new List<InspecaoFoto>();
            DataInspecao = i.DataInspecao;
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            DataAprovacao = i.DataAprovacao;
            Observacao = i.Observacao;
            TipoCI = (TipoCI)i.TipoCI;
            NumeracaoEspecial = i.NumeracaoEspecial;
            EscopoAcreditacao = EscopoAcreditacao.BuscarTodos().FirstOrDefault(x => x.Codigo == i.EscopoAcreditacao);
            Inspetor = Usuario.BuscarTodos().FirstOrDefault(x => x.CodUGC == i.Inspetor);
            ResponsavelTecnico = Usuario.BuscarTodos().FirstOrDefault(x => x.CodUGC == i.ResponsavelTecnico);
            Procedimentos = i.Procedimentos;
            DocumentosReferencia = i.DocumentosReferencia;
            ReferenciaModelo = i.ReferenciaModelo;
            Modificacao = i.Modificacao;
            CarroceriaOnibus = i.CarroceriaOnibus;
            Fotos.AddRange((from x in i.Fotos select new InspecaoFoto(x)).ToList());
            VeiculoAnterior = new InspecaoVeiculo(i.VeiculoAnterior);
            CodigoUGC = i.Codigo;
            ConformeAnterior = i.Conforme;

            if (i.CodChecklist > 0)
                Checklist = new Checklist() { Codigo = i.CodChecklist };

            if (i.TestesCodigos != null)
            {
                Testes = new List<InspecaoTeste>();
                // Each code triple is resolved as group, then item in that group, then test in
                // that item. A triple with no matching test is dropped without notice. A group or
                // item code that matches more than one entry adds one test per match.
                foreach (Servicos.UGC.InspecaoTesteCodigo t  in i.TestesCodigos)
                {
                     foreach (GrupoTeste gt in GrupoTeste.BuscarTodos().Where(x => x.Codigo == t.CodGrupoTeste))
                     {
                         foreach (ItemTeste it in gt.Itens.Where(x => x.Codigo == t.CodItemTeste))
                         {
                             Teste test = it.Testes.FirstOrDefault(x => x.Codigo == t.CodTeste);
                             if (test != null)
                             {
                                 InspecaoTeste ti = new InspecaoTeste(t, test);
                                 Testes.Add(ti);
                             }
                         }
                    }
                }
            }
        }

        /// <summary>
        /// One-year validity only when the type is GNVPeriodica, the annual-validity parameter is
        /// on and the result is conforming; every other case gets 30 days. Example: emission on 10
        /// March gives 10 March of the next year, or 9 April otherwise.
        /// </summary>
        public void CalculaVencimento(Boolean conforme = true)
        {
            if (TipoCI == TipoCI.GNVPeriodica && Parametro.Instancia.ValidadeAnualGNVPeriodicoCI && conforme)
            {
                DataVencimento = DataEmissao.AddYears(1);
            }
            else
            {
                DataVencimento = DataEmissao.AddDays(30);
            }
        }

        /// <summary>
        /// Dates are compared without time, and the expiry is recalculated only if it still equals
        /// a default derived from DataEmissao. A hand-edited expiry is left untouched.
        /// </summary>
        public void RecalcularVencimento(bool conforme)
        {
            if (
                // Se passou para inconforme e ele estava com a validade de 1 ano, reduz para 30 dias
                (!conforme && DataVencimento.Date == DataEmissao.Date.AddYears(1))
                
                || 
                
                // Se passou para conforme e ele estava com a validade de 30 dias, aumenta para 1 ano
                (conforme && TipoCI == TipoCI.GNVPeriodica && Parametro.Instancia.ValidadeAnualGNVPeriodicoCI && DataVencimento.Date == DataEmissao.Date.AddDays(30))
                )
            {
                CalculaVencimento(conforme);
            }
        }

        /// <summary>
        /// Adds the new text on its own line, or uses it alone when the current text is null or
        /// empty.
        /// </summary>
        public void AcrescentaObservacao(string observacao)
        {
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao : Observacao + Environment.NewLine + observacao;
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            AcrescentaObservacao(observacao.Descricao);
        }

        public void AcrescentaDocumentoReferencia(DocumentoReferencia documentoReferencia)
        {
            // Titles are joined with " / ". A null documentoReferencia throws.
            DocumentosReferencia = string.IsNullOrEmpty(DocumentosReferencia) ? documentoReferencia.Titulo : DocumentosReferencia + " / " + documentoReferencia.Titulo;
        }

        public void AcrescentaProcedimento(ProcedimentoInterno procedimentoInterno)
        {
            // The parameter decides whether the title or the description is appended. A null value
            // becomes an empty string, so " / " is still added when text already exists.
            string complementoProcedimento = Parametro.Instancia.AdicionarTituloProcedimentoInternoCI ? procedimentoInterno.Titulo : procedimentoInterno.Descricao;
            if (complementoProcedimento == null) complementoProcedimento = string.Empty;
            string novoProcedimento = complementoProcedimento;
            Procedimentos = String.IsNullOrEmpty(Procedimentos) ? novoProcedimento : Procedimentos + " / " + novoProcedimento;
        }

        /// <summary>
        /// The scope names are joined with "; " and appended straight after any existing text, with
        /// no separator between old and new parts. Null Escopos leaves Modificacao unchanged, and
        /// an empty list turns a null Modificacao into an empty string.
        /// </summary>
        public void SelecionaAutorizacao(Autorizacao autorizacao)
        {
            if (autorizacao.Escopos != null)
            {
                if (Modificacao == null) Modificacao = string.Empty;
                Modificacao = this.Modificacao + string.Join("; ", autorizacao.Escopos.Select(x => x.Nome).ToArray());
            }
        }

        public void CarregarReferenciaModelo(Boolean conforme)
        {
            String referenciaModelo = conforme ? Parametro.Instancia.ReferenciaModeloCI : Parametro.Instancia.ReferenciaModeloCINaoConforme;
            // Replaces the reference only with a non-empty parameter text, and only when the
            // current value is empty or equals either parameter text. Text set by hand survives a
            // switch between conforming and non-conforming.
            if (!String.IsNullOrEmpty(referenciaModelo) && (String.IsNullOrEmpty(this.ReferenciaModelo) || (this.ReferenciaModelo == Parametro.Instancia.ReferenciaModeloCI || this.ReferenciaModelo == Parametro.Instancia.ReferenciaModeloCINaoConforme)))
            {
                ReferenciaModelo = referenciaModelo;
            }
        }

        /// <summary>
        /// Keeps the caller's list reference, so later changes to that list show up here.
        /// </summary>
        public void CarregaTestes(List<InspecaoTeste> testes1)
        {
            this.Testes = testes1;
        }

        /// <summary>
        /// Needs EscopoAcreditacao, Inspetor, ResponsavelTecnico and Testes to be non-null, or it
        /// throws. The tests are appended to the row's existing child collection, so calling it
        /// twice on the same row adds them twice.
        /// </summary>
        public void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCSVSerproCI i)
        {
            i.DataInspecao = DataInspecao;
            i.DataEmissao = DataEmissao;
            i.DataVencimento = DataVencimento;
            i.DataAprovacao = DataAprovacao;
            i.CodTipoCI = (int)TipoCI;
            i.NumeracaoEspecial = NumeracaoEspecial;
            i.CodEscopoAcreditacao = EscopoAcreditacao.Codigo;
            i.CodUsuarioPortalInspetor = Inspetor.CodUGC;
            i.CodUsuarioPortalResponsavelTecnico = ResponsavelTecnico.CodUGC;
            i.Observacao = Observacao;
            i.Procedimentos = Procedimentos;
            i.DocumentosReferencia = DocumentosReferencia;
            i.ReferenciaModeloCI = ReferenciaModelo;
            i.Modificacao = Modificacao;
            i.CarroceriaOnibus = CarroceriaOnibus;
            // The row always gets an empty byte array in Traseira, never null.
            i.Traseira = new byte[]{};

            foreach (InspecaoTeste x in Testes)
            {
                InspecaoCSVSerproCITeste ict = new InspecaoCSVSerproCITeste();
                x.Persiste(ict);
                i.InspecaoCSVSerproCITestes.Add(ict);
            }

            // No checklist persists as a null code.
            i.CodChecklist = Checklist == null ? default(Int32?) : Checklist.Codigo;
            i.NumeroReinspecao = NumeroReinspecao;
        }

        /// <summary>
        /// Queries the service by plate and returns its CI part, or null when the service returns
        /// nothing. Any failure is rethrown as a general exception carrying the original one as
        /// inner exception.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCI ObterMedicoesInspecaoAnterior(string placa)
        {
            try
            {
                Servicos.UGC.SaidaObterInspecaoAnterior saida = Servicos.WSEnvioUGC.ObterInspecaoAnteriorCI(placa);
                if (saida != null)
                    return saida.CI;

                return null;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao recuperar os dados da inspeção anterior.", ex);
            }
        }
    }
}
