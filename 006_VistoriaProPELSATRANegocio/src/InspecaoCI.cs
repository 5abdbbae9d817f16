/*
 * Represents a vehicle inspection certificate (CI) built on InspecaoInmetro and moves its data
 * between the local model and the UGC web service. It can be built with defaults (Novo), from a
 * mobile inspection CSV, from a saved service record, or from local and integration CSV objects,
 * and it can pull data again from the service by CSV number or by plate. Conforme drives the due
 * date and the model reference text: CarregaTestes realigns both after tests load. ConverteUGC
 * feeds Validar and ConverteUGCExpress feeds Grava, which first copies plate and chassis into the
 * previous vehicle and then stores the numbers the service returns. Static members wrap service
 * queries for listing, fetching, deactivating and the prepaid balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using Ionic.Zip;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Negocio.Properties;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed class InspecaoCI : InspecaoInmetro
    {
        private List<InspecaoTeste> _todos;
        public int? NumeroCI { get; set; }
        public int? NumeroCIConforme { get; set; }
        public int? NumeroCINaoConforme { get; set; }
        public TipoCI Tipo { get; set; }
        public InspecaoVeiculo VeiculoAnterior { get; set; }
        public InspecaoVeiculoGNV GNV { get; set; }
        public InspecaoSinistro Sinistro { get; set; }
        public string ReferenciaModelo { get; set; }
        public string Modificacao { get; set; }
        public Checklist CheckList { get; set; }
        public string Renavam { get; set; }
        public string NumeroReinspecao { get; set; }

        /// <summary>
        /// Holds one entry per checklist test, marked Aprovado or Desconhecido when rebuilt from a
        /// service record; the setter's Conforme recalculation runs only on assignment, not when
        /// items are later added to the list.
        /// </summary>
        public List<InspecaoTeste> TodosItensChecklist
        {
            get => _todos;
            set
            {
                _todos = value;
                // Setting the checklist list also recomputes Conforme from Todos. It becomes false as
                // soon as any test is Reprovado, and an empty or missing list gives true.
                Conforme = Todos == null || !Todos.Exists(t => t.Resultado == ResultadoTeste.Reprovado);
            }
        }

        /// <summary>
        /// True for both the initial and the periodic GNV types; GNV data is copied from CSVs and
        /// sent to the service only when this holds.
        /// </summary>
        public bool EGNV => Tipo == TipoCI.GNVInicial || Tipo == TipoCI.GNVPeriodica;
        /// <summary>
        /// Gates copying and sending of the Sinistro block the same way EGNV gates GNV.
        /// </summary>
        public bool ESinistro => Tipo == TipoCI.Sinistro;
        /// <summary>
        /// Filled from a service record when present and overwritten by Grava with the returned
        /// Codigo; ConverteUGCExpress sends it only when it is not null.
        /// </summary>
        public int? CodInspecaoCSVSerpro { get; set; }

        public InspecaoCI()
        {
            // All defaults, including the first due date, come from Novo.
            Novo();
        }

        /// <summary>
        ///     Inicia uma nova inspeção a partir do CSV.
        /// </summary>
        /// <param name="inspecaoMovel">CSV.</param>
        public InspecaoCI(InspecaoMovelCSV inspecaoMovel)
        {
            // Defaults are set before the mobile photos are added, so the photos land on an
            // initialized inspection.
            Novo();
            AdicionarFotosInspecaoMovel(inspecaoMovel);
        }

        /// <summary>
        ///     Carrega uma inspeção a partir da inspeção já existente.
        /// </summary>
        /// <param name="i">Inspeção base.</param>
        public InspecaoCI(Servicos.UGC.InspecaoCI i)
        {
            // Novo is not called here, so fields this constructor does not assign never get the
            // defaults Novo sets.
            Codigo = i.Codigo;
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            // The state is matched by Sigla against the local list; no match leaves UF null.
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Veiculo = new InspecaoVeiculo(i.VeiculoAtual);
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            // A missing approval date falls back to the emission date, while a missing birth date
            // keeps the current value.
            DataAprovacao = i.DataAprovacao ?? DataEmissao;
            DataNascimento = i.DataNascimento ?? DataNascimento;
            // The scope is resolved by Codigo from the local list and then used to load
            // GruposTestes; no match gives null groups.
            EscopoAcreditacao = EscopoAcreditacao.BuscarTodos().FirstOrDefault(x => x.Codigo == i.EscopoAcreditacao.Codigo);
            BuscarInspetorRT(i);
            NumeroCSV = i.NumeroCSV;
            DigitoVerificadorCSV = i.DigitoVerificadorCSV;
            AnoCSV = i.AnoCSV;
            NumeroCSVNovo = i.NumeroCSVNovo;
            Observacao = i.Observacao;
            Procedimentos = i.Procedimentos;
            NumeracaoEspecial = i.NumeracaoEspecial;
            DocumentosReferencia = i.DocumentosReferencia;
            NumeroCI = i.NumeroCIGlobal;
            NumeroCIConforme = i.NumeroCIConforme;
            NumeroCINaoConforme = i.NumeroCINaoConforme;
            Tipo = (TipoCI)i.Tipo;
            ReferenciaModelo = i.ReferenciaModelo;
            Modificacao = i.Modificacao;
            Reinspecao = i.Reinspecao;
            Renavam = i.Renavam;
            NumeroReinspecao = i.NumeroReinspecao;
            VeiculoAnterior = new InspecaoVeiculo(i.VeiculoAnterior);
            // GNV and Sinistro start as empty objects so they are not null after this constructor
            // even when the record has no such block.
            GNV = new InspecaoVeiculoGNV();
            Sinistro = new InspecaoSinistro();
            if (i.GNV != null)
            {
                GNV = new InspecaoVeiculoGNV(i.GNV);
                // When the record's GNV has no next inspection date, the certificate due date is
                // used instead.
                if (GNV.DataProximaInspecao == null) GNV.DataProximaInspecao = DataVencimento;
            }
            if (i.Sinistro != null) Sinistro = new InspecaoSinistro(i.Sinistro);
            if (i.AnaliseGasesCL != null) AnaliseGasesCL = new InspecaoAnaliseGases(i.AnaliseGasesCL);
            if (i.AnaliseGasesGNV != null) AnaliseGasesGNV = new InspecaoAnaliseGases(i.AnaliseGasesGNV);
            if (i.Pesos != null) Pesos = new InspecaoVeiculoPesos(i.Pesos);
            if (i.LinhaMecanizada != null) LinhaMecanizada = new InspecaoLinhaMecanizada(i.LinhaMecanizada);
            if (i.FrenagemMotocicleta != null) FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(i.FrenagemMotocicleta);
            if (i.Opacidade != null) Opacidade = new InspecaoOpacidade(i.Opacidade);
            CheckList = i.Checklist == null ? null : new Checklist { Codigo = i.Checklist.Codigo };
            // No alert callback is passed, so loading the groups here has no side effect beyond
            // GruposTestes.
            CarregarGruposTestes(EscopoAcreditacao, null);
            if (i.TesteCodigos != null)
            {
                Todos = new List<InspecaoTeste>();
                foreach (var t in i.TesteCodigos)
                {
                    foreach (var grupo in GrupoTeste.BuscarTodos().Where(x => x.Codigo == t.CodGrupoTeste))
                    {
                        foreach (var itemG in grupo.Itens.Where(x => x.Codigo == t.CodItemTeste))
                        {
                            var teste = itemG.Testes.FirstOrDefault(x => x.Codigo == t.CodTeste);
                            if (teste != null)
                            {
                                Todos.Add(new InspecaoTeste(t, teste));
                            }
                        }
                    }
                }
            }
            if (i.Checklist != null)
            {
                var cl = Checklist.BuscarTodos().Where(w => w.Codigo == i.Checklist.Codigo).FirstOrDefault();
                if (cl != null)
                {
                    // Assigning a new empty list here runs the setter once; the Adds below do not,
                    // so the saved Conforme assigned later is the value that stands.
                    TodosItensChecklist = new List<InspecaoTeste>();
                    if (cl.GruposTeste != null)
                    {
                        foreach (var g in cl.GruposTeste)
                            foreach (var item in g.Itens)
                                foreach (var teste in item.Testes)
                                {
                                    // With no saved test codes the null-conditional yields null,
                                    // so every checklist item falls back to Desconhecido with an
                                    // empty observation.
                                    var t = i.TesteCodigos?.Where(x => x.CodTeste == teste.Codigo).FirstOrDefault();
                                    // Example: a checklist with three tests, of which one code
                                    // appears among the saved codes, gives one Aprovado entry
                                    // carrying the saved observation and two Desconhecido entries.
                                    TodosItensChecklist.Add(
                                        new InspecaoTeste()
                                        {
                                            Teste = teste,
                                            Resultado = (t != null && t.CodTeste == teste.Codigo) ? ResultadoTeste.Aprovado : ResultadoTeste.Desconhecido,
                                            Observacao = t != null ? t.Observacao : string.Empty
                                        }
                                    );
                                }
                    }
                }
            }

            // Photos from the record are appended as InspecaoFoto objects to the existing Fotos
            // collection.
            Fotos.AddRange(i.Fotos.Select(x => new InspecaoFoto(x)));
            Conforme = i.Conforme;
            if (i.CodInspecaoCSVSerpro != null)
                CodInspecaoCSVSerpro = i.CodInspecaoCSVSerpro.Value;
        }


        /// <summary>
        /// Looks up the inspector and the technical responsible among portal users, first comparing
        /// the record's code with CodUGC and then, if nothing matched, with the local Codigo. If
        /// neither lookup matches, or the record has no such user, the property keeps its previous
        /// value.
        /// </summary>
        private void BuscarInspetorRT(Servicos.UGC.InspecaoCI i)
        {
            var usuarios = Usuario.ListarUsuarioPortalInspetor();
            if (i.Inspetor != null)
            {
                var inspetor = usuarios.FirstOrDefault(x => x.CodUGC == i.Inspetor.Codigo);
                if (inspetor != null)
                    Inspetor = inspetor;
                else
                {
                    var inspetor1 = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.Codigo == i.Inspetor.Codigo);
                    if (inspetor1 != null)
                        Inspetor = inspetor1;
                }
            }

            if (i.ResponsavelTecnico != null)
            {
                // Technical responsibles come from the RT list, a different list from the one used
                // for inspectors above.
                var responsaveis = Usuario.ListarUsuarioPortalRT();
                var responsaveltecnico = responsaveis.FirstOrDefault(x => x.CodUGC == i.ResponsavelTecnico.Codigo);
                if (responsaveltecnico != null)
                    ResponsavelTecnico = responsaveltecnico;
                else
                {
                    var responsavelTecnico1 = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.Codigo == i.ResponsavelTecnico.Codigo);
                    if (responsavelTecnico1 != null)
                        ResponsavelTecnico = responsavelTecnico1;
                }
            }
        }

        /// <summary>
        ///     Cria uma nova inspeção CI.
        /// </summary>
        /// <param name="i">Inspeção CSV.</param>
        public InspecaoCI(InspecaoCSV i)
        {
            // Copies data from a local CSV without calling Novo; Codigo is not set, and AnoCSV is
            // taken from the CSV emission year.
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.CI.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = i.Veiculo;
            DataEmissao = i.CI.DataEmissao;
            DataVencimento = i.CI.DataVencimento;
            DataAprovacao = i.CI.DataAprovacao;
            EscopoAcreditacao = i.CI.EscopoAcreditacao;
            Inspetor = i.CI.Inspetor;
            ResponsavelTecnico = i.CI.ResponsavelTecnico;
            NumeroCSV = i.NumeroCSV;
            DigitoVerificadorCSV = i.DigitoVerificador;
            // The year comes from the CSV emission date here, while the integration constructor
            // uses the inspection date.
            AnoCSV = i.DataEmissao.Year;
            Observacao = i.CI.Observacao;
            Procedimentos = i.CI.Procedimentos;
            NumeracaoEspecial = i.CI.NumeracaoEspecial;
            DocumentosReferencia = i.CI.DocumentosReferencia;
            Fotos = i.CI.Fotos;
            Tipo = i.CI.TipoCI;
            ReferenciaModelo = i.CI.ReferenciaModelo;
            Modificacao = i.CI.Modificacao;
            VeiculoAnterior = i.VeiculoAnterior;
            GNV = i.GNV;
            Sinistro = i.Sinistro;
            AnaliseGasesCL = i.AnaliseGasesCL;
            AnaliseGasesGNV = i.AnaliseGasesGNV;
            LinhaMecanizada = i.LinhaMecanizada;
            FrenagemMotocicleta = i.FrenagemMotocicleta;
            Pesos = i.Pesos;
            Opacidade = i.Opacidade;
            Todos = i.Todos;
        }

        /// <summary>
        ///     Cria uma nova inspeção CI a partir da integraçao
        /// </summary>
        /// <param name="i">Inspeção CSV da integração.</param>
        public InspecaoCI(InspecaoCSVSerpro i)
        {
            // The service code is taken only when positive; zero or a negative value leaves Codigo
            // at its default so the inspection is treated as not yet saved.
            if (i.CI.CodigoUGC > 0) Codigo = i.CI.CodigoUGC;
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.CI.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = i.Veiculo;
            DataEmissao = i.CI.DataEmissao;
            DataVencimento = i.CI.DataVencimento;
            DataAprovacao = i.CI.DataAprovacao;
            EscopoAcreditacao = i.CI.EscopoAcreditacao;
            Inspetor = i.CI.Inspetor;
            ResponsavelTecnico = i.CI.ResponsavelTecnico;
            // AnoCSV comes from the inspection date year in this constructor.
            AnoCSV = i.DataInspecao.Year;
            Observacao = i.CI.Observacao;
            Procedimentos = i.CI.Procedimentos;
            NumeracaoEspecial = i.CI.NumeracaoEspecial;
            DocumentosReferencia = i.CI.DocumentosReferencia;
            Fotos = i.CI.Fotos;
            Tipo = i.CI.TipoCI;
            ReferenciaModelo = i.CI.ReferenciaModelo;
            Modificacao = i.CI.Modificacao;
            VeiculoAnterior = i.VeiculoAnterior;
            GNV = i.GNV;
            Sinistro = i.Sinistro;
            AnaliseGasesCL = i.AnaliseGasesCL;
            AnaliseGasesGNV = i.AnaliseGasesGNV;
            LinhaMecanizada = i.LinhaMecanizada;
            FrenagemMotocicleta = i.FrenagemMotocicleta;
            Pesos = i.Pesos;
            Opacidade = i.Opacidade;
            Todos = i.CI.Testes;
            CheckList = i.CI.Checklist;
            Reinspecao = i.Reinspecao;
            NumeroReinspecao = i.CI.NumeroReinspecao;
            Renavam = i.RENAVAM;
            // This is set last because its setter recomputes Conforme from Todos, overriding the
            // value copied above.
            TodosItensChecklist = i.CI.TodosItensChecklist;
        }

        private void Novo()
        {
            // Inspection and emission start at the current time, while the approval date keeps
            // only the date part.
            DataInspecao = DateTime.Now;
            DataEmissao = DateTime.Now;
            DataAprovacao = DataEmissao.Date;
            Conforme = true;
            UF = Orgao.Instancia.Municipio.UF;
            // A new certificate starts as a periodic GNV inspection, which together with Conforme
            // set above decides the first due date.
            Tipo = TipoCI.GNVPeriodica;
            Observacao = Parametro.Instancia.ObservacaoCI;
            ReferenciaModelo = Parametro.Instancia.ReferenciaModeloCI;
            Opacidade = new InspecaoOpacidade();
            AnaliseGasesCL = new InspecaoAnaliseGases();
            AnaliseGasesGNV = new InspecaoAnaliseGases();
            LinhaMecanizada = new InspecaoLinhaMecanizada();
            FrenagemMotocicleta = new InspecaoFrenagemMotocicleta();
            // The GNV next inspection date starts exactly one year after emission.
            GNV = new InspecaoVeiculoGNV { DataProximaInspecao = DataEmissao.AddYears(1) };
            Sinistro = new InspecaoSinistro();
            AnaliseGasesCL.Tipo = TipoAnaliseGases.CombustivelLiquido;
            AnaliseGasesGNV.Tipo = TipoAnaliseGases.GNV;
            Opacidade.Aprovado = true;
            Todos = new List<InspecaoTeste>();
            Veiculo = new InspecaoVeiculo { TipoDado = TipoDadosVeiculo.Atuais };
            // The previous vehicle computes tare automatically but not load, and is tagged as
            // previous data.
            VeiculoAnterior = new InspecaoVeiculo
            {
                TipoDado = TipoDadosVeiculo.Anteriores,
                CalcularAutomaticamenteCarga = false,
                CalcularAutomaticamenteTara = true
            };
            // Runs last because it reads Tipo and Conforme set above: with the annual parameter
            // on, the due date is one year after emission, otherwise 30 days.
            CalculaVencimento(DataEmissao);
        }

        public void AcrescentaDocumentoReferencia(DocumentoReferencia documentoReferencia)
        {
            // Titles accumulate separated by " / "; example: adding "A" to empty text gives "A",
            // then adding "B" gives "A / B".
            DocumentosReferencia = string.IsNullOrEmpty(DocumentosReferencia)
                ? documentoReferencia.Titulo
                : DocumentosReferencia + " / " + documentoReferencia.Titulo;
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            // Descriptions accumulate one per line, with no separator before the first.
            Observacao = string.IsNullOrEmpty(Observacao)
                ? observacao.Descricao
                : Observacao + Environment.NewLine + observacao.Descricao;
        }

        public void AcrescentaProcedimento(ProcedimentoInterno procedimentoInterno)
        {
            // A parameter chooses whether the procedure's title or its description is appended.
            var texto = Parametro.Instancia.AdicionarTituloProcedimentoInternoCI
                ? procedimentoInterno.Titulo
                : procedimentoInterno.Descricao;
            // Null text becomes empty, so appending to existing text "X" yields "X / ".
            if (texto == null) texto = string.Empty;
            Procedimentos = string.IsNullOrEmpty(Procedimentos) ? texto : Procedimentos + " / " + texto;
        }

        public void CalculaVencimento()
        {
            // Recomputes from the current emission date, leaving DataEmissao unchanged.
            CalculaVencimento(DataEmissao);
        }

        /// <summary>
        /// Sets the emission date and derives the due date: one year for a conforming periodic GNV
        /// inspection when the annual validity parameter is on, 30 days in every other case.
        /// Example: a non-conforming periodic GNV inspection gets emission plus 30 days.
        /// </summary>
        public void CalculaVencimento(DateTime data)
        {
            DataEmissao = data;
            if (Tipo == TipoCI.GNVPeriodica && Parametro.Instancia.ValidadeAnualGNVPeriodicoCI && Conforme)
            {
                DataVencimento = DataEmissao.AddYears(1);
            }
            else
            {
                DataVencimento = DataEmissao.AddDays(30);
            }
        }

        private void RecalcularVencimento()
        {
            // Recalculates only when the due date still equals the automatic value for the
            // opposite conformity state, comparing dates without time, so a manually edited due
            // date survives. Example: a non-conforming inspection whose due date is exactly
            // emission plus one year is reset to emission plus 30 days; a conforming periodic GNV
            // one with the annual parameter on and a due date of emission plus 30 days moves to
            // one year.
            if ((!Conforme && DataVencimento.Date == DataEmissao.AddYears(1).Date) ||
                (Conforme && Tipo == TipoCI.GNVPeriodica && Parametro.Instancia.ValidadeAnualGNVPeriodicoCI &&
                 DataVencimento.Date == DataEmissao.AddDays(30).Date))
            {
                CalculaVencimento();
            }
        }

        public override void CarregaTestes(List<InspecaoTeste> testes1)
        {
            // After the base class loads the tests, the due date and the model reference text are
            // realigned with the current Conforme.
            base.CarregaTestes(testes1);
            RecalcularVencimento();
            CarregarReferenciaModelo(Conforme);
        }

        public void CarregarGruposTestes(EscopoAcreditacao escopo, Action alertar)
        {
            // A null scope clears the groups and skips the callback.
            if (escopo == null)
            {
                GruposTestes = null;
                return;
            }
            GruposTestes = escopo.GruposTeste;
            // The callback runs only after GruposTestes has been replaced.
            if (alertar != null) alertar();
        }

        private void CarregarReferenciaModelo(bool conforme)
        {
            // Chooses the conforming or the non-conforming template from the parameters.
            var texto = conforme
                ? Parametro.Instancia.ReferenciaModeloCI
                : Parametro.Instancia.ReferenciaModeloCINaoConforme;
            // An empty template leaves the current text untouched.
            if (string.IsNullOrEmpty(texto)) return;
            // Text is replaced only when empty or equal to one of the two templates, so custom
            // text typed by the user is kept while a template is swapped for the other.
            if (string.IsNullOrEmpty(ReferenciaModelo) ||
                ReferenciaModelo == Parametro.Instancia.ReferenciaModeloCI ||
                ReferenciaModelo == Parametro.Instancia.ReferenciaModeloCINaoConforme) ReferenciaModelo = texto;
        }

        /// <summary>
        ///     Busca as medições da inspeção anterior.
        /// </summary>
        /// <returns></returns>
        public Boolean ObterMedicoesInspecaoAnterior()
        {
            // Fetches the previous inspection for the current plate and overwrites each block the
            // service returns; returns true when at least one block was copied and false when the
            // service has no data. Any exception is rethrown wrapped, with the original as the
            // inner exception.
            try
            {
                Boolean retorno = false;
                var dados = WSEnvioUGC.ObterInspecaoAnteriorCI(Veiculo.Placa);
                if (dados != null)
                {
                    if (dados.AnaliseGasesCL != null)
                    {
                        this.AnaliseGasesCL = new InspecaoAnaliseGases(dados.AnaliseGasesCL);
                        retorno = true;
                    }
                    if (dados.AnaliseGasesGNV != null)
                    {
                        this.AnaliseGasesGNV = new InspecaoAnaliseGases(dados.AnaliseGasesGNV);
                        retorno = true;
                    }
                    if (dados.LinhaMecanizada != null)
                    {
                        this.LinhaMecanizada = new InspecaoLinhaMecanizada(dados.LinhaMecanizada);
                        retorno = true;
                    }
                    if (dados.Opacidade != null)
                    {
                        this.Opacidade = new InspecaoOpacidade(dados.Opacidade);
                        retorno = true;
                    }
                    if (dados.CI != null)
                    {
                        // A missing vehicle is created before copying vehicle data into it.
                        if (Veiculo == null)
                            Veiculo = new InspecaoVeiculo();

                        if (dados.CI.VeiculoAtual != null)
                            this.Veiculo.CopiarDadosVeiculo(dados.CI.VeiculoAtual);
                        this.Renavam = dados.CI.Renavam;

                        this.CopiarDadosProprietario(dados.CI);
                        // The previous certificate number becomes the reinspection number.
                        this.NumeroReinspecao = dados.CI.NumeroCertificado;
                        if (dados.CI.Inspetor != null)
                            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(w => w.Codigo == dados.CI.Inspetor.Codigo);
                        retorno = true;
                    }
                }
                return retorno;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao recuperar os dados da inspeção anterior.", ex);
            }
        }

        /// <summary>
        ///     Copia os dados do CSV Novo.
        /// </summary>
        public void CopiarCSVNovo()
        {
            // Does nothing unless a non-blank new CSV number is set or the service returns no CSV.
            if (!string.IsNullOrWhiteSpace(NumeroCSVNovo))
            {
                var csv = WSEnvioUGC.ObterCSVNovo(NumeroCSVNovo);
                if (csv != null)
                {
                    NumeroNF = csv.NumeroNF;
                    NumeroOS = csv.NumeroOS;
                    DataInspecao = csv.DataInspecao;
                    Proprietario = csv.Proprietario;
                    CPF = csv.CPF;
                    CNPJ = csv.CNPJ;
                    Endereco = csv.Endereco;
                    Municipio = csv.Municipio;
                    UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == csv.UF.Sigla);
                    CEP = csv.CEP;
                    Telefone = csv.Telefone;
                    Fax = csv.Fax;
                    Email = csv.Email;
                    NomeCondutor = csv.NomeCondutor;
                    Veiculo = new InspecaoVeiculo(csv.VeiculoAtual);
                    // The service vehicle is tagged as previous data before wrapping, so
                    // VeiculoAnterior carries that type.
                    csv.VeiculoOriginal.TipoDado = Servicos.UGC.TipoDadosVeiculo.Anteriores;
                    VeiculoAnterior = new InspecaoVeiculo(csv.VeiculoOriginal);
                    AnoCSV = csv.DataEmissao.Year;
                    DataEmissao = csv.DataEmissao;
                    DataVencimento = csv.DataVencimento;
                    DataAprovacao = DataEmissao;
                    // A null observation becomes empty so the CSV observation is appended
                    // directly, with no separator.
                    if (string.IsNullOrEmpty(Observacao)) Observacao = string.Empty;
                    Observacao += csv.Observacao;
                    // Tipo is not changed here, so the GNV and Sinistro blocks are copied only
                    // when the current type already matches.
                    if (EGNV && csv.GNV != null) GNV = new InspecaoVeiculoGNV(csv.GNV);
                    if (ESinistro && csv.Sinistro != null) Sinistro = new InspecaoSinistro(csv.Sinistro);
                    if (csv.AnaliseGasesCL != null) AnaliseGasesCL = new InspecaoAnaliseGases(csv.AnaliseGasesCL);
                    if (csv.AnaliseGasesGNV != null) AnaliseGasesGNV = new InspecaoAnaliseGases(csv.AnaliseGasesGNV);
                    if (csv.Pesos != null) Pesos = new InspecaoVeiculoPesos(csv.Pesos);
                    if (csv.Opacidade != null) Opacidade = new InspecaoOpacidade(csv.Opacidade);
                    if (csv.LinhaMecanizada != null) LinhaMecanizada = new InspecaoLinhaMecanizada(csv.LinhaMecanizada);
                    if (csv.FrenagemMotocicleta != null)
                        FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(csv.FrenagemMotocicleta);
                    // Existing photos are dropped and replaced by one photo taken from the mobile
                    // inspection.
                    Fotos.Clear();
                    // The first mobile photo with category code 11 is used, typed as the CI photo
                    // type named "traseira" compared in lower case; when either is missing the
                    // corresponding value is null.
                    Fotos.Add(new InspecaoFoto
                    {
                        Foto = csv.InspecaoMovel.Fotos?.Where(x => x.CodCategoriaFoto == 11)
                            .FirstOrDefault()?
                            .Foto,
                        TipoFoto =
                            TipoFotoInspecao.BuscarTodosCI()
                                .FirstOrDefault(x => x.Nome.ToLower() == "traseira"),
                        Movimento = true,
                        DataInspecao = csv.DataInspecao,
                        Ativo = true
                    });
                }
            }
        }

        /// <summary>
        ///     Copia os dados do CSV.
        /// </summary>
        public void CopiarCSV()
        {
            // Requires both the CSV number and its check digit; otherwise nothing is fetched.
            if (NumeroCSV.HasValue && DigitoVerificadorCSV.HasValue)
            {
                var csv = WSEnvioUGC.ObterCSV(NumeroCSV.Value, DigitoVerificadorCSV.Value);
                if (csv != null)
                {
                    NumeroNF = csv.NumeroNF;
                    NumeroOS = csv.NumeroOS;
                    DataInspecao = csv.DataInspecao;
                    Proprietario = csv.Proprietario;
                    CPF = csv.CPF;
                    CNPJ = csv.CNPJ;
                    Endereco = csv.Endereco;
                    Municipio = csv.Municipio;
                    UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == csv.UF.Sigla);
                    CEP = csv.CEP;
                    Telefone = csv.Telefone;
                    Fax = csv.Fax;
                    Email = csv.Email;
                    NomeCondutor = csv.NomeCondutor;
                    Veiculo = new InspecaoVeiculo(csv.VeiculoAtual);
                    csv.VeiculoOriginal.TipoDado = Servicos.UGC.TipoDadosVeiculo.Anteriores;
                    VeiculoAnterior = new InspecaoVeiculo(csv.VeiculoOriginal);
                    AnoCSV = csv.DataEmissao.Year;
                    DataEmissao = csv.DataEmissao;
                    DataVencimento = csv.DataVencimento;
                    DataAprovacao = DataEmissao;
                    if (string.IsNullOrEmpty(Observacao)) Observacao = string.Empty;
                    Observacao += csv.Observacao;
                    // The CSV type code is mapped to a CI type through TiposCSVCI; a code absent
                    // from the map throws when indexed.
                    var tipoCSV = (TipoCSV)csv.Tipo.Codigo;
                    Tipo = Enums.Enums.TiposCSVCI()[tipoCSV];
                    // These checks read the Tipo just set, so GNV and Sinistro data follow the
                    // CSV's type.
                    if (EGNV && csv.GNV != null) GNV = new InspecaoVeiculoGNV(csv.GNV);
                    if (ESinistro && csv.Sinistro != null) Sinistro = new InspecaoSinistro(csv.Sinistro);
                    if (csv.AnaliseGasesCL != null) AnaliseGasesCL = new InspecaoAnaliseGases(csv.AnaliseGasesCL);
                    if (csv.AnaliseGasesGNV != null) AnaliseGasesGNV = new InspecaoAnaliseGases(csv.AnaliseGasesGNV);
                    if (csv.Pesos != null) Pesos = new InspecaoVeiculoPesos(csv.Pesos);
                    if (csv.Opacidade != null) Opacidade = new InspecaoOpacidade(csv.Opacidade);
                    if (csv.LinhaMecanizada != null) LinhaMecanizada = new InspecaoLinhaMecanizada(csv.LinhaMecanizada);
                    if (csv.FrenagemMotocicleta != null)
                        FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(csv.FrenagemMotocicleta);
                    
                    // Unlike CopiarCSVNovo, existing photos are kept and this photo is appended.
                    Fotos.Add(new InspecaoFoto
                    {
                        Foto = csv.InspecaoMovel.Fotos?.Where(x => x.CodCategoriaFoto == 11)
                            .FirstOrDefault()?
                            .Foto,
                        TipoFoto =
                            TipoFotoInspecao.BuscarTodosCI()
                                .FirstOrDefault(x => x.Nome.ToLower() == "traseira"),
                        Movimento = true,
                        DataInspecao = csv.DataInspecao,
                        Ativo = true
                    });
                }
            }
        }

        /// <summary>
        /// Builds the full service record used by Validar; nested blocks are converted only when
        /// present, and GNV and Sinistro only when the type matches.
        /// </summary>
        private Servicos.UGC.InspecaoCI ConverteUGC()
        {
            var i = new Servicos.UGC.InspecaoCI
            {
                Codigo = Codigo,
                NumeroNF = NumeroNF ?? string.Empty,
                NumeroOS = NumeroOS,
                NumeroOSIntegracao = NumeroOSIntegracao,
                DataInspecao = DataInspecao,
                Proprietario = Proprietario,
                CPF = CPF,
                CNPJ = CNPJ,
                Endereco = Endereco
            };
            // An address containing the placeholder text is sent as empty.
            if (i.Endereco != null && i.Endereco.Contains("Preenchimento não necessário"))
                i.Endereco = string.Empty;
            i.Municipio = Municipio;
            if (UF != null) i.UF = UF.MapearUGC();
            i.CEP = CEP;
            i.Telefone = Telefone;
            i.Fax = Fax;
            i.Email = Email;
            i.NomeCondutor = NomeCondutor;
            i.Conforme = Conforme;
            // The typing user is the current portal user of the running program.
            i.UsuarioDigitacao = new Servicos.UGC.UsuarioPortal { Codigo = Programa.Instancia.CodigoUsuarioPortal };
            i.DataEmissao = DataEmissao;
            i.DataAprovacao = DataAprovacao;
            i.DataVencimento = DataVencimento;
            // A birth date equal to the date picker's minimum is treated as unset and sent as
            // null.
            i.DataNascimento = DataNascimento == DateTimePicker.MinimumDateTime ? (DateTime?)null : DataNascimento;
            i.NumeracaoEspecial = NumeracaoEspecial;
            i.EscopoAcreditacao = new Servicos.UGC.EscopoAcreditacao {Codigo = EscopoAcreditacao.Codigo};
            i.NumeroCSV = NumeroCSV;
            i.DigitoVerificadorCSV = DigitoVerificadorCSV;
            i.AnoCSV = AnoCSV;
            i.NumeroCSVNovo = NumeroCSVNovo;
            i.Observacao = Observacao;
            i.Procedimentos = Procedimentos;
            i.DocumentosReferencia = DocumentosReferencia;
            // CodUGC.Value throws when the code is null, so the inspector and the technical
            // responsible must have UGC codes before conversion.
            i.Inspetor = new Servicos.UGC.UsuarioPortal {Codigo = Inspetor.CodUGC.Value};
            i.ResponsavelTecnico = new Servicos.UGC.UsuarioPortal {Codigo = ResponsavelTecnico.CodUGC.Value};
            i.UsuarioInspetor = new Servicos.UGC.UsuarioPortal {Codigo = Inspetor.CodUGC.Value};
            i.UsuarioResponsavelTecnico = new Servicos.UGC.UsuarioPortal {Codigo = ResponsavelTecnico.CodUGC.Value};
            i.Renavam = Renavam;
            i.NumeroReinspecao = NumeroReinspecao;
            i.Tipo = (Servicos.UGC.TipoCI)Tipo;
            i.ReferenciaModelo = ReferenciaModelo;
            i.Modificacao = Modificacao;
            // These assignments tag the model's own vehicle objects, not only the converted
            // copies.
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
            i.VeiculoAtual = Veiculo.ConverteUGC();
            VeiculoAnterior.TipoDado = TipoDadosVeiculo.Anteriores;
            i.VeiculoAnterior = VeiculoAnterior.ConverteUGC();
            if (Opacidade != null) i.Opacidade = Opacidade.ConverteUGC();
            if (AnaliseGasesCL != null) i.AnaliseGasesCL = AnaliseGasesCL.ConverteUGC();
            if (AnaliseGasesGNV != null) i.AnaliseGasesGNV = AnaliseGasesGNV.ConverteUGC();
            if (Pesos != null) i.Pesos = Pesos.ConverteUGC();
            if (LinhaMecanizada != null) i.LinhaMecanizada = LinhaMecanizada.ConverteUGC();
            if (FrenagemMotocicleta != null) i.FrenagemMotocicleta = FrenagemMotocicleta.ConverteUGC();
            if (EGNV && GNV != null) i.GNV = GNV.ConverteUGC();
            if (ESinistro && Sinistro != null) i.Sinistro = Sinistro.ConverteUGC();
            i.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();
            i.Checklist = CheckList == null ? null : new Servicos.UGC.Checklist { Codigo = CheckList.Codigo };
            return i;
        }

        /// <summary>
        /// Builds the express record sent by Grava; unlike ConverteUGC it sends users by code,
        /// using 0 when CodUGC is null.
        /// </summary>
        private Servicos.UGC.EntradaInspecaoCIExpress ConverteUGCExpress()
        {
            // A null invoice number is replaced on the model itself, not only in the record.
            if (NumeroNF == null) NumeroNF = string.Empty;
            var i = new Servicos.UGC.EntradaInspecaoCIExpress
            {
                Codigo = Codigo,
                NumeroNF = NumeroNF,
                NumeroOS = NumeroOS,
                NumeroOSIntegracao = NumeroOSIntegracao,
                DataInspecao = DataInspecao,
                Proprietario = Proprietario,
                CPF = CPF,
                CNPJ = CNPJ,
                Endereco = Endereco,
                Municipio = Municipio,
                SiglaUF = UF.Sigla,
                CEP = CEP,
                Telefone = Telefone,
                Fax = Fax,
                Email = Email,
                NomeCondutor = NomeCondutor,
                Conforme = Conforme,
                CodigoUsuarioPortal = Programa.Instancia.CodigoUsuarioPortal,
                DataEmissao = DataEmissao,
                DataAprovacao = DataAprovacao,
                DataVencimento = DataVencimento,
                DataNascimento = DataNascimento == DateTimePicker.MinimumDateTime ? (DateTime?)null : DataNascimento,
                NumeracaoEspecial = NumeracaoEspecial,
                CodigoEscopoAcreditacao = EscopoAcreditacao.Codigo,
                NumeroCSV = NumeroCSV,
                DigitoVerificadorCSV = DigitoVerificadorCSV,
                AnoCSV = AnoCSV,
                NumeroCSVNovo = NumeroCSVNovo,
                Observacao = Observacao,
                Procedimentos = Procedimentos,
                DocumentosReferencia = DocumentosReferencia,
                CodigoInspetor = Inspetor.CodUGC != null ? Inspetor.CodUGC.Value : 0,
                CodigoResponsavelTecnico = ResponsavelTecnico.CodUGC != null ? ResponsavelTecnico.CodUGC.Value : 0,
                TipoCI = (int)Tipo,
                ReferenciaModelo = ReferenciaModelo,
                Modificacao = Modificacao,
                TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray(),
                Veiculo = Veiculo.ConverteUGCExpress(),
                Reinspecao = Reinspecao,
                Renavam = Renavam,
                NumeroReinspecao = NumeroReinspecao,
                VeiculoAnterior = VeiculoAnterior.ConverteUGCExpress()
            };
            if (Opacidade != null) i.Opacidade = Opacidade.ConverteUGC();
            if (AnaliseGasesCL != null) i.AnaliseGasesCL = AnaliseGasesCL.ConverteUGC();
            if (AnaliseGasesGNV != null) i.AnaliseGasesGNV = AnaliseGasesGNV.ConverteUGC();
            if (Pesos != null) i.Pesos = Pesos.ConverteUGC();
            if (LinhaMecanizada != null) i.LinhaMecanizada = LinhaMecanizada.ConverteUGC();
            if (FrenagemMotocicleta != null) i.FrenagemMotocicleta = FrenagemMotocicleta.ConverteUGC();
            if (EGNV && GNV != null) i.GNV = GNV.ConverteUGC();
            if (ESinistro && Sinistro != null) i.Sinistro = Sinistro.ConverteUGC();
            if (CheckList != null)
                i.CodigoCheckList = CheckList.Codigo;
            // The integration code is sent only when set, which after a first Grava is the
            // returned Codigo.
            if (CodInspecaoCSVSerpro != null)
                i.CodInspecaoCSVSerpro = CodInspecaoCSVSerpro.Value;
            return i;
        }

        /// <summary>
        ///     Em alguns casos os dados do veiculo atuais devem ser copiados para o veiculo anterior, metodo para apenas chamar ao
        ///     salvar a inspeção
        /// </summary>
        private void CopiarDadosAtuaisParaAnteriores()
        {
            // Only plate and chassis are copied; the other previous-vehicle fields stay as
            // entered.
            VeiculoAnterior.Placa = Veiculo.Placa;
            VeiculoAnterior.Chassi = Veiculo.Chassi;
        }

        public void Grava()
        {
            //Copiar dados de Veiculo atual para Veiculo Anterior 
            CopiarDadosAtuaisParaAnteriores();
            
            // The copy must precede conversion so the express record carries the updated previous
            // vehicle; if the call throws, none of the fields below change.
            var retorno = WSEnvioUGC.CadastrarCI(ConverteUGCExpress());
            // The service assigns the certificate numbers and the code, which are stored back on
            // the model.
            NumeroCI = retorno.NumeroCI;
            NumeroCIConforme = retorno.NumeroCIConforme;
            NumeroCINaoConforme = retorno.NumeroCINaoConforme;
            Codigo = retorno.Codigo;
            CodInspecaoCSVSerpro = retorno.Codigo;
        }

        internal void Validar()
        {
            // Sends the full record for validation; nothing is returned, so the outcome comes only
            // from the service call itself.
            WSEnvioUGC.ValidarCI(ConverteUGC());
        }

        public static SaldoEmpresa ObterSaldoPrePago()
        {
            // Queries the company's prepaid balance for the CI service code stored in the
            // settings.
            return SaldoEmpresa.ObterSaldoPrePago(Settings.Default.CodigoServicoCI);
        }

        public static List<Servicos.UGC.InspecaoCI> Buscar(NumeroPlaca placa,
            NumeroChassi chassi, DateTime? dataInicial, DateTime? dataFinal,
            int? numeroCSV, string numeroOS, int? numeroCI,
            int? numeroCIConforme, int? numeroCINaoConforme,
            string numeracaoEspecial)
        {
            // Filters pass straight to the service; the result is service records, which the
            // record constructor turns into domain objects.
            return WSEnvioUGC.ListarCI(placa, chassi, dataInicial, dataFinal, numeroCSV, numeroOS, numeroCI,
                                        numeroCIConforme, numeroCINaoConforme, numeracaoEspecial);
        }

        public static Servicos.UGC.InspecaoCI Obter(int codigo)
        {
            // Returns the raw service record; wrap it with the matching constructor to edit it.
            return WSEnvioUGC.ObterCI(codigo);
        }

        public static void Desativar(int codigo, Usuario usuario, MotivoCancelamento motivo, string observacao)
        {
            var usuarioCancelamento = new Servicos.UGC.UsuarioPortal();
            usuarioCancelamento.Codigo = usuario.Codigo;
            // The local reason value is shifted down by one to match the service enum; local value
            // 1 becomes service value 0.
            WSEnvioUGC.DesativarCI(codigo, usuarioCancelamento, (Servicos.UGC.MotivoCancelamentoInspecao)((int)motivo - 1), observacao);
        }
    }
}
