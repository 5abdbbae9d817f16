/*
 * Models a CIPP inspection record and moves it between the local program and the UGC web service.
 * Each constructor either fills in defaults or copies a service record, and ConverteUGC does the
 * reverse mapping, undoing the same date sentinels and one-step enum offsets. Property setters
 * keep GruposTestes in step: choosing an inspection type or an RTQ reloads the RTQ groups, while
 * the bumper flag and the coating choice add or remove two configured extra groups. Every change
 * to the groups ends in OrdenarGruposTestes, which reorders the list and calls the
 * IniciarArvoreTeste callback. Grava stores locally, registers with the service and then copies
 * back the assigned code and RNC number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VistoriaPro.PELSATRA.Negocio.Util;
using VistoriaPro.PELSATRA.Negocio.Enums;


namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed class InspecaoCIPP : InspecaoInmetro
    {
        /// <summary>
        /// Backing field for ParaChoqueInspecionado; it is written only after the matching group
        /// change has been applied.
        /// </summary>
        private bool _paraChoqueInspecionado;
        /// <summary>
        /// Backing field for RTQ; the property setter reloads the test groups whenever it changes.
        /// </summary>
        private RTQEquipamentoProdutoPerigoso _rtq;

        /// <summary>
        /// Edit history copied from a service record; Novo starts it empty. ConverteUGC does not
        /// send it back, only EdicaoAtual.
        /// </summary>
        public List<InspecaoEdicao> Edicoes;

        /// <summary>
        /// Setting true adds the configured RTQ32 test group and false removes it. Both calls do
        /// nothing when the group is already in the wanted state, so setting the same value twice
        /// has no further effect.
        /// </summary>
        public bool ParaChoqueInspecionado { 
            get
            {
                return _paraChoqueInspecionado;
            }
            set 
            {
                if (value == true)
                {
                    AdicionaTestesRTQ32();
                }
                else
                {
                    RemoveTestesRTQ32();
                }
                _paraChoqueInspecionado = value;
            }
        }

        /// <summary>
        /// Assigning an RTQ rebuilds the RTQ groups for the current Tipo, so Tipo should be set
        /// first when both change, as the service constructor does.
        /// </summary>
        public RTQEquipamentoProdutoPerigoso RTQ 
        {
            get
            {
                return _rtq;
            }
            set
            {
                _rtq = value;
                CarregarTestesRTQ();
            }
        }

        /// <summary>
        /// The three type flags act like radio buttons: setting one true changes Tipo and reloads
        /// the RTQ groups for that type. Setting false does nothing, so Tipo changes only when
        /// another flag is set true.
        /// </summary>
        public bool Inicial 
        {
            get
            {
                return Tipo == TipoCIPP.Inicial;
            }
            set
            {
                if (value == true)
                {
                    Tipo = TipoCIPP.Inicial;
                    CarregarTestesRTQ();
                }
            }
        }

        /// <summary>
        /// Same pattern as Inicial, for the periodic type.
        /// </summary>
        public bool Periodica
        {
            get
            {
                return Tipo == TipoCIPP.Periodica;
            }
            set
            {
                if (value == true)
                {
                    Tipo = TipoCIPP.Periodica;
                    CarregarTestesRTQ();
                }
            }
        }

        public bool Reforma
        {
            get
            {
                return Tipo == TipoCIPP.Reforma;
            }
            set
            {
                if (value == true)
                {
                    Tipo = TipoCIPP.Reforma;
                    CarregarTestesRTQ();
                }
            }
        }

        /// <summary>
        /// The coating flags follow the same radio pattern: choosing no coating removes the RTQ36
        /// group, and either coating adds it once. Setting false leaves Revestimento and the groups
        /// untouched.
        /// </summary>
        public bool NenhumRevestimento 
        {
            get
            {
                return Revestimento == TipoRevestimentoEquipamento.Nenhum;
            }
            set
            {
                if (value == true)
                {
                    Revestimento = TipoRevestimentoEquipamento.Nenhum;
                    RemoveTestesRTQ36();
                }
            }
        }

        public bool RevestimentoResina
        {
            get
            {
                return Revestimento == TipoRevestimentoEquipamento.Resina;
            }
            set
            {
                if (value == true)
                {
                    Revestimento = TipoRevestimentoEquipamento.Resina;
                    AdicionaTestesRTQ36();
                }
            }
        }

        public bool RevestimentoBorracha
        {
            get
            {
                return Revestimento == TipoRevestimentoEquipamento.Borracha;
            }
            set
            {
                if (value == true)
                {
                    Revestimento = TipoRevestimentoEquipamento.Borracha;
                    AdicionaTestesRTQ36();
                }
            }
        }

        public NumeroPlaca Placa { get; set; }
        public UGC.Comum.Negocio.Dominio.NumeroChassi Chassi { get; set; }
        public string RENAVAM { get; set; }
        public bool Usado { get; set; }
        public string Fabricante { get; set; }
        public DateTime DataConstrucao { get; set; }
        public Municipio CidadeConstrucao { get; set; }
        public string Equipamento { get; set; }
        public string NumeroSerie { get; set; }
        public string NumeroFrota { get; set; }
        public string AplicadorRevestimentoInterno { get; set; }
        public TipoEquipamentoProdutoPerigoso TipoEquipamento { get; set; }
        public decimal? EspessuraCalotas { get; set; }
        public decimal? EspessuraCostado { get; set; }
        public string Lacre { get; set; }
        public DateTime DataProximaInspecao { get; set; }
        public int NumeroRNC { get; set; }
        public TipoRevestimentoEquipamento Revestimento { get; set; }
        public TipoCIPP Tipo { get; set; }
        public int? NumeroCIPP { get; set; }
        public int? NumeroCIPPAnterior { get; set; }
        public int? NumeroOIAPPAnterior { get; set; }
        public int? NumeroCIV { get; set; }
        public string CertificadoDescontaminacao { get; set; }
        public string DescontaminadorRegistrado { get; set; }
        public string ObservacaoRelatorio { get; set; }
        public string ObservacaoRNC { get; set; }
        /// <summary>
        /// Stays at DateTime.MinValue when the service record has no reform dates; ConverteUGC
        /// treats MinValue as no date and sends null.
        /// </summary>
        public DateTime DataInicialReforma { get; set; }
        public DateTime DataFinalReforma { get; set; }
        public string ServicoReforma { get; set; }
        public string ProcedimentoReforma { get; set; }
        public string AcompanhamentoReforma { get; set; }
        public string NomeCliente { get; set; }
        public string NumeroNFVeiculo { get; set; }
        public List<GrupoProdutoPerigoso> Grupos { get; set; }
        public List<InspecaoRetorno> Reinspecoes { get; set; }
        public InspecaoEdicao EdicaoAtual { get; set; }
        /// <summary>
        /// Callback run at the end of every reorder of GruposTestes; when it is null, nothing is
        /// notified.
        /// </summary>
        public Action IniciarArvoreTeste { get; set; }
        public int? NumeroCIPP2Via { get; set; }
        public Checklist CheckList { get; set; }

        /// <summary>
        /// New inspection with the defaults from Novo.
        /// </summary>
        public InspecaoCIPP()
        {
            Novo();            
        }

        /// <summary>
        /// Starts from the same defaults and then attaches the photos from the mobile CSV import.
        /// </summary>
        public InspecaoCIPP(InspecaoMovelCSV inspecaoMovel)
        {
            Novo();
            AdicionarFotosInspecaoMovel(inspecaoMovel);
        }

        /// <summary>
        /// Rebuilds an inspection from a service record. Order matters near the end:
        /// ParaChoqueInspecionado goes through its setter to add or drop the RTQ32 group, Tipo is
        /// set before RTQ, and the RTQ setter then loads that type's groups while keeping the RTQ32
        /// group already in place.
        /// </summary>
        public InspecaoCIPP(Servicos.UGC.InspecaoCIPP i)
        {
            Codigo = i.Codigo;
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            // Matches the state by abbreviation against the local list; with no match, UF becomes
            // null.
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;

            if (i.NumeroPlaca != null)
                Placa = i.NumeroPlaca.Valor;

            if (i.NumeroChassi != null)
                Chassi = i.NumeroChassi.Valor;
            
            // A missing birth date is stored as the DateTimePicker minimum, which ConverteUGC
            // turns back into null.
            DataNascimento = i.DataNascimento ?? DateTimePicker.MinimumDateTime;
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;

            // The inspector and the technical manager are found by their UGC code among portal
            // users; an unknown code leaves them null.
            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => (x.CodUGC == i.Inspetor.Codigo));
            ResponsavelTecnico = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => (x.CodUGC == i.ResponsavelTecnico.Codigo));

            Observacao = i.Observacao;
            Procedimentos = i.Procedimentos;
            NumeracaoEspecial = i.NumeracaoEspecial;
            DocumentosReferencia = i.DocumentosReferencia;

            // Test groups start empty here and are filled later in this constructor by the bumper
            // and RTQ setters.
            GruposTestes = new List<GrupoTeste>();
            if (i.TesteCodigos != null)
            {
                // Each saved code triple (group, item, test) is resolved against the full
                // catalogue, and a triple with no matching test is dropped without error. Example:
                // codes 5/12/40 produce an InspecaoTeste only if group 5 has an item 12 that holds
                // test 40.
                Todos = new List<InspecaoTeste>();
                Conforme = i.Conforme;
                foreach (Servicos.UGC.InspecaoTesteCodigo tc in i.TesteCodigos)
                {
                    foreach (GrupoTeste gt in GrupoTeste.BuscarTodos().Where(x => x.Codigo == tc.CodGrupoTeste))
                    {
                        foreach (ItemTeste it in gt.Itens.Where(x => x.Codigo == tc.CodItemTeste))
                        {
                            Teste t = it.Testes.FirstOrDefault(x => x.Codigo == tc.CodTeste);

                            if (t != null)
                            {
                                Todos.Add(new InspecaoTeste(tc, t));
                            }
                        }
                    }
                }
            }

            RENAVAM = i.RENAVAM;
            Usado = i.Usado;
            Fabricante = i.Fabricante;
            DataConstrucao = i.DataConstrucao;
            if (i.CidadeConstrucao != null)
                CidadeConstrucao = Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CidadeConstrucao.Codigo);
            Equipamento = i.Equipamento;
            NumeroSerie = i.NumeroSerie;
            NumeroFrota = i.NumeroFrota;
            AplicadorRevestimentoInterno = i.AplicadorRevestimentoInterno;
            if (i.TipoEquipamento != null)
                TipoEquipamento = TipoEquipamentoProdutoPerigoso.BuscarTodos().FirstOrDefault(x => x.Codigo == i.TipoEquipamento.Codigo);
            EspessuraCalotas = i.EspessuraCalotas;
            EspessuraCostado = i.EspessuraCostado;
            Lacre = i.Lacre;
            // When the record has no next-inspection date, the current time is used.
            DataProximaInspecao = i.DataProximaInspecao ?? DateTime.Now;
            NumeroRNC = i.NumeroRNC;
            // The service enums sit one below the local ones, so service value 0 becomes local 1;
            // ConverteUGC subtracts the one again. Revestimento is assigned directly, without the
            // coating flag setters, so no group change happens here.
            Revestimento = (TipoRevestimentoEquipamento) ((int) i.Revestimento + 1);
            ParaChoqueInspecionado = i.ParaChoqueInspecionado;
            Tipo = (TipoCIPP) ((int) i.Tipo + 1);
            RTQ = RTQEquipamentoProdutoPerigoso.BuscarTodos().FirstOrDefault(x => x.Codigo == i.RTQ.Codigo);
            NumeroCIPP = i.NumeroCIPP;
            NumeroCIPPAnterior = i.NumeroCIPPAnterior;
            NumeroOIAPPAnterior = i.NumeroOIAPPAnterior;
            NumeroCIV = i.NumeroCIV;
            CertificadoDescontaminacao = i.CertificadoDescontaminacao;
            DescontaminadorRegistrado = i.DescontaminadorRegistrado;
            ObservacaoRelatorio = i.ObservacaoRelatorio;
            ObservacaoRNC = i.ObservacaoRNC;
            // Absent dates leave the properties at DateTime.MinValue.
            if (i.DataInicialReforma.HasValue)
                DataInicialReforma = i.DataInicialReforma.Value;
            if (i.DataFinalReforma.HasValue)
                DataFinalReforma = i.DataFinalReforma.Value;
            ServicoReforma = i.ServicoReforma;
            ProcedimentoReforma = i.ProcedimentoReforma;
            AcompanhamentoReforma = i.AcompanhamentoReforma;
            NomeCliente = i.NomeCliente;
            NumeroNFVeiculo = i.NumeroNFVeiculo;
            NumeroCIPP2Via = i.NumeroCIPP2Via;

            // Only the checklist code is carried over.
            CheckList = i.Checklist != null ? new Checklist
            {
                Codigo = i.Checklist.Codigo
            } : null;


            // Edicoes is replaced only when the record has an edit list; Novo is not called in
            // this constructor, so otherwise the field stays null.
            if (i.Edicoes != null)
                Edicoes = i.Edicoes.Select(x => new InspecaoEdicao(x)).ToList();
            // Starts a new edit entry timestamped at load time, which ConverteUGC sends back as
            // EdicaoAtual.
            EdicaoAtual = new InspecaoEdicao();
            EdicaoAtual.DataHora = DateTime.Now;
            Grupos = i.Grupos.Select(x => new GrupoProdutoPerigoso(x)).ToList();
            Reinspecoes = i.Reinspecoes.Select(x => new InspecaoRetorno(x)).ToList();
            Fotos.AddRange(i.Fotos.Select(x => new InspecaoFoto(x)));
            Reinspecao = i.Reinspecao;
        }

        public override void CarregaTestes(List<InspecaoTeste> testes1)
        {
            // Saves Conforme around the base load so that loading tests does not change the
            // conformity already held. Example: if Conforme is false before the call, it is false
            // after it, whatever the base does.
            bool conf = Conforme;
            base.CarregaTestes(testes1);
            Conforme = conf;
        }

        /// <summary>
        /// Default state for a new inspection. All four dates start at the current time, the state
        /// comes from Orgao.Instancia's municipality and the observation text from the parameters.
        /// Every list starts empty, so later Add and LINQ calls have a list to work on.
        /// </summary>
        private void Novo()
        {
            //Vencimento por padrão é igual a data da inspeção
            DataInspecao = DateTime.Now;
            DataEmissao = DateTime.Now;
            DataVencimento = DateTime.Now;
            DataProximaInspecao = DateTime.Now;
            Conforme = true;
            UF = Orgao.Instancia.Municipio.UF;
            Observacao = Parametro.Instancia.ObservacaoCIPP;
            Usado = true;
            GruposTestes = new List<GrupoTeste>();
            Todos = new List<InspecaoTeste>();
            Edicoes = new List<InspecaoEdicao>();
            Grupos = new List<GrupoProdutoPerigoso>();
            Reinspecoes = new List<InspecaoRetorno>();
        }

        /// <summary>
        /// Sets DataInspecao from the reinspections: the first approved one in list order wins,
        /// otherwise the earliest by DataHora. Example: rejected at 10:00 and approved at 14:00
        /// gives 14:00, while two rejected ones at 10:00 and 09:00 give 09:00. With no
        /// reinspections the date is left alone.
        /// </summary>
        public void CarregaDataInspecao()
        {
            if (Reinspecoes != null && Reinspecoes.Count > 0)
            {
                var reinspecao = Reinspecoes.FirstOrDefault(x => x.Aprovado);
                DataInspecao = reinspecao != null
                          ? reinspecao.DataHora
                          : Reinspecoes.OrderBy(x => x.DataHora).First().DataHora;
            }
        }

        /// <summary>
        /// Appends the description on a new line, or uses it alone when the current text is empty;
        /// the two methods below follow the same rule for their own fields.
        /// </summary>
        public void AcrescentaObservacaoCIPP(Observacao observacao)
        {
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao.Descricao : Observacao + Environment.NewLine + observacao.Descricao;
        }

        public void AcrescentaObservacaoRNC(Observacao observacao)
        {
            ObservacaoRNC = string.IsNullOrEmpty(ObservacaoRNC) ? observacao.Descricao : ObservacaoRNC + Environment.NewLine + observacao.Descricao;
        }

        public void AcrescentaObservacaoRelatorio(Observacao observacao)
        {
            ObservacaoRelatorio = string.IsNullOrEmpty(ObservacaoRelatorio) ? observacao.Descricao : ObservacaoRelatorio + Environment.NewLine + observacao.Descricao;
        }

        /// <summary>
        /// Uses the title or the description depending on the parameter, treats null as empty and
        /// joins with " / ". Example: "A" plus "B" becomes "A / B", and with an empty current value
        /// the result is just "B".
        /// </summary>
        public void AcrescentaProcedimento(ProcedimentoInterno procedimentoInterno)
        {
            var descr = Parametro.Instancia.AdicionarTituloProcedimentoInternoCI ? procedimentoInterno.Titulo : procedimentoInterno.Descricao;
            var descricao = descr??string.Empty;
            Procedimentos = string.IsNullOrEmpty(Procedimentos) ? descricao : Procedimentos + " / " + descricao;
        }

        /// <summary>
        /// Carrega os testes que estão no RTQ selecionado e o no tipo de teste selecionado
        /// </summary>
        private void CarregarTestesRTQ()
        {
            // The codes of the two extra groups come from application settings.
            int rtq32 = Properties.Settings.Default.CodigoGrupoTesteRTQ32;
            int rtq36 = Properties.Settings.Default.CodigoGrupoTesteRTQ36;

            // Keeps only the RTQ32 and RTQ36 groups, which belong to the bumper and coating
            // choices, and drops every group from the earlier RTQ or type.
            GruposTestes = GruposTestes.Where(x => x.Codigo == rtq32 || x.Codigo == rtq36).ToList();

            // With no RTQ the list is only reduced, and neither the reorder nor the callback runs.
            if (RTQ != null)
            {
                // Takes the RTQ's groups that are configured for the current Tipo.
                List<GrupoTeste> grupos = RTQ.Grupos.Where(x => x.TipoCIPP == Tipo).Select(x => x.GrupoTeste).ToList();

                GruposTestes.AddRange(grupos);
                OrdenarGruposTestes();
            }
        }

        /// <summary>
        /// Verifica se a CI possui os testes do RTQ32 e caso possua os remove
        /// </summary>
        private void RemoveTestesRTQ32()
        {
            RemoverTestes(Properties.Settings.Default.CodigoGrupoTesteRTQ32);
        }

        private void AdicionaTestesRTQ32()
        {
            AdicionarTestes(Properties.Settings.Default.CodigoGrupoTesteRTQ32);
        }

        private void RemoveTestesRTQ36()
        {
            RemoverTestes(Properties.Settings.Default.CodigoGrupoTesteRTQ36);
        }

        private void AdicionaTestesRTQ36()
        {
            AdicionarTestes(Properties.Settings.Default.CodigoGrupoTesteRTQ36);
        }

        /// <summary>
        /// Adds the group from the catalogue only when no group with that code is present, so a
        /// second call never duplicates it.
        /// </summary>
        private void AdicionarTestes(int codigoGrupoTeste)
        {
            if (GruposTestes.All(x => x.Codigo != codigoGrupoTeste))
            {
                var grupo = GrupoTeste.BuscarTodos().FirstOrDefault(x => x.Codigo == codigoGrupoTeste);
                GruposTestes.Add(grupo);
                OrdenarGruposTestes();
            }
        }

        /// <summary>
        /// Replaces the list with a filtered copy and reorders only when something was actually
        /// removed, so the callback does not fire when nothing changed.
        /// </summary>
        private void RemoverTestes(int codigoGrupoTeste)
        {
            if (GruposTestes.Any(x => x.Codigo == codigoGrupoTeste))
            {
                GruposTestes = GruposTestes.Where(x => x.Codigo != codigoGrupoTeste).ToList();
                OrdenarGruposTestes();
            }
        }

        /// <summary>
        /// Ordena os grupo de testes na seguinte ordem:
        /// Grupos do RTQ
        /// Grupo do RTQ 36
        /// Grupo do RTQ 32
        /// </summary>
        private void OrdenarGruposTestes()
        {

            // Builds a new list in three buckets and keeps the relative order inside each one.
            // Example: [RTQ32, A, RTQ36, B] becomes [A, B, RTQ36, RTQ32].
            var CodigoRTQ36 = Properties.Settings.Default.CodigoGrupoTesteRTQ36;
            var CodigoRTQ32 = Properties.Settings.Default.CodigoGrupoTesteRTQ32;

            var gruposRTQ = GruposTestes.Where(x => x.Codigo != CodigoRTQ36 && x.Codigo != CodigoRTQ32).ToList();
            var gruposRTQ36 = GruposTestes.Where(x => x.Codigo == CodigoRTQ36).ToList();
            var gruposRTQ32 = GruposTestes.Where(x => x.Codigo == CodigoRTQ32).ToList();

            GruposTestes = new List<GrupoTeste>();

            GruposTestes.AddRange(gruposRTQ);
            GruposTestes.AddRange(gruposRTQ36);
            GruposTestes.AddRange(gruposRTQ32);

            // Tells the registered callback that the group list changed.
            if (IniciarArvoreTeste != null)
                IniciarArvoreTeste();
        }

        /// <summary>
        /// Maps this inspection to the service type. As a side effect, a null NumeroNF is also set
        /// to empty on this object. Inspetor, ResponsavelTecnico (with their CodUGC) and RTQ must
        /// be set, because they are dereferenced without checks.
        /// </summary>
        private Servicos.UGC.InspecaoCIPP ConverteUGC()
        {
            VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCIPP i = new Servicos.UGC.InspecaoCIPP();
            i.Codigo = Codigo;
            if(NumeroNF==null)
                NumeroNF = String.Empty;
            i.NumeroNF = NumeroNF;
            i.NumeroOS = NumeroOS;
            i.NumeroOSIntegracao = NumeroOSIntegracao;
            i.DataInspecao = DataInspecao;
            i.Proprietario = Proprietario;
            i.CPF = CPF;
            i.CNPJ = CNPJ;
            i.Endereco = Endereco;
            // Turns the birth-date sentinel back into null.
            i.DataNascimento = (DataNascimento != DateTimePicker.MinimumDateTime) ? DataNascimento : (DateTime?)null;
            // An address that holds the placeholder text is sent as empty.
            if (i.Endereco != null && i.Endereco.Contains("Preenchimento não necessário"))
                i.Endereco = string.Empty;
            i.Municipio = Municipio;
            i.UF = UF.MapearUGC();
            i.CEP = CEP;
            i.Telefone = Telefone;
            i.Fax = Fax;
            i.Email = Email;
            i.NomeCondutor = NomeCondutor;
            i.Conforme = Conforme;
            // The typing user is always the program's current portal user.
            i.UsuarioDigitacao = new Servicos.UGC.UsuarioPortal() { Codigo = Programa.Instancia.CodigoUsuarioPortal };
            i.DataEmissao = DataEmissao;
            // Plate and chassis are sent only when non-empty; otherwise they stay null.
            i.NumeroPlaca = null;
            if (!String.IsNullOrEmpty(Placa))
                i.NumeroPlaca = new Servicos.UGC.NumeroPlaca { Valor = Placa.Valor };
            i.NumeroChassi = null;
            if (!String.IsNullOrEmpty(Chassi))
                i.NumeroChassi = new Servicos.UGC.NumeroChassi { Valor = Chassi.Valor };
            i.DataVencimento = DataVencimento;
            i.NumeracaoEspecial = NumeracaoEspecial;
            i.Observacao = Observacao;
            i.Procedimentos = Procedimentos;
            i.DocumentosReferencia = DocumentosReferencia;
            i.Inspetor = new Servicos.UGC.UsuarioPortal() { Codigo = Inspetor.CodUGC.Value };
            i.ResponsavelTecnico = new Servicos.UGC.UsuarioPortal() { Codigo = ResponsavelTecnico.CodUGC.Value };
            i.UsuarioInspetor = new Servicos.UGC.UsuarioPortal() { Codigo = Inspetor.CodUGC.Value };
            i.UsuarioResponsavelTecnico = new Servicos.UGC.UsuarioPortal() { Codigo = ResponsavelTecnico.CodUGC.Value };
            
            i.RENAVAM = RENAVAM;
            i.Usado = Usado;
            i.Fabricante = Fabricante;
            i.DataConstrucao = DataConstrucao;
            i.CidadeConstrucao = null;
            if (CidadeConstrucao != null)
                i.CidadeConstrucao = new Servicos.UGC.Cidade { Codigo = CidadeConstrucao.Codigo };
            i.Equipamento = Equipamento;
            i.NumeroSerie = NumeroSerie;
            i.NumeroFrota = NumeroFrota;
            i.AplicadorRevestimentoInterno = AplicadorRevestimentoInterno;
            i.TipoEquipamento = null;
            if (TipoEquipamento != null)
                i.TipoEquipamento = new Servicos.UGC.TipoEquipamentoProdutoPerigoso { Codigo = TipoEquipamento.Codigo };
            i.EspessuraCalotas = EspessuraCalotas;
            i.EspessuraCostado = EspessuraCostado;
            i.Lacre = Lacre;
            i.DataProximaInspecao = DataProximaInspecao;
            i.NumeroRNC = NumeroRNC;
            // Subtracts one to return to the service numbering, matching the +1 in the
            // constructor.
            i.Revestimento = (Servicos.UGC.TipoRevestimentoEquipamento) ((int) Revestimento - 1);
            i.ParaChoqueInspecionado = ParaChoqueInspecionado;
            i.RTQ = new Servicos.UGC.RTQEquipamentoProdutoPerigoso { Codigo = RTQ.Codigo };
            i.Tipo = (Servicos.UGC.TipoCIPP) ((int) Tipo - 1);
            i.NumeroCIPP = NumeroCIPP;
            i.NumeroCIPPAnterior = NumeroCIPPAnterior;
            i.NumeroOIAPPAnterior = NumeroOIAPPAnterior;
            i.NumeroCIV = NumeroCIV;
            i.CertificadoDescontaminacao = CertificadoDescontaminacao;
            i.DescontaminadorRegistrado = DescontaminadorRegistrado;
            i.ObservacaoRelatorio = ObservacaoRelatorio;
            i.ObservacaoRNC = ObservacaoRNC;
            i.DataInicialReforma = null;
            // MinValue means no reform date and is sent as null.
            if (DataInicialReforma != DateTime.MinValue)
                i.DataInicialReforma = DataInicialReforma;
            i.DataFinalReforma = null;
            if (DataFinalReforma != DateTime.MinValue)
                i.DataFinalReforma = DataFinalReforma;
            i.ServicoReforma = ServicoReforma;
            i.ProcedimentoReforma = ProcedimentoReforma;
            i.AcompanhamentoReforma = AcompanhamentoReforma;
            i.NomeCliente = NomeCliente;
            i.NumeroNFVeiculo = NumeroNFVeiculo;
            // The status follows Conforme directly.
            i.Situacao = Conforme ? Servicos.UGC.SituacaoCIPP.Aprovada : Servicos.UGC.SituacaoCIPP.Reprovada;
            i.NumeroCIPP2Via = NumeroCIPP2Via;
            //Testes
            i.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();
            if (EdicaoAtual != null)
                i.EdicaoAtual = EdicaoAtual.MapearUGC();
            i.Grupos = Grupos.Select(x => x.ConverteUGC()).ToArray();
            i.Reinspecoes = Reinspecoes.Select(x => x.ConverteUGC()).ToArray();
            i.Reinspecao = Reinspecao;
            i.Checklist = CheckList != null ? new Servicos.UGC.Checklist { Codigo = CheckList.Codigo } : null;
            return i;
        }

        /// <summary>
        /// Loads the previous CIPP for the current plate and copies vehicle, equipment and owner
        /// data onto this object. It returns true only when the service returned a CIPP. Any
        /// failure is rethrown with a message, keeping the original as the inner exception.
        /// </summary>
        public bool ObterMedicoesInspecaoAnterior()
        {
            try
            {
                bool retorno = false;
                Servicos.UGC.SaidaObterInspecaoAnterior dados = Servicos.WSEnvioUGC.ObterInspecaoAnteriorCIPP(Placa);

                if (dados != null)
                {
                    if(dados.CIPP != null)
                    {
                        // Creates the vehicle object on demand before copying into it.
                        if (Veiculo == null) Veiculo = new InspecaoVeiculo();
                            if(dados.CIPP.VeiculoAtual != null)
                                Veiculo.CopiarDadosVeiculo(dados.CIPP.VeiculoAtual);
                        RENAVAM = dados.CIPP.RENAVAM;
                        // A missing chassis becomes an empty string.
                        Chassi = dados.CIPP.NumeroChassi != null?dados.CIPP.NumeroChassi.Valor:"";
                        NomeCliente = dados.CIPP.NomeCliente;
                        Equipamento = dados.CIPP.Equipamento;
                        if (dados.CIPP.TipoEquipamento != null)
                            TipoEquipamento = new TipoEquipamentoProdutoPerigoso(dados.CIPP.TipoEquipamento);
                        NumeroFrota = dados.CIPP.NumeroFrota;
                        NumeroNF = dados.CIPP.NumeroNF;
                        NumeroNFVeiculo = dados.CIPP.NumeroNFVeiculo;
                        NumeroSerie = dados.CIPP.NumeroSerie;
                        Lacre = dados.CIPP.Lacre;
                        Fabricante = dados.CIPP.Fabricante;
                        if (dados.CIPP.CidadeConstrucao != null)
                            CidadeConstrucao = new Municipio(dados.CIPP.CidadeConstrucao);
                        Municipio = dados.CIPP.Municipio;

                        if (dados.CIPP.UF != null)
                            UF = new UF(dados.CIPP.UF);
                        AplicadorRevestimentoInterno = dados.CIPP.AplicadorRevestimentoInterno;
                        // Unlike the constructor, this maps the coating by member name rather than
                        // by numeric offset.
                        Revestimento = (TipoRevestimentoEquipamento)Enum.Parse(typeof(TipoRevestimentoEquipamento), dados.CIPP.Revestimento.ToString());
                        EspessuraCalotas = dados.CIPP.EspessuraCalotas;
                        EspessuraCostado = dados.CIPP.EspessuraCostado;
                        // Groups and photos are replaced only when the previous record has some,
                        // so an empty list there does not wipe the current data.
                        if (dados.CIPP.Grupos != null && dados.CIPP.Grupos.Count() > 0)
                            Grupos = dados.CIPP.Grupos.Select(x => new GrupoProdutoPerigoso(x)).ToList();
                        if (dados.CIPP.Fotos != null && dados.CIPP.Fotos.Count() > 0)
                            Fotos = dados.CIPP.Fotos.Select(x => new InspecaoFoto(x)).ToList();
                        CopiarDadosProprietario(dados.CIPP);
                        if (dados.CIPP.Inspetor != null)
                            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(w => w.Codigo == dados.CIPP.Inspetor.Codigo);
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
        /// Saves locally first, then registers with the service, and writes the FTP file only for a
        /// conforming inspection. The code and RNC number assigned by the service are copied back
        /// at the end, so if the service call throws they keep their old values.
        /// </summary>
        public void Grava()
        {
            Cliente c = new Cliente();
            c.Grava(this);
            var inspecao = Servicos.WSEnvioUGC.CadastrarCIPP(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal);
            if (Conforme)
            {
                FTPHelper.GravarArquivoFTP(this);
            }
            Codigo = inspecao.Codigo;
            NumeroRNC = inspecao.NumeroRNC;            
        }

        public void GeraArquivoFTP()
        {
            try
            {
                // Errors from the service are swallowed, so the caller gets no signal of failure.
                Servicos.WSEnvioUGC.GerarArquivoFTPCIPP(Codigo);
            }
            catch (Exception)
            {
            }
        }

        public static SaldoEmpresa ObterSaldoPrePago()
        {
            // The balance is looked up with the CIPP service code from settings.
            return SaldoEmpresa.ObterSaldoPrePago(Properties.Settings.Default.CodigoServicoCIPP);
        }

        /// <summary>
        /// Passes the filters straight to the service; null filters are handed on unchanged.
        /// </summary>
        public static List<Servicos.UGC.InspecaoCIPP> Buscar(NumeroPlaca placa, UGC.Comum.Negocio.Dominio.NumeroChassi chassi, DateTime? dataInicial, DateTime? dataFinal, int? numeroCIPP, int? numeroRNC, string numeracaoEspecial, int? codSituacao)
        {
            return Servicos.WSEnvioUGC.ListarCIPP(placa, chassi, dataInicial, dataFinal, numeroCIPP, numeroRNC, numeracaoEspecial, codSituacao);
        }

        /// <summary>
        /// Returns the raw service record; the service-record constructor turns it into a local
        /// object.
        /// </summary>
        public static Servicos.UGC.InspecaoCIPP Obter(int codigo)
        {
            return Servicos.WSEnvioUGC.ObterCIPP(codigo);
        }

        /// <summary>
        /// Deactivates by code, sending the user's Codigo and the reason shifted down by one like
        /// the other enums.
        /// </summary>
        public static void Desativar(int codigo, Usuario usuario, MotivoCancelamento motivo, string observacao)
        {
            Servicos.UGC.UsuarioPortal usuarioPortal = new Servicos.UGC.UsuarioPortal();
            usuarioPortal.Codigo = usuario.Codigo;
            Servicos.WSEnvioUGC.DesativarCIPP(codigo, usuarioPortal, (Servicos.UGC.MotivoCancelamentoCIPP)((int)motivo - 1), observacao);
        }
    }
}
