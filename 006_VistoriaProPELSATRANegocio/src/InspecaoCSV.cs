/*
 * Models a CSV inspection in the business layer and keeps a local database row and a remote UGC
 * record in step with it. An instance is built in one of three ways: from the local row for a
 * mobile capture (InspecaoMovelCSV), fresh from that capture through Novo, or from a UGC service
 * record. Editing methods such as SelecionaTipo, SelecionaAutorizacao, CorrigePlaca, CorrigeChassi
 * and BuscarBIN change the type, authorization, scopes and vehicle snapshots, recompute
 * DataVencimento, and can start a background nonconformity check. Grava rewrites every local child
 * row from the current state. SalvarDENATRAN saves locally, registers the record through
 * WSEnvioUGC, stores the returned CSV number and then saves the CI. Import helpers fill
 * measurement sections from equipment files, and fill vehicle, owner, GNV and Sinistro data from
 * an external integration database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis.exception;
using VistoriaPro.PELSATRA.Uteis;
using VistoriaPro.PELSATRA.Negocio.Properties;
using TipoCSV = VistoriaPro.PELSATRA.Negocio.Enums.TipoCSV;
using SituacaoCSV = VistoriaPro.PELSATRA.Negocio.Enums.SituacaoCSV;
using TipoAnaliseGases = VistoriaPro.PELSATRA.Negocio.Enums.TipoAnaliseGases;
using TipoDadosVeiculo = VistoriaPro.PELSATRA.Negocio.Enums.TipoDadosVeiculo;
using SituacaoInspecaoMovel = VistoriaPro.PELSATRA.Negocio.Enums.SituacaoInspecaoMovel;
using Certificado = VistoriaPro.PELSATRA.Negocio.Enums.Certificado;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed partial class InspecaoCSV : Inspecao, IInspecaoMedicoes
    {
        /// <summary>
        /// Capture record this inspection belongs to; it supplies the plate or chassi
        /// identification, the Linha equipment, Latitude and the inspector. Novo, Persiste,
        /// ValidaVeiculo, BuscarBIN and the save methods all dereference it, so it must be set
        /// before any of them run.
        /// </summary>
        public InspecaoMovelCSV InspecaoMovelCSV { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        /// <summary>
        /// Set by SelecionaAutorizacao to the authorization's Numero, or to null; ConverteUGC sends
        /// an Autorizacao only when this has a value.
        /// </summary>
        public int? NumeroAutorizacao { get; set; }
        /// <summary>
        /// Filled together with DigitoVerificador from the service response in SalvarDENATRAN,
        /// written back by GravaNumeroCSV and combined in NumeroCSVComDigito.
        /// </summary>
        public int? NumeroCSV { get; set; }
        public int? DigitoVerificador { get; set; }
        public TipoCSV Tipo { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// Drives PodeEditar and PodeDesativar; SalvarLocalmente sets SalvoLocalmente, and
        /// SalvarDENATRAN sets Conforme or NaoConforme from the Conforme flag.
        /// </summary>
        public SituacaoCSV Situacao { get; set; }
        /// <summary>
        /// Private setter: assigned only by Carrega, the UGC constructor,
        /// CopiarInspetorInspecaoMovel and AutenticarInspetor.
        /// </summary>
        public Usuario Inspetor { get; private set; }
        /// <summary>
        /// Assigned by Carrega, the UGC constructor and AutenticarResponsavelTecnico, and cleared
        /// by the capture constructor while the capture is still Capturado or SalvoLocalmente.
        /// </summary>
        public Usuario ResponsavelTecnico { get; private set; }
        public int? NumeroCSVOriginal { get; set; }
        /// <summary>
        /// Code of the BIN vehicle query, set by BuscarBIN and cleared by CorrigeVeiculo;
        /// ConverteUGC reads its Value, so it must hold one before SalvarDENATRAN.
        /// </summary>
        public int? NumeroConsultaBIN { get; set; }
        public int? NumeroNaoConformidade { get; set; }
        public String RENAVAM { get; set; }
        /// <summary>
        /// Optional; when present, ValidarCI, Grava and SalvarCI act on it, and CopiarObservacaoCSV
        /// requires it.
        /// </summary>
        public InspecaoCSVCI CI { get; set; }
        public InspecaoOpacidade Opacidade { get; set; }
        /// <summary>
        /// The two gas analyses share one persisted collection and are told apart by
        /// CodTipoAnaliseGases when loading.
        /// </summary>
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        public InspecaoVeiculoPesos Pesos { get; set; }
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        public InspecaoFrenagemMotocicleta FrenagemMotocicleta { get; set; }
        public InspecaoVeiculoGNV GNV { get; set; }
        public InspecaoSinistro Sinistro { get; set; }
        public InspecaoCITV CITV { get; set; }

        /// <summary>
        /// Snapshot built from the BIN query result; Veiculo (inherited) holds the current data and
        /// VeiculoAnterior a further copy, and all three are persisted into the same
        /// InspecaoVeiculo collection, distinguished by TipoDado.
        /// </summary>
        public InspecaoVeiculo VeiculoOriginal { get; set; }
        public InspecaoVeiculo VeiculoAnterior { get; set; }
        /// <summary>
        /// Replaced wholesale by CarregaEscopos; it is null after SelecionaAutorizacao(null), and
        /// Persiste then writes no scope rows.
        /// </summary>
        public List<Escopo> Escopos { get; set; }

        /// <summary>
        /// Set true by ImportarDadosIntegracao only when a matching integration row is found;
        /// BuscarBIN skips CopiarInspecaoAnterior when it is true.
        /// </summary>
        public bool CarregouIntegracao { get; set; }

        public string NumeroCSVComDigito
        {
            get
            {
                // For example NumeroCSV 12345 with DigitoVerificador 7 gives "12345-07"; null
                // parts format as empty, so two nulls give "-".
                return string.Format("{0}-{1:00}", NumeroCSV, DigitoVerificador);
            }
        }

        public bool EGNV
        {
            get
            {
                // GNVRetirada is not included, so the GNV section is converted and persisted only
                // for GNVInicial and GNV.
                return Tipo == TipoCSV.GNVInicial || Tipo == TipoCSV.GNV;
            }
        }

        public bool ESinistro
        {
            get
            {
                return Tipo == TipoCSV.Sinistrado;
            }
        }

        public bool PodeDesativar
        {
            get
            {
                // Same condition as PodeEditar: only AguardandoPrazo and NaoConforme allow it.
                return Situacao == SituacaoCSV.AguardandoPrazo || Situacao == SituacaoCSV.NaoConforme;
            }
        }

        public bool PodeEditar
        {
            get
            {
                return Situacao == SituacaoCSV.AguardandoPrazo || Situacao == SituacaoCSV.NaoConforme;
            }
        }

        public bool RequerAutorizacao
        {
            get
            {
                // Looks up the current Tipo in the table returned by TiposCSVRequerAutorizacao;
                // SelecionaTipo and CorrigeVeiculo consult the same table.
                return Enums.Enums.TiposCSVRequerAutorizacao()[Tipo];
            }
        }

        public bool CSVNormal
        {
            get
            {
                return Tipo == TipoCSV.Normal;
            }
        }

        public bool CSVSinistrado
        {
            get
            {
                return Tipo == TipoCSV.Sinistrado;
            }
        }

        public bool CSVGNVPeriodico
        {
            get
            {
                return Tipo == TipoCSV.GNV;
            }
        }

        public bool CSVGNVInicial
        {
            get
            {
                return Tipo == TipoCSV.GNVInicial;
            }
        }

        public bool CSVGNVRetirada
        {
            get
            {
                return Tipo == TipoCSV.GNVRetirada;
            }
        }
        /// <summary>
        /// True only for the CITV type; it gates the CITV section in CarregaAnterior, ConverteUGC
        /// and Grava.
        /// </summary>
        public bool Csvgnvcitv
        {
            get
            {
                return Tipo == TipoCSV.CITV;
            }
        }

        public bool CSVANTT
        {
            get
            {
                return Tipo == TipoCSV.ANTT;
            }
        }

        public bool CSVFabricacaoArtesanal
        {
            get
            {
                return Tipo == TipoCSV.FabricacaoArtesanal;
            }
        }

        public bool CSVAcessibilidade
        {
            get
            {
                return Tipo == TipoCSV.Acessibilidade;
            }
        }

        public bool TipoVeiculoValidoANTT
        {
            get
            {
                // Every non-ANTT type passes. ANTT passes only when Veiculo and Veiculo.Tipo are
                // present and the category code equals
                // Settings.Default.CodigoCategoriaVeiculoOnibus.
                return Tipo != TipoCSV.ANTT ||
                    (Tipo == TipoCSV.ANTT &&
                     Veiculo != null &&
                     Veiculo.Tipo != null &&
                     Veiculo.Tipo.Categoria.Codigo == Settings.Default.CodigoCategoriaVeiculoOnibus);
            }
        }

        /// <summary>
        /// Carries only Codigo: Carrega builds it from CodCheckList, and Persiste and ConverteUGC
        /// write only that code.
        /// </summary>
        public Checklist CheckList { get; set; }

        /// <summary>
        /// Write-only forwarder to the current Veiculo, so Veiculo must exist when it is assigned.
        /// </summary>
        public Action MetodoAnoFabricacaoInterface { set { Veiculo.MetodoAnoFabricacaoInterface = value; } }

        /// <summary>
        /// Leaves every section null; the other constructors chain here and then fill the fields.
        /// </summary>
        public InspecaoCSV()
            : base()
        {
        }

        /// <summary>
        /// Loads the stored inspection for this capture, or starts a new one through Novo when none
        /// exists.
        /// </summary>
        public InspecaoCSV(InspecaoMovelCSV inspecaoMovel)
            : this()
        {
            InspecaoMovelCSV = inspecaoMovel;
            using (var db = new VistoriaProDataContext())
            {
                // Matches on the capture code stored in the parent Inspecao row and takes the
                // first match.
                var i = db.InspecaoCSVs.FirstOrDefault(x => x.Inspecao.CodInspecaoMovel == inspecaoMovel.Codigo);
                if (i != null)
                {
                    Carrega(i);
                    // When the loaded vehicle has a Marca but its plate (for plate-identified
                    // captures) or its chassi (otherwise) no longer matches the capture, the
                    // identification has changed, so the vehicle snapshots are discarded.
                    if (Veiculo != null && Veiculo.Marca != null
                        && ((InspecaoMovelCSV.IdentificadoPorPlaca && (string)Veiculo.Placa != (string)InspecaoMovelCSV.PlacaLogica)
                            || (!InspecaoMovelCSV.IdentificadoPorPlaca && Veiculo.Chassi != (string)InspecaoMovelCSV.Chassi)))
                    {
                        CorrigeVeiculo();
                    }
                    // A capture that is not yet past Capturado or SalvoLocalmente drops any loaded
                    // technical manager, so one must be authenticated again.
                    if ((InspecaoMovelCSV.Situacao == SituacaoInspecaoMovel.Capturado || InspecaoMovelCSV.Situacao == SituacaoInspecaoMovel.SalvoLocalmente) && ResponsavelTecnico != null)
                    {
                        ResponsavelTecnico = null;
                    }
                }
                else
                    Novo();
            }
        }

        /// <summary>
        /// Rebuilds an inspection from a remote UGC record; local lookups resolve UF and users by
        /// matching codes or siglas.
        /// </summary>
        public InspecaoCSV(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCSV i)
            : this()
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
            // Matches by Sigla; UF is left null when the sigla is not found locally.
            UF = VistoriaPro.PELSATRA.Negocio.UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = new InspecaoVeiculo(i.VeiculoAtual);
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            if (i.Autorizacao != null) NumeroAutorizacao = i.Autorizacao.Codigo;
            NumeroCSV = i.NumeroCSV;
            DigitoVerificador = i.DigitoVerificadorCSV;
            // The remote type code is cast directly to the local enum.
            Tipo = (TipoCSV)i.Tipo.Codigo;
            Observacao = i.Observacao;
            // The remote situation number is shifted down by two before the cast, so remote 4
            // becomes local enum value 2.
            Situacao = (SituacaoCSV)(i.Situacao - 2);
            // Users are resolved by Codigo in the local list; an unknown code leaves the property
            // null.
            Inspetor = VistoriaPro.PELSATRA.Negocio.Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.Inspetor.Codigo);
            ResponsavelTecnico = VistoriaPro.PELSATRA.Negocio.Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.ResponsavelTecnico.Codigo);
            NumeroCSVOriginal = i.NumeroCSVOriginal;
            RENAVAM = i.RENAVAM;
            if (i.ConsultaVeiculo != null) NumeroConsultaBIN = i.ConsultaVeiculo.Codigo;
            NumeroNaoConformidade = i.NumeroNaoConformidade;
            VeiculoOriginal = new InspecaoVeiculo(i.VeiculoOriginal);

            // GNV, Sinistro and CITV always end up non-null, either defaults or remote data; the
            // measurement sections below stay null when the remote record has none.
            GNV = new InspecaoVeiculoGNV();
            Sinistro = new InspecaoSinistro();
            CITV = new InspecaoCITV();

            if (i.GNV != null)
                GNV = new InspecaoVeiculoGNV(i.GNV);

            if (i.Sinistro != null)
                Sinistro = new InspecaoSinistro(i.Sinistro);

            if (i.CITV != null)
                CITV = new InspecaoCITV(i.CITV);

            if (i.AnaliseGasesCL != null)
                AnaliseGasesCL = new InspecaoAnaliseGases(i.AnaliseGasesCL);

            if (i.AnaliseGasesGNV != null)
                AnaliseGasesGNV = new InspecaoAnaliseGases(i.AnaliseGasesGNV);

            if (i.Pesos != null)
                Pesos = new InspecaoVeiculoPesos(i.Pesos);

            if (i.LinhaMecanizada != null)
                LinhaMecanizada = new InspecaoLinhaMecanizada(i.LinhaMecanizada);

            if (i.FrenagemMotocicleta != null)
                FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(i.FrenagemMotocicleta);

            if (i.Opacidade != null)
                Opacidade = new InspecaoOpacidade(i.Opacidade);

            // Appends the remote photos converted to InspecaoFoto.
            Fotos.AddRange(i.Fotos.Select(x => new InspecaoFoto(x)));

            // Registers CalculaDataVencimento as the vehicle's MetodoAnoFabricacao callback.
            Veiculo.MetodoAnoFabricacao = new Action(CalculaDataVencimento);
        }

        /// <summary>
        /// Maps a local persistence row onto this instance: base fields first, then CSV fields,
        /// vehicle snapshots, sections, scopes and photos.
        /// </summary>
        void Carrega(Persistencia.InspecaoCSV i)
        {
            Carrega(i.Inspecao);

            // Replaces the capture object passed to the constructor with one built from the stored
            // code; CodInspecaoMovel must have a value.
            InspecaoMovelCSV = new InspecaoMovelCSV(i.Inspecao.CodInspecaoMovel.Value);
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            NumeroAutorizacao = i.NumeroAutorizacao;
            NumeroCSV = i.NumeroCSV;
            DigitoVerificador = i.DigitoVerificadorCSV;
            NumeroNaoConformidade = i.NumeroNaoConformidade;
            Tipo = (TipoCSV)i.CodTipoCSV;
            Observacao = i.Observacao;
            // Unlike the UGC constructor, the stored situation code is cast without any offset.
            Situacao = (SituacaoCSV)i.CodSituacaoCSV;
            // The user columns are nullable; each lookup runs only when a code is stored, and an
            // unmatched code yields null.
            if (i.CodUsuarioInspetor.HasValue) Inspetor = VistoriaPro.PELSATRA.Negocio.Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodUsuarioInspetor.Value);
            if (i.CodUsuarioResposavelTecnico.HasValue) ResponsavelTecnico = VistoriaPro.PELSATRA.Negocio.Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodUsuarioResposavelTecnico.Value);
            NumeroCSVOriginal = i.NumeroCSVOriginal;
            NumeroConsultaBIN = i.NumeroConsultaBIN;
            RENAVAM = i.RENAVAM;

            Persistencia.InspecaoCSVCI ci = i.InspecaoCSVCI;
            if (ci != null)
            {
                CI = new InspecaoCSVCI(ci);

                // The CI is linked to the capture only when the capture has a Latitude, the same
                // rule Novo applies.
                if (!string.IsNullOrEmpty(InspecaoMovelCSV.Latitude))
                {
                    CI.InspecaoMovelCSV = InspecaoMovelCSV;
                }
            }

            // Each snapshot kind is chosen by CodTipoDadosVeiculo, taking the first row of that
            // kind; a missing kind leaves the property unchanged.
            Persistencia.InspecaoVeiculo veiculo = i.Inspecao.InspecaoVeiculo.FirstOrDefault(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Atuais);
            if (veiculo != null)
            {
                Veiculo = new InspecaoVeiculo(veiculo);
            }

            Persistencia.InspecaoVeiculo veiculoOriginal = i.Inspecao.InspecaoVeiculo.FirstOrDefault(x => x.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Original);
            if (veiculoOriginal != null)
            {
                VeiculoOriginal = new InspecaoVeiculo(veiculoOriginal);
            }

            Persistencia.InspecaoVeiculo veiculoAnterior = i.Inspecao.InspecaoVeiculo.FirstOrDefault(x => x.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Anteriores);
            if (veiculoAnterior != null)
            {
                VeiculoAnterior = new InspecaoVeiculo(veiculoAnterior);
            }

            Persistencia.InspecaoOpacidade opacidade = i.Inspecao.InspecaoOpacidade;
            if (opacidade != null)
            {
                Opacidade = new InspecaoOpacidade(opacidade);
            }

            // Both analyses come from one collection, split by CodTipoAnaliseGases.
            Persistencia.InspecaoAnaliseGase analiseCL = i.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.CombustivelLiquido);
            if (analiseCL != null)
            {
                AnaliseGasesCL = new InspecaoAnaliseGases(analiseCL);
            }

            Persistencia.InspecaoAnaliseGase analiseGNV = i.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.GNV);
            if (analiseGNV != null)
            {
                AnaliseGasesGNV = new InspecaoAnaliseGases(analiseGNV);
            }

            Persistencia.InspecaoVeiculoPeso pesos = i.Inspecao.InspecaoVeiculoPeso;
            if (pesos != null)
            {
                Pesos = new InspecaoVeiculoPesos(pesos);
            }

            Persistencia.InspecaoLinhaMecanizada linhaMecanizada = i.Inspecao.InspecaoLinhaMecanizada;
            if (linhaMecanizada != null)
            {
                LinhaMecanizada = new InspecaoLinhaMecanizada(linhaMecanizada);
            }

            Persistencia.InspecaoFrenagemMotocicleta fm = i.Inspecao.InspecaoFrenagemMotocicleta;
            if (fm != null)
            {
                FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(fm);
            }

            Persistencia.InspecaoVeiculoGNV gnv = i.Inspecao.InspecaoVeiculoGNV;
            if (gnv != null)
                GNV = new InspecaoVeiculoGNV(gnv);

            Persistencia.InspecaoSinistro sinistro = i.Inspecao.InspecaoSinistro;
            if (sinistro != null)
                Sinistro = new InspecaoSinistro(sinistro);

            Persistencia.InspecaoCITV citv = i.Inspecao.InspecaoCITV;
            if (citv != null)
                CITV = new InspecaoCITV(citv);

            // Only the checklist code is kept.
            CheckList = i.Checklist == null ? null : new Checklist { Codigo = i.Checklist.CodCheckList };

            // Each stored scope code is resolved with First, which throws
            // InvalidOperationException if the code is missing from Escopo.BuscarTodos().
            List<Escopo> escopos = i.InspecaoEscopos.Select(escopo => Escopo.BuscarTodos().First(e => e.Codigo == escopo.CodEscopo)).ToList();
            CarregaEscopos(escopos);

            // Photos are reloaded from local storage for this inspection code under the CSV
            // certificate, replacing any current list.
            Fotos = InspecaoFoto.BuscarLocal(i.CodInspecao, VistoriaPro.PELSATRA.Negocio.Enums.Certificado.CSV);
            // Dereferences Veiculo, so the stored row must include an Atuais vehicle.
            Veiculo.MetodoAnoFabricacao = new Action(CalculaDataVencimento);
        }

        /// <summary>
        /// Loads the scopes defined for the CSV certificate and the given type; used when the type
        /// does not require an authorization.
        /// </summary>
        public void CarregaEscoposTipoCSV(TipoCSV tipo)
        {
            List<Escopo> escopos = Escopo.BuscarTodos().Where(e => e.Certificado == Certificado.CSV && e.TipoCSV == tipo).ToList();

            CarregaEscopos(escopos);
        }

        /// <summary>
        /// Replaces the list without copying; null is accepted and clears the scopes.
        /// </summary>
        void CarregaEscopos(List<Escopo> escopos)
        {
           Escopos = escopos;
        }

        /// <summary>
        /// Prefills this inspection from an earlier local CSV for the same plate.
        /// </summary>
        public void CopiarInspecaoAnterior()
        {
            using (var data = new VistoriaProDataContext())
            {
                // Reuses the newest record for the same plate inspected within 30 days before this
                // inspection's date, and only when it did not conform.
                var ins = data.InspecaoCSVs.OrderByDescending(i => i.CodInspecao).FirstOrDefault(i => i.Inspecao.InspecaoVeiculo.First(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Atuais).Placa == (string)InspecaoMovelCSV.PlacaLogica && i.Inspecao.DataInspecao > this.DataInspecao.AddDays(-30));
                // Only the single newest row in the window is checked, so if it conformed nothing
                // is copied, even when an older nonconforming row exists.
                if (ins != null && !ins.Inspecao.Conforme)
                {
                    CarregaAnterior(ins);
                    CarregouAnterior = true;
                }
            }
        }

        /// <summary>
        /// Copies owner, vehicle and selected section data from an earlier inspection.
        /// Type-specific sections are copied only when this inspection has the matching type.
        /// Measurements are copied only when approved, so rejected ones keep their current values.
        /// </summary>
        void CarregaAnterior(Persistencia.InspecaoCSV i)
        {
            Proprietario = i.Inspecao.Proprietario;
            // CPF and CNPJ are trimmed and are copied only when present, so a null source keeps
            // the current value.
            if (i.Inspecao.CPF != null) CPF = i.Inspecao.CPF.Trim();
            if (i.Inspecao.CNPJ != null) CNPJ = i.Inspecao.CNPJ.Trim();
            Endereco = i.Inspecao.Endereco;
            Municipio = i.Inspecao.Municipio;
            // Case-insensitive sigla match using First, which throws when no local UF matches.
            UF = VistoriaPro.PELSATRA.Negocio.UF.BuscarTodos().First(u => u.Sigla.ToUpper() == i.Inspecao.SiglaUF.ToUpper());
            CEP = i.Inspecao.CEP;
            Telefone = i.Inspecao.Telefone;
            Fax = i.Inspecao.Fax;
            Email = i.Inspecao.Email;
            NomeCondutor = i.Inspecao.NomeCondutor;
            NumeroNF = i.Inspecao.NumeroNF;
            NumeroOS = i.Inspecao.NumeroOS;
            // An earlier null observation leaves the current one unchanged.
            if (i.Observacao != null) Observacao = i.Observacao;

            Persistencia.InspecaoVeiculo veiculo = i.Inspecao.InspecaoVeiculo.FirstOrDefault(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Atuais);
            if (veiculo != null)
            {
                Veiculo = new InspecaoVeiculo(veiculo);
            }

            Persistencia.InspecaoVeiculoGNV gnv = i.Inspecao.InspecaoVeiculoGNV;
            if (gnv != null && EGNV)
                GNV = new InspecaoVeiculoGNV(gnv);

            Persistencia.InspecaoSinistro sinistro = i.Inspecao.InspecaoSinistro;
            if (sinistro != null && ESinistro)
                Sinistro = new InspecaoSinistro(sinistro);

            Persistencia.InspecaoCITV citv = i.Inspecao.InspecaoCITV;
            if (citv != null && Csvgnvcitv)
                CITV = new InspecaoCITV(citv);

            // Only analyses flagged Aprovado == true are copied, for both fuel types.
            Persistencia.InspecaoAnaliseGase analiseCL = i.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.CombustivelLiquido && x.Aprovado == true);
            if (analiseCL != null)
            {
                AnaliseGasesCL = new InspecaoAnaliseGases(analiseCL);
            }

            Persistencia.InspecaoAnaliseGase analiseGNV = i.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.GNV && x.Aprovado == true);
            if (analiseGNV != null)
            {
                AnaliseGasesGNV = new InspecaoAnaliseGases(analiseGNV);
            }

            Persistencia.InspecaoOpacidade opacidade = i.Inspecao.InspecaoOpacidade;
            if (opacidade != null && opacidade.Aprovado)
            {
                Opacidade = new InspecaoOpacidade(opacidade);
            }

            Persistencia.InspecaoLinhaMecanizada linhaMecanizada = i.Inspecao.InspecaoLinhaMecanizada;
            if (linhaMecanizada != null && linhaMecanizada.Aprovado)
            {
                LinhaMecanizada = new InspecaoLinhaMecanizada(linhaMecanizada);
            }

            // Motorcycle braking is copied without any approval check.
            Persistencia.InspecaoFrenagemMotocicleta fm = i.Inspecao.InspecaoFrenagemMotocicleta;
            if (fm != null)
            {
                FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(fm);
            }

            // The CI content is copied but its dates are reset: inspection date from this
            // inspection, emission and approval now, and expiry 30 days after this CSV's
            // DataEmissao, so an emission on day 1 gives a CI expiry on day 31.
            Persistencia.InspecaoCSVCI ci = i.InspecaoCSVCI;
            if (ci != null)
            {
                CI = new InspecaoCSVCI(ci);
                CI.DataInspecao = DataInspecao;
                CI.DataEmissao = DateTime.Now;
                CI.DataVencimento = DataEmissao.AddDays(30);
                CI.DataAprovacao = DateTime.Now.Date;
            }
        }

        VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCSV ConverteUGC()
        {
            VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCSV inspecaoUGC = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCSV();

            // A null NumeroNF is replaced with an empty string on this instance as well as in the
            // output.
            if (NumeroNF == null) NumeroNF = string.Empty;

            inspecaoUGC.NumeroNF = NumeroNF;
            inspecaoUGC.NumeroOS = NumeroOS;
            inspecaoUGC.NumeroOSIntegracao = NumeroOSIntegracao;
            inspecaoUGC.DataInspecao = DataInspecao;
            inspecaoUGC.Proprietario = Proprietario;
            inspecaoUGC.CPF = CPF;
            inspecaoUGC.CNPJ = CNPJ;
            inspecaoUGC.Endereco = Endereco;
            // An address containing the placeholder phrase is sent as empty.
            if (inspecaoUGC.Endereco != null && inspecaoUGC.Endereco.Contains("Preenchimento não necessário"))
                inspecaoUGC.Endereco = string.Empty;
            inspecaoUGC.Municipio = Municipio;
            inspecaoUGC.UF = UF.MapearUGC();
            inspecaoUGC.CEP = CEP;
            inspecaoUGC.Telefone = Telefone;
            inspecaoUGC.Fax = Fax;
            inspecaoUGC.Email = Email;
            inspecaoUGC.NomeCondutor = NomeCondutor;
            inspecaoUGC.Conforme = Conforme;
            if (CodigoUsuarioDigitacao.HasValue) inspecaoUGC.UsuarioDigitacao = new UsuarioPortal() { Codigo = CodigoUsuarioDigitacao.Value };
            inspecaoUGC.DataEmissao = DataEmissao;
            inspecaoUGC.DataVencimento = DataVencimento;
            inspecaoUGC.Tipo = new VistoriaPro.PELSATRA.Servicos.UGC.TipoCSV { Codigo = (int)Tipo };
            // The situation sent comes from Conforme, not from the local Situacao.
            inspecaoUGC.Situacao = Conforme ? VistoriaPro.PELSATRA.Servicos.UGC.SituacaoCSV.Conforme : VistoriaPro.PELSATRA.Servicos.UGC.SituacaoCSV.NaoConforme;
            // Users are sent by their NumeroDENATRAN rather than the local Codigo, and are left
            // out when that number is missing.
            if (Inspetor.NumeroDENATRAN.HasValue)
            {
                inspecaoUGC.Inspetor = new VistoriaPro.PELSATRA.Servicos.UGC.Usuario { Codigo = Inspetor.NumeroDENATRAN.Value };
            }
            if (ResponsavelTecnico.NumeroDENATRAN.HasValue) inspecaoUGC.ResponsavelTecnico = new VistoriaPro.PELSATRA.Servicos.UGC.Usuario { Codigo = ResponsavelTecnico.NumeroDENATRAN.Value };
            if (NumeroAutorizacao.HasValue) inspecaoUGC.Autorizacao = new VistoriaPro.PELSATRA.Servicos.UGC.Autorizacao { Codigo = NumeroAutorizacao.Value };
            inspecaoUGC.NumeroCSVOriginal = NumeroCSVOriginal;
            inspecaoUGC.Observacao = Observacao;
            inspecaoUGC.RENAVAM = RENAVAM;
            // Scopes are sent as codes only.
            inspecaoUGC.Escopos = Escopos.Select(x => new VistoriaPro.PELSATRA.Servicos.UGC.Escopo { Codigo = x.Codigo }).ToArray();

            if (Opacidade != null) inspecaoUGC.Opacidade = Opacidade.ConverteUGC();
            if (AnaliseGasesCL != null) inspecaoUGC.AnaliseGasesCL = AnaliseGasesCL.ConverteUGC();
            if (AnaliseGasesGNV != null) inspecaoUGC.AnaliseGasesGNV = AnaliseGasesGNV.ConverteUGC();
            if (Pesos != null) inspecaoUGC.Pesos = Pesos.ConverteUGC();
            if (LinhaMecanizada != null) inspecaoUGC.LinhaMecanizada = LinhaMecanizada.ConverteUGC();
            if (FrenagemMotocicleta != null) inspecaoUGC.FrenagemMotocicleta = FrenagemMotocicleta.ConverteUGC();

            // The GNV, Sinistro and CITV sections are sent only for their matching types, even
            // when objects exist for other types.
            if (EGNV && GNV != null)
                inspecaoUGC.GNV = GNV.ConverteUGC();

            if (ESinistro && Sinistro != null)
                inspecaoUGC.Sinistro = Sinistro.ConverteUGC();

            if (Csvgnvcitv && CITV != null)
                inspecaoUGC.CITV = CITV.ConverteUGC();

            inspecaoUGC.VeiculoOriginal = VeiculoOriginal.ConverteUGC();
            inspecaoUGC.VeiculoAtual = Veiculo.ConverteUGC();

            inspecaoUGC.ConsultaVeiculo = new VistoriaPro.PELSATRA.Servicos.UGC.ConsultaVeiculo { Codigo = NumeroConsultaBIN.Value };

            inspecaoUGC.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();

            inspecaoUGC.Checklist = CheckList == null ? null : new Servicos.UGC.Checklist { Codigo = CheckList.Codigo };
            return inspecaoUGC;
        }

        /// <summary>
        /// Initializes a new inspection from the capture. Tipo must be set before
        /// CarregaEscoposTipoCSV and CalculaDataVencimento, which both depend on it.
        /// </summary>
        void Novo()
        {
            DataInspecao = InspecaoMovelCSV.DataHoraAquisicaoLocal;
            DataEmissao = DateTime.Now;
            Conforme = true;
            UF = Orgao.Instancia.Municipio.UF;
            // A capture with a Latitude starts as Acessibilidade; otherwise it starts as Normal.
            Tipo = string.IsNullOrEmpty(InspecaoMovelCSV.Latitude) ? TipoCSV.Normal : TipoCSV.Acessibilidade;

            Opacidade = new InspecaoOpacidade();
            AnaliseGasesCL = new InspecaoAnaliseGases();
            AnaliseGasesGNV = new InspecaoAnaliseGases();
            LinhaMecanizada = new InspecaoLinhaMecanizada();
            FrenagemMotocicleta = new InspecaoFrenagemMotocicleta();

            GNV = new InspecaoVeiculoGNV();
            // The GNV next inspection date starts one year after DataEmissao, which was set just
            // above.
            GNV.DataProximaInspecao = DataEmissao.AddYears(1);
            Sinistro = new InspecaoSinistro();
            CITV = new InspecaoCITV();


            AnaliseGasesCL.Tipo = TipoAnaliseGases.CombustivelLiquido;
            AnaliseGasesGNV.Tipo = TipoAnaliseGases.GNV;

            // Opacity starts approved, and the measurement sections take their equipment from the
            // capture's Linha.
            Opacidade.Aprovado = true;
            Opacidade.Equipamento = InspecaoMovelCSV.Linha.Opacimetro;
            AnaliseGasesCL.Equipamento = InspecaoMovelCSV.Linha.AnalisadorGases;
            AnaliseGasesGNV.Equipamento = InspecaoMovelCSV.Linha.AnalisadorGases;
            LinhaMecanizada.Equipamento = InspecaoMovelCSV.Linha.LinhaMecanizada;

            // Starts with an empty test list, which ConverteUGC later converts.
            Todos = new List<InspecaoTeste>();

            // Creates the current vehicle before MetodoAnoFabricacao is registered on it below.
            NovoVeiculoAtual();
            CopiarInspetorInspecaoMovel(InspecaoMovelCSV);
            CarregaEscoposTipoCSV(Tipo);

            CalculaDataVencimento();

            Veiculo.MetodoAnoFabricacao = new Action(CalculaDataVencimento);

            // The CI is dated from DataInspecao and is linked to the capture only when a Latitude
            // exists.
            CI = new InspecaoCSVCI(DataInspecao);
            if (!string.IsNullOrEmpty(InspecaoMovelCSV.Latitude))
            {
                CI.InspecaoMovelCSV = InspecaoMovelCSV;
            }
        }

        /// <summary>
        /// Derives DataVencimento from DataEmissao and Tipo. CITV and GNV get one year; every other
        /// non-ANTT type, including GNVInicial and GNVRetirada, gets 30 days.
        /// </summary>
        public void CalculaDataVencimento()
        {
            // Age is the current calendar year minus AnoFabricacao with a strict greater-than: a
            // vehicle built 16 years ago gets six months, one built exactly 15 years ago gets one
            // year, and a null Veiculo also gets one year.
            if (Tipo == TipoCSV.ANTT)
            {
                // 6 meses se a identificacao anterior a 15 anos, 1 ano caso contrario
                if (Veiculo != null && (DateTime.Now.Year - Veiculo.AnoFabricacao > 15))
                {
                    DataVencimento = DataEmissao.AddMonths(6);
                }
                else
                {
                    DataVencimento = DataEmissao.AddYears(1);
                }
            }
            else if (Tipo == TipoCSV.CITV)
            {
                DataVencimento = DataEmissao.AddYears(1);
            }
            else if (Tipo == TipoCSV.GNV)
            {
                DataVencimento = DataEmissao.AddYears(1);
            }
            else
            {
                DataVencimento = DataEmissao.AddDays(30);
            }
        }

        /// <summary>
        /// Replaces Veiculo with a blank Atuais snapshot using the configured default
        /// classification.
        /// </summary>
        void NovoVeiculoAtual()
        {
            Veiculo = new InspecaoVeiculo();
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
            Veiculo.Classificacao = Parametro.Instancia.ClassificacaoVeiculo;
        }

        /// <summary>
        /// New Anteriores snapshot with automatic tare calculation on and automatic load
        /// calculation off.
        /// </summary>
        void NovoVeiculoAnterior()
        {
            VeiculoAnterior = new InspecaoVeiculo();
            VeiculoAnterior.TipoDado = TipoDadosVeiculo.Anteriores;
            VeiculoAnterior.CalcularAutomaticamenteCarga = false;
            VeiculoAnterior.CalcularAutomaticamenteTara = true;
        }

        /// <summary>
        /// Fills the persistence row; the base Persiste runs first for the shared Inspecao fields,
        /// and cliente must already be saved so its Codigo is usable.
        /// </summary>
        void Persiste(Persistencia.InspecaoCSV i, Cliente cliente)
        {
            Persiste(i.Inspecao);
            // The movement code is written only when the capture has one.
            if (InspecaoMovelCSV.CodigoMovimento.HasValue)
                i.CodMovimentoISV = InspecaoMovelCSV.CodigoMovimento.Value;

            i.Inspecao.CodInspecaoMovel = InspecaoMovelCSV.Codigo;
            i.Inspecao.CodCliente = cliente.Codigo;
            i.DataEmissao = DataEmissao;
            i.DataVencimento = DataVencimento;
            i.NumeroAutorizacao = NumeroAutorizacao;
            i.NumeroCSV = NumeroCSV;
            i.DigitoVerificadorCSV = DigitoVerificador;
            i.CodTipoCSV = (int)Tipo;
            i.Observacao = Observacao;
            i.CodSituacaoCSV = (int)Situacao;
            // Both user columns are reset before assignment, so clearing a user here also clears
            // the stored code.
            i.CodUsuarioInspetor = null;
            if (Inspetor != null)
            {
                i.CodUsuarioInspetor = Inspetor.Codigo;
            }
            i.CodUsuarioResposavelTecnico = null;
            if (ResponsavelTecnico != null)
            {
                i.CodUsuarioResposavelTecnico = ResponsavelTecnico.Codigo;
            }
            i.NumeroCSVOriginal = NumeroCSVOriginal;
            i.NumeroConsultaBIN = NumeroConsultaBIN;
            i.RENAVAM = RENAVAM;
            // All three snapshots go into the same collection, which Grava replaces with an empty
            // one just before this call.
            if (Veiculo != null) Veiculo.Persiste(i.Inspecao.InspecaoVeiculo);
            if (VeiculoOriginal != null) VeiculoOriginal.Persiste(i.Inspecao.InspecaoVeiculo);
            if (VeiculoAnterior != null) VeiculoAnterior.Persiste(i.Inspecao.InspecaoVeiculo);
            if (CheckList != null) i.CodCheckList = CheckList.Codigo;
            // Adds one scope row per scope; Grava has already queued the old rows for deletion.
            if (Escopos != null)
            {
                foreach (Escopo escopo in Escopos)
                {
                    Persistencia.InspecaoEscopo ie = new Persistencia.InspecaoEscopo();
                    ie.CodEscopo = escopo.Codigo;
                    i.InspecaoEscopos.Add(ie);
                }
            }
        }

        /// <summary>
        /// After remote registration, updates only the number, check digit and nonconformity
        /// columns in a separate context; nothing happens when no row has this Codigo.
        /// </summary>
        void GravaNumeroCSV()
        {
            using (var db = new VistoriaProDataContext())
            {
                var i = db.InspecaoCSVs.FirstOrDefault(x => x.CodInspecao == Codigo);
                if (i != null)
                {
                    i.NumeroCSV = NumeroCSV;
                    i.DigitoVerificadorCSV = DigitoVerificador;
                    i.NumeroNaoConformidade = NumeroNaoConformidade;
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Fills the inspector from the capture only when none is set, so an already authenticated
        /// inspector is kept.
        /// </summary>
        void CopiarInspetorInspecaoMovel(InspecaoMovelCSV inspecaoMovel)
        {
            if (Inspetor == null && inspecaoMovel.Inspetor != null)
            {
                Inspetor = inspecaoMovel.Inspetor;
            }
        }

        /// <summary>
        /// Queries the service for a nonconformity by plate, or by chassi when the capture is not
        /// plate-identified, and stores the answer in TemRNC.
        /// </summary>
        void ValidaVeiculo()
        {
            try
            {
                MensagemRNC = string.Empty;
                if (InspecaoMovelCSV.IdentificadoPorPlaca)
                {
                    if (string.IsNullOrEmpty(InspecaoMovelCSV.PlacaLogica))
                    {
                        ErroValidarRNC = true;
                        MensagemRNC = "Veículo não identificado";
                    }
                    else
                        TemRNC = VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ObterValidacaoCSV(InspecaoMovelCSV.PlacaLogica, (int)Tipo, string.Empty, 0);
                }
                else
                {
                    TemRNC = VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ObterValidacaoCSV(null, (int)Tipo, InspecaoMovelCSV.Chassi, 0);
                }
                // The error flag stays set only when the vehicle was not identified just above.
                ErroValidarRNC = !string.IsNullOrEmpty(MensagemRNC);
            }
            catch (NegocioException ex)
            {
                ErroValidarRNC = true;
                MensagemRNC = ex.Message;
            }
            ProcessandoRNC = false;
        }

        /// <summary>
        /// Nonconformity check state: ProcessandoRNC while running, TemRNC as the service answer
        /// (null until known), and ErroValidarRNC and MensagemRNC for failures.
        /// </summary>
        public bool ProcessandoRNC { get; private set; }
        public bool? TemRNC { get; private set; }
        public bool ErroValidarRNC { get; private set; }
        public string MensagemRNC { get; private set; }
        /// <summary>
        /// Optional callbacks: the first is invoked synchronously when a check starts, and the
        /// second receives the result and message.
        /// </summary>
        public Action IniciaVerificacaoNaoConformidade { get; set; }
        public Action<bool?, string> ConcluiVerificacaoNaoConformidade { get; set; }

        /// <summary>
        /// Resets the check state, notifies the start callback, then hands ValidaVeiculo to
        /// Paralelo.RodaEmThread with two further delegates: one marks an error, ends processing
        /// and reports a null result, and the other reports TemRNC and MensagemRNC.
        /// </summary>
        public void VerificaNaoConformidade()
        {
            ProcessandoRNC = true;
            ErroValidarRNC = false;
            MensagemRNC = string.Empty;
            TemRNC = null;
            if (IniciaVerificacaoNaoConformidade != null) IniciaVerificacaoNaoConformidade();
            Paralelo.RodaEmThread(
                ValidaVeiculo,
                () =>
                {
                    ErroValidarRNC = true;
                    ProcessandoRNC = false;
                    if (ConcluiVerificacaoNaoConformidade != null) ConcluiVerificacaoNaoConformidade(null, MensagemRNC);
                },
                () =>
                {
                    if (ConcluiVerificacaoNaoConformidade != null) ConcluiVerificacaoNaoConformidade(TemRNC, MensagemRNC);
                });

        }

        /// <summary>
        /// Discards the BIN-derived snapshots and the BIN number and starts a blank current
        /// vehicle. For types that require an authorization it also clears the authorization and
        /// scopes, since SelecionaAutorizacao(null) nulls both.
        /// </summary>
        void CorrigeVeiculo()
        {
            VeiculoOriginal = null;
            VeiculoAnterior = null;
            NumeroConsultaBIN = null;
            NovoVeiculoAtual();
            if (Enums.Enums.TiposCSVRequerAutorizacao()[Tipo]) SelecionaAutorizacao(null);
        }

        /// <summary>
        /// Also clears both prefill flags, so data loaded for the old identification is not treated
        /// as loaded, and then starts a new nonconformity check.
        /// </summary>
        void CorrigeVeiculoValidaNC()
        {
            CarregouAnterior = false;
            CarregouIntegracao = false;
            CorrigeVeiculo();
            VerificaNaoConformidade();
        }

        /// <summary>
        /// While Codigo is still 0 (Grava assigns it on the first save) the capture's chassi is
        /// corrected with persistence; otherwise it is changed without persisting.
        /// </summary>
        public void CorrigeChassi(UGC.Comum.Negocio.Dominio.NumeroChassi chassi)
        {
            if (Codigo == 0)
            {
                InspecaoMovelCSV.CorrigeChassi(chassi);
            }
            else
                InspecaoMovelCSV.CorrigeChassiSemPersistir(chassi);
            // With OS integration enabled, the OS number tied to the old identification is
            // cleared.
            if (Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                NumeroOS = "";
            }
            CorrigeVeiculoValidaNC();
        }

        /// <summary>
        /// Same flow as CorrigeChassi for the plate; the persisted path passes false as the second
        /// argument.
        /// </summary>
        public void CorrigePlaca(NumeroPlaca placa)
        {
            if (Codigo == 0)
            {
                InspecaoMovelCSV.CorrigePlaca(placa, false);
            }
            else
                InspecaoMovelCSV.CorrigePlacaSemPersistir(placa);

            if (Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                NumeroOS = "";
            }
            CorrigeVeiculoValidaNC();
        }

        /// <summary>
        /// Null clears the authorization and scopes. Otherwise the authorization must be usable,
        /// must have scopes, and must have a scope for the effective type. On any throw nothing has
        /// been changed yet.
        /// </summary>
        public void SelecionaAutorizacao(Autorizacao autorizacao)
        {
            if (autorizacao == null)
            {
                NumeroAutorizacao = null;
                CarregaEscopos(null);
            }
            else
            {
                if (autorizacao.PodeUsar == false)
                {
                    throw new NegocioException("A autorização deve estar com prazo válido e em situação de Ativa ou Bloqueada pela ITL!");
                }
                if (autorizacao.Escopos == null || autorizacao.Escopos.Count == 0)
                {
                    throw new NegocioException("Autorização sem escopos cadastrados!");
                }
                // GNVRetirada is checked as GNV and Acessibilidade as Normal; for example an
                // Acessibilidade CSV needs a scope whose TipoCSV is Normal.
                TipoCSV auxTipo = Tipo == TipoCSV.GNVRetirada ? TipoCSV.GNV : Tipo == TipoCSV.Acessibilidade ? TipoCSV.Normal : Tipo;
                if (autorizacao.Escopos.Any(x => x.TipoCSV.HasValue && x.TipoCSV.Value == auxTipo) == false)
                {
                    throw new NegocioException("Autorização não pode ser usada para o tipo de CSV escolhido!");
                }
                NumeroAutorizacao = autorizacao.Numero;
                CarregaEscopos(autorizacao.Escopos);
            }
        }

        /// <summary>
        /// Changes the type and keeps the authorization, scopes, observation and expiry consistent
        /// with it; selecting the current type does nothing.
        /// </summary>
        public void SelecionaTipo(TipoCSV tipo, Action alertar)
        {
            if (Tipo != tipo)
            {
                if (Enums.Enums.TiposCSVRequerAutorizacao()[tipo])
                {
                    // Switching between GNVInicial and GNVRetirada keeps the current authorization
                    // and does not restart the nonconformity check; any other switch to a type
                    // that needs an authorization clears it.
                    if (!((Tipo == TipoCSV.GNVInicial && tipo == TipoCSV.GNVRetirada)
                        || (Tipo == TipoCSV.GNVRetirada && tipo == TipoCSV.GNVInicial)))

                    {
                        SelecionaAutorizacao(null);
                        VerificaNaoConformidade();
                    }
                }
                else
                {
                    // Types without an authorization take their scopes straight from the type
                    // table.
                    SelecionaAutorizacao(null);
                    CarregaEscoposTipoCSV(tipo);
                    VerificaNaoConformidade();
                }

                // The configured ANTT text is appended on a new line, and only when it is
                // configured and not already in the observation.
                if (tipo == TipoCSV.ANTT)
                {
                    if (!string.IsNullOrEmpty(Parametro.Instancia.ObservacaoCSVANTT)
                        && (string.IsNullOrEmpty(Observacao)
                            || !Observacao.Contains(Parametro.Instancia.ObservacaoCSVANTT)))
                    {
                        AcrescentaObservacao(Parametro.Instancia.ObservacaoCSVANTT);
                    }
                }

                // The configured CITV text is appended after a space rather than a new line.
                if (tipo == TipoCSV.CITV)
                {
                    if (!string.IsNullOrEmpty(Parametro.Instancia.ObservacaoCSVCITV)
                        && (string.IsNullOrEmpty(Observacao)
                            || !Observacao.Contains(Parametro.Instancia.ObservacaoCSVCITV)))
                    {
                        AcrescentaObservacaoSemQuebra(Parametro.Instancia.ObservacaoCSVCITV);
                    }
                }

                // Tipo is assigned only after the checks above, which compare against the previous
                // value, and then the expiry is recomputed for the new type.
                Tipo = tipo;
                CalculaDataVencimento();
            }
        }

        /// <summary>
        /// Fetches the BIN vehicle data, seeds the snapshots from it, then prefills from the
        /// integration database or else from an earlier inspection.
        /// </summary>
        public void BuscarBIN()
        {
            if (string.IsNullOrEmpty(InspecaoMovelCSV.PlacaLogica)
                && string.IsNullOrEmpty(InspecaoMovelCSV.Chassi))
            {
                throw new NegocioException("Veículo não identificado!");
            }

            // A query failure is passed to MensagemIntegracao when set and is rethrown otherwise;
            // on the reported path consultaBIN stays null and the snapshots are left as they were.
            VistoriaPro.PELSATRA.Servicos.UGC.ConsultaVeiculo consultaBIN = null;
            try
            {
                consultaBIN = InspecaoVeiculo.ObterConsultaBINCSV(InspecaoMovelCSV.PlacaLogica, InspecaoMovelCSV.Chassi);
            }
            catch (NegocioException ex)
            {
                if (MensagemIntegracao != null)
                {
                    MensagemIntegracao(ex.Message);
                }
                else
                {
                    throw;
                }
            }

            if (consultaBIN != null)
            {
                NumeroConsultaBIN = consultaBIN.Codigo;
                // VeiculoOriginal.Copiar is called with the new VeiculoAnterior and then with the
                // current Veiculo, so both start from the BIN data.
                VeiculoOriginal = new InspecaoVeiculo(consultaBIN);

                NovoVeiculoAnterior();
                VeiculoOriginal.Copiar(VeiculoAnterior);

                VeiculoOriginal.Copiar(Veiculo);
            }

            // The configured classification is set after the copy, so it overrides whatever the
            // BIN data held.
            Veiculo.Classificacao = Parametro.Instancia.ClassificacaoVeiculo;

            // Both flags are reset so the checks below reflect only this lookup.
            CarregouIntegracao = false;
            CarregouAnterior = false;

            if (Parametro.Instancia.IntegrarBaseOS)
                ImportarDadosIntegracao();
            // An earlier inspection is used only when the integration database supplied nothing,
            // which includes when integration is disabled.
            if (!CarregouIntegracao)
                CopiarInspecaoAnterior();

            // For ANTT the expiry depends on AnoFabricacao, which the steps above may have
            // changed.
            if (Tipo == TipoCSV.ANTT)
                CalculaDataVencimento();
        }

        /// <summary>
        /// Joins with a space: "A" plus "B" gives "A B"; an empty observation is simply replaced.
        /// </summary>
        void AcrescentaObservacaoSemQuebra(string observacao)
        {
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao : Observacao + " " + observacao;
        }

        /// <summary>
        /// Joins with Environment.NewLine instead of a space; an empty observation is simply
        /// replaced.
        /// </summary>
        void AcrescentaObservacao(string observacao)
        {
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao : Observacao + Environment.NewLine + observacao;
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            AcrescentaObservacao(observacao.Descricao);
        }

        /// <summary>
        /// Requires a non-empty CI observation, rejects it when the CSV observation already
        /// contains it as a substring, and then appends it on a new line.
        /// </summary>
        public void CopiarObservacaoCI()
        {
            if (CI == null || string.IsNullOrEmpty(CI.Observacao))
            {
                throw new NegocioException("Observação do CI não está preenchida!");
            }

            if (Observacao != null && Observacao.Contains(CI.Observacao))
            {
                throw new NegocioException("Observação já contém a observação do CI!");
            }

            AcrescentaObservacao(CI.Observacao);
        }

        /// <summary>
        /// The reverse copy into the CI; CI must exist, and the substring duplicate check runs
        /// against the CI observation.
        /// </summary>
        public void CopiarObservacaoCSV()
        {
            if (string.IsNullOrEmpty(Observacao))
            {
                throw new NegocioException("Observação do CSV não está preenchida!");
            }

            if (CI.Observacao != null && CI.Observacao.Contains(Observacao))
            {
                throw new NegocioException("Observação já contém a observação do CSV!");
            }

            CI.AcrescentaObservacao(Observacao);
        }

        /// <summary>
        /// Opacity import needs a plate, because PlacaLogica is passed to the importer; the section
        /// is created when it is missing.
        /// </summary>
        void ImportarOpacidade(string caminho, bool napro)
        {
            if (InspecaoMovelCSV.IdentificadoPorPlaca)
            {
                if (Opacidade == null) Opacidade = new InspecaoOpacidade();
                if (napro)
                {
                    Opacidade.ImportarNapro(caminho, InspecaoMovelCSV.PlacaLogica);
                }
                else
                {
                    Opacidade.ImportarTecnomotor(caminho, InspecaoMovelCSV.PlacaLogica);
                }
            }
            else
            {
                throw new NegocioException("Veículo não identificado por placa!");
            }
        }

        public void ImportarOpacidadeNAPRO(string arquivo)
        {
            ImportarOpacidade(arquivo, true);
        }

        public void ImportarOpacidadeTecnomotor(string caminho)
        {
            ImportarOpacidade(caminho, false);
        }

        /// <summary>
        /// Each gas import replaces only the analysis types present in the result, so a type
        /// missing from the file keeps its current analysis.
        /// </summary>
        public void ImportarAnaliseGasesNAPROPCMultigas(string arquivo)
        {
            List<InspecaoAnaliseGases> analises = InspecaoAnaliseGases.ImportarNAPROPCMultigas(arquivo);
            var cl = analises.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            if (cl != null) AnaliseGasesCL = cl;
            var gnv = analises.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null) AnaliseGasesGNV = gnv;
        }

        public void ImportarAnaliseGasesTecnomotor(string arquivo)
        {
            List<InspecaoAnaliseGases> analises = InspecaoAnaliseGases.ImportarTecnomotor(arquivo);
            var cl = analises.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            if (cl != null) AnaliseGasesCL = cl;
            var gnv = analises.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null) AnaliseGasesGNV = gnv;
        }

        /// <summary>
        /// Unlike the other gas importers, this one takes the plate from the caller.
        /// </summary>
        public void ImportarAnaliseGasesAlfatest(string caminho, string placa)
        {
            List<InspecaoAnaliseGases> analises = InspecaoAnaliseGases.ImportarAlfatest(caminho, placa);
            var cl = analises.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            if (cl != null) AnaliseGasesCL = cl;
            var gnv = analises.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null) AnaliseGasesGNV = gnv;
        }

        /// <summary>
        /// The mechanized line importers load into the existing section, creating it only when
        /// missing.
        /// </summary>
        public void ImportarLinhaNapro(string arquivo)
        {
            if (LinhaMecanizada == null) LinhaMecanizada = new InspecaoLinhaMecanizada();
            LinhaMecanizada.ImportarNapro(arquivo);
        }

        public void ImportarLinhaBeissbarth(string arquivo)
        {
            if (LinhaMecanizada == null) LinhaMecanizada = new InspecaoLinhaMecanizada();
            LinhaMecanizada.ImportarBeissbarth(arquivo);
        }

        public void ImportarLinhaUniversal(string arquivo)
        {
            if (LinhaMecanizada == null) LinhaMecanizada = new InspecaoLinhaMecanizada();
            LinhaMecanizada.ImportarUniversal(arquivo);
        }

        /// <summary>
        /// Stores the inspector and passes the same user to the capture.
        /// </summary>
        public void AutenticarInspetor(Usuario usuario)
        {
            Inspetor = usuario;
            InspecaoMovelCSV.AutenticarInspetor(Inspetor);
        }

        /// <summary>
        /// Confirms the plate and saves the capture with the conformity flag before marking this
        /// record SalvoLocalmente and writing it through Grava.
        /// </summary>
        public void SalvarLocalmente()
        {
            InspecaoMovelCSV.ConfirmaPlaca();
            InspecaoMovelCSV.SalvarLocalmente(Conforme);
            Situacao = SituacaoCSV.SalvoLocalmente;
            // The typing user defaults to the portal user and is not overwritten once set.
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;
            Grava();
        }

        /// <summary>
        /// Registers the inspection remotely. ValidarCI runs before Grava, so an invalid CI stops
        /// the process before anything is written locally.
        /// </summary>
        public void SalvarDENATRAN()
        {
            //Tira foto pq nao tirou antes, mesmo isso tendo sido definido como obrigatorio na etapa de captura
            //Problema é que precisa validar antes de capturar as fotos. Se Tirarmos a validacao que a foto tem que vir antes da etapa de captura de imagens,
            //poderemos tirar essa linha de capturar imagens aqui.
            if (InspecaoMovelCSV.NumeroPassagem == 0)
                InspecaoMovelCSV.EnviarImagensCaptura();

            InspecaoMovelCSV.ConfirmaPlaca();
            Situacao = Conforme ? SituacaoCSV.Conforme : SituacaoCSV.NaoConforme;
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;
            ValidarCI();
            Grava();
            // The cylinder text is appended after Grava, so it reaches the record sent to the
            // service but not the row just written locally.
            AdicionarObservacaoCilindros();
            // The service returns the registered record, whose number, check digit, nonconformity
            // number and code are copied back and stored by GravaNumeroCSV.
            VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCSV inspecaoCSV = WSEnvioUGC.CadastraCSV(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal);
            NumeroCSV = inspecaoCSV.NumeroCSV;
            DigitoVerificador = inspecaoCSV.DigitoVerificadorCSV;
            NumeroNaoConformidade = inspecaoCSV.NumeroNaoConformidade;
            CodigoInspecaoUGC = inspecaoCSV.Codigo;
            GravaNumeroCSV();
            InspecaoMovelCSV.SalvarNaoImpresso(Conforme);
            // The CI is saved last so it can carry the CSV number just assigned.
            SalvarCI();
        }

        /// <summary>
        /// Code of the remote record returned by CadastraCSV.
        /// </summary>
        public int CodigoInspecaoUGC { get; set; }

        /// <summary>
        /// When set, BuscarBIN and ImportarDadosIntegracao report failures through it instead of
        /// throwing or staying silent.
        /// </summary>
        public Action<string> MensagemIntegracao { get; set; }

        /// <summary>
        /// Holds the CI built by SalvarCI.
        /// </summary>
        InspecaoCI _CIFinal = null;
        public InspecaoCI CIFinal { get { return _CIFinal; } set { _CIFinal = value; } }

        /// <summary>
        /// Builds a throwaway InspecaoCI from this inspection only to run its validation.
        /// </summary>
        void ValidarCI()
        {
            if (CI != null)
            {
                var ci = new InspecaoCI(this);
                ci.Validar();
            }
        }

        /// <summary>
        /// Any failure is rethrown as a NegocioException carrying only the original message,
        /// prefixed with the CI error text.
        /// </summary>
        void SalvarCI()
        {
            try
            {
                if (CI != null)
                {
                    CIFinal = new InspecaoCI(this);
                    CIFinal.NumeroCSV = NumeroCSV;
                    CIFinal.DigitoVerificadorCSV = DigitoVerificador;
                    // The CI records the CSV year taken from DataEmissao.
                    CIFinal.AnoCSV = DataEmissao.Year;
                    CIFinal.Grava();
                }
            }
            catch (Exception ex)
            {
                throw new NegocioException("Erro ao salvar o CI: " + ex.Message);
            }
        }

        /// <summary>
        /// Appends the text returned by GNV.ObservacaoRequalificacaoCilindros, which also receives
        /// the current observation; a null observation plus that text becomes the text.
        /// </summary>
        void AdicionarObservacaoCilindros()
        {
            if (EGNV && GNV != null)
            {
                Observacao += GNV.ObservacaoRequalificacaoCilindros(DataInspecao, Observacao);
            }
        }

        /// <summary>
        /// Saves the client, then writes the whole inspection in one context. An existing row has
        /// all its child rows queued for deletion, and new rows are created from the current state.
        /// A single SubmitChanges applies everything, and Codigo is then set to the stored key.
        /// </summary>
        void Grava()
        {
            Cliente c = new Cliente();
            // The client is saved first because Persiste reads its Codigo.
            c.Grava(this);

            using (var db = new VistoriaProDataContext())
            {
                var i = db.Inspecao.FirstOrDefault(x => x.CodInspecao == Codigo);
                // No row for this Codigo means a first save, so both the parent Inspecao and its
                // InspecaoCSV are inserted.
                if (i == null)
                {
                    i = new Persistencia.Inspecao();
                    i.InspecaoCSV = new Persistencia.InspecaoCSV();
                    db.Inspecao.InsertOnSubmit(i);
                    db.InspecaoCSVs.InsertOnSubmit(i.InspecaoCSV);
                }
                else
                {
                    // Vehicles and tests are always deleted; the sections below are deleted only
                    // when present.
                    db.InspecaoVeiculos.DeleteAllOnSubmit(i.InspecaoVeiculo);
                    db.InspecaoTestes.DeleteAllOnSubmit(i.InspecaoTeste);

                    if (i.InspecaoCSV.InspecaoEscopos != null)
                    {
                        db.InspecaoEscopos.DeleteAllOnSubmit(i.InspecaoCSV.InspecaoEscopos);
                    }

                    if (i.InspecaoVeiculoGNV != null)
                    {
                        // GNV cylinders and components are deleted together with their parent GNV
                        // row.
                        db.InspecaoVeiculoGNVs.DeleteOnSubmit(i.InspecaoVeiculoGNV);
                        if (i.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs != null)
                        {
                            db.InspecaoVeiculoCilindroGNVs.DeleteAllOnSubmit(i.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs);
                        }
                        if (i.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs != null)
                        {
                            db.InspecaoVeiculoComponenteGNVs.DeleteAllOnSubmit(i.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs);
                        }
                    }
                    if (i.InspecaoSinistro != null)
                    {
                        db.InspecaoSinistros.DeleteOnSubmit(i.InspecaoSinistro);
                    }
                    if (i.InspecaoCITV != null)
                    {
                        db.InspecaoCITVs.DeleteOnSubmit(i.InspecaoCITV);
                    }
                    if (i.InspecaoOpacidade != null)
                    {
                        db.InspecaoOpacidades.DeleteOnSubmit(i.InspecaoOpacidade);
                    }
                    if (i.InspecaoAnaliseGase != null)
                    {
                        db.InspecaoAnaliseGases.DeleteAllOnSubmit(i.InspecaoAnaliseGase);
                    }
                    if (i.InspecaoVeiculoPeso != null)
                    {
                        db.InspecaoVeiculoPesos.DeleteOnSubmit(i.InspecaoVeiculoPeso);
                    }
                    if (i.InspecaoLinhaMecanizada != null)
                    {
                        db.InspecaoLinhaMecanizadas.DeleteOnSubmit(i.InspecaoLinhaMecanizada);
                    }
                    if (i.InspecaoFrenagemMotocicleta != null)
                    {
                        db.InspecaoFrenagemMotocicletas.DeleteOnSubmit(i.InspecaoFrenagemMotocicleta);
                    }
                    if (i.InspecaoCSV.InspecaoCSVCI != null)
                    {
                        db.InspecaoCSVCI.DeleteOnSubmit(i.InspecaoCSV.InspecaoCSVCI);
                        // Extra CI photos are deleted together with the CI row.
                        if (i.InspecaoCSV.InspecaoCSVCI.InspecaoFotoCIAdicional != null)
                        {
                            db.InspecaoFotoCIAdicionals.DeleteAllOnSubmit(i.InspecaoCSV.InspecaoCSVCI.InspecaoFotoCIAdicional);
                        }
                    }
                }

                // Fresh, empty collections are assigned before Persiste fills them, so the rows
                // queued for deletion above are not reused.
                i.InspecaoCSV.InspecaoEscopos = new System.Data.Linq.EntitySet<Persistencia.InspecaoEscopo>();
                db.InspecaoEscopos.InsertAllOnSubmit(i.InspecaoCSV.InspecaoEscopos);
                i.InspecaoVeiculo = new System.Data.Linq.EntitySet<Persistencia.InspecaoVeiculo>();
                db.InspecaoVeiculos.InsertAllOnSubmit(i.InspecaoVeiculo);
                Persiste(i.InspecaoCSV, c);

                // Type-specific sections are written only for their matching types; for other
                // types the old row has been deleted and nothing replaces it.
                if (EGNV && GNV != null)
                {
                    i.InspecaoVeiculoGNV = new Persistencia.InspecaoVeiculoGNV();
                    i.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs = new System.Data.Linq.EntitySet<Persistencia.InspecaoVeiculoCilindroGNV>();
                    i.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs = new System.Data.Linq.EntitySet<Persistencia.InspecaoVeiculoComponenteGNV>();
                    db.InspecaoVeiculoGNVs.InsertOnSubmit(i.InspecaoVeiculoGNV);
                    db.InspecaoVeiculoCilindroGNVs.InsertAllOnSubmit(i.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs);
                    db.InspecaoVeiculoComponenteGNVs.InsertAllOnSubmit(i.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs);
                    GNV.Persiste(i.InspecaoVeiculoGNV);
                }

                if (ESinistro && Sinistro != null)
                {
                    i.InspecaoSinistro = new Persistencia.InspecaoSinistro();
                    db.InspecaoSinistros.InsertOnSubmit(i.InspecaoSinistro);
                    Sinistro.Persiste(i.InspecaoSinistro);
                }

                if (Csvgnvcitv && CITV != null)
                {
                    i.InspecaoCITV = new Persistencia.InspecaoCITV();
                    db.InspecaoCITVs.InsertOnSubmit(i.InspecaoCITV);
                    CITV.Persiste(i.InspecaoCITV);
                }

                if (Opacidade != null)
                {
                    i.InspecaoOpacidade = new Persistencia.InspecaoOpacidade();
                    db.InspecaoOpacidades.InsertOnSubmit(i.InspecaoOpacidade);
                    Opacidade.Persiste(i.InspecaoOpacidade);
                }
                // Both analyses share one new collection, which is created when either of them
                // exists.
                if (AnaliseGasesCL != null || AnaliseGasesGNV != null)
                {
                    i.InspecaoAnaliseGase = new System.Data.Linq.EntitySet<Persistencia.InspecaoAnaliseGase>();
                    db.InspecaoAnaliseGases.InsertAllOnSubmit(i.InspecaoAnaliseGase);
                    if (AnaliseGasesCL != null)
                    {
                        AnaliseGasesCL.Persiste(i.InspecaoAnaliseGase);
                    }
                    if (AnaliseGasesGNV != null)
                    {
                        AnaliseGasesGNV.Persiste(i.InspecaoAnaliseGase);
                    }
                }
                if (Pesos != null)
                {
                    i.InspecaoVeiculoPeso = new Persistencia.InspecaoVeiculoPeso();
                    db.InspecaoVeiculoPesos.InsertOnSubmit(i.InspecaoVeiculoPeso);
                    Pesos.Persiste(i.InspecaoVeiculoPeso);
                }
                if (LinhaMecanizada != null)
                {
                    i.InspecaoLinhaMecanizada = new Persistencia.InspecaoLinhaMecanizada();
                    db.InspecaoLinhaMecanizadas.InsertOnSubmit(i.InspecaoLinhaMecanizada);
                    LinhaMecanizada.Persiste(i.InspecaoLinhaMecanizada);
                }
                if (FrenagemMotocicleta != null)
                {
                    i.InspecaoFrenagemMotocicleta = new Persistencia.InspecaoFrenagemMotocicleta();
                    db.InspecaoFrenagemMotocicletas.InsertOnSubmit(i.InspecaoFrenagemMotocicleta);
                    FrenagemMotocicleta.Persiste(i.InspecaoFrenagemMotocicleta);
                }
                if (CI != null)
                {
                    i.InspecaoCSV.InspecaoCSVCI = new Persistencia.InspecaoCSVCI();
                    db.InspecaoCSVCI.InsertOnSubmit(i.InspecaoCSV.InspecaoCSVCI);
                    CI.Persiste(i.InspecaoCSV.InspecaoCSVCI);
                }

                // All deletes and inserts are submitted together, and the generated key becomes
                // Codigo for later calls such as GravaNumeroCSV.
                db.SubmitChanges();
                Codigo = i.CodInspecao;
            }
        }

        /// <summary>
        /// Only stores the user, and the capture is not informed.
        /// </summary>
        public void AutenticarResponsavelTecnico(Usuario usuario)
        {
            ResponsavelTecnico = usuario;
        }

        /// <summary>
        /// Prefills from the integration database. The first query reads the newest vehicle row for
        /// the plate, or for the chassi when there is no plate, joined to its client by CPF_CNPJ.
        /// The second query reads that row's specific fields and can fill Sinistro or GNV data.
        /// </summary>
        public void ImportarDadosIntegracao()
        {
            string mensagem;
            if (VistoriaPro.PELSATRA.Negocio.Persistencia.Banco.TestaConexaoBaseIntegracao(out mensagem))
            {
                // A non-empty plate takes priority, and the chassi is used only when the plate is
                // empty.
                string placa = !string.IsNullOrEmpty(InspecaoMovelCSV.PlacaLogica) ? InspecaoMovelCSV.PlacaLogica.Valor : string.Empty;

                StringBuilder sql = new StringBuilder();
                sql.Append("select top 1 ");
                sql.Append("idDadosAtuaisVeiculo, Potencia, CapPassageiro, CapCarga, Tara, PBT, CMT, AnoFabricacao, ");
                sql.Append("AnoModelo, DataInspecao, DataEmissao, DataValidadeCSV, ");
                sql.Append("NF, Observacao, idEspecie, IdCombustivel, idCarrocaria, idTipo, ");
                sql.Append("idCor, Cil, v.CPF_CNPJ, Proprietario, Endereco, CEP, Municipio, UF, ");
                sql.Append("TelefoneFaxEmail ");
                sql.Append("from DadosAtuaisVeiculo v ");
                // The inner join means a vehicle row whose CPF_CNPJ has no client row is not
                // found.
                sql.Append("inner join CadastroClientes c on C.CPF_CNPJ = V.CPF_CNPJ ");
                sql.Append("where 1=1 ");
                sql.Append(!string.IsNullOrEmpty(placa) ? "AND Placa = @placa " : "AND Chassi = @chassi ");
                sql.Append("order by idDadosAtuaisVeiculo desc ");
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Persistencia.Banco.BaseIntegracao);
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = sql.ToString();
                // The plate or chassi is passed as a parameter rather than concatenated into the
                // SQL text.
                if (!string.IsNullOrEmpty(placa))
                {
                    cmd.Parameters.AddWithValue("@placa", placa);
                } 
                else
                {
                    cmd.Parameters.AddWithValue("@chassi", InspecaoMovelCSV.Chassi.Valor);
                }

                // Stays 0 when no row is read, which skips the second query and leaves
                // CarregouIntegracao false.
                int idDadosAtuaisVeiculo = 0;
                try
                {
                    conn.Open();
                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            idDadosAtuaisVeiculo = (int)dr["idDadosAtuaisVeiculo"];
                            // Removes every non-digit, so a Potencia of "150cv" becomes 150; a
                            // value with no digits leaves an empty string, which int.Parse rejects
                            // with a FormatException.
                            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^0-9]");
                            // Each non-null column overwrites the matching field, and null columns
                            // leave fields unchanged.
                            if (!dr.IsDBNull(dr.GetOrdinal("Potencia")))
                            {
                                //Nos casos onde for potencia em Horas esse if vai tirar apenas os numeros
                                var potencia = dr["Potencia"].ToString();
                                potencia = rgx.Replace(potencia, "");
                                Veiculo.Potencia = int.Parse(potencia);
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("CapPassageiro")))
                            {
                                Veiculo.CapacidadePassageiros = int.Parse(dr["CapPassageiro"].ToString());
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("CapCarga")))
                            {
                                // decimal.Parse uses the current culture for the decimal
                                // separator.
                                Veiculo.CapacidadeCarga = decimal.Parse(dr["CapCarga"].ToString());
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("Tara")))
                            {
                                Veiculo.Tara = decimal.Parse(dr["Tara"].ToString());
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("PBT")))
                            {
                                Veiculo.PBT = decimal.Parse(dr["PBT"].ToString());
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("CMT")))
                            {
                                Veiculo.CMT = decimal.Parse(dr["CMT"].ToString());
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("AnoFabricacao")))
                            {
                                Veiculo.AnoFabricacao = int.Parse(dr["AnoFabricacao"].ToString());
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("AnoModelo")))
                            {
                                Veiculo.AnoModelo = int.Parse(dr["AnoModelo"].ToString());
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("Cil")))
                            {
                                var cilindrada = dr["Cil"].ToString();
                                cilindrada = rgx.Replace(cilindrada, "");
                                Veiculo.Cilindradas = int.Parse(cilindrada);
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("NF")))
                            {
                                NumeroNF = dr["NF"].ToString();
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("Observacao")))
                            {
                                var observacaoVeiculo = dr["Observacao"].ToString();
                                // The vehicle note is appended only when an observation already
                                // exists and does not contain it, so a null observation stays
                                // null.
                                if (Observacao != null && !Observacao.Contains(observacaoVeiculo))
                                {
                                    AcrescentaObservacao(observacaoVeiculo);
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("CPF_CNPJ")))
                            {
                                var cpf_cnpj = dr["CPF_CNPJ"].ToString();
                                // Tried as a CPF first and then as a CNPJ; whichever is valid is
                                // stored and the other is cleared, and a value that is neither
                                // leaves both unchanged.
                                if (UGC.Comum.Negocio.Dominio.NumeroCPF.Validar(cpf_cnpj))
                                {
                                    CPF = cpf_cnpj;
                                    CNPJ = null;
                                }
                                else if (UGC.Comum.Negocio.Dominio.NumeroCNPJ.Validar(cpf_cnpj))
                                {
                                    CNPJ = cpf_cnpj;
                                    CPF = null;
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("Proprietario")))
                            {
                                Proprietario = dr["Proprietario"].ToString();
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("Endereco")))
                            {
                                Endereco = dr["Endereco"].ToString();
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("CEP")))
                            {
                                var cep = dr["CEP"].ToString();
                                // An invalid CEP is ignored and the current one kept.
                                if (UGC.Comum.Negocio.Dominio.NumeroCEP.Validar(cep))
                                {
                                    CEP = cep;
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("UF")))
                            {
                                var auxUF = dr["UF"].ToString();
                                // Exact sigla match here, unlike the case-insensitive match in
                                // CarregaAnterior.
                                UF baseUF = VistoriaPro.PELSATRA.Negocio.UF.BuscarTodos().FirstOrDefault(x => x.Sigla == auxUF);
                                if (baseUF != null)
                                {
                                    UF = baseUF;
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("Municipio")))
                            {
                                Municipio = dr["Municipio"].ToString();
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("TelefoneFaxEmail")))
                            {
                                string aux = dr["TelefoneFaxEmail"].ToString();
                                if (!string.IsNullOrEmpty(aux))
                                {
                                    // The labels are stripped and the rest is cut to 50
                                    // characters, so a 60-character result keeps its first 50.
                                    aux = aux.Replace("Fone: ", string.Empty).Replace("e-mail: ", string.Empty);
                                    Email = aux.Length > 50 ? aux.Substring(0, 50) : aux;
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("idEspecie")))
                            {
                                var auxEspecie = int.Parse(dr["idEspecie"].ToString());
                                // Zero counts as no value for Especie, and likewise below for
                                // Combustivel, Tipo and Cor; Carrocaria is looked up even for 0.
                                if (auxEspecie != 0)
                                {
                                    Especie baseEspecie = VistoriaPro.PELSATRA.Negocio.Especie.BuscarTodos().FirstOrDefault(x => x.Codigo == auxEspecie);
                                    if (baseEspecie != null)
                                    {
                                        Veiculo.Especie = baseEspecie;
                                    }
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("IdCombustivel")))
                            {
                                var auxCombustivel = int.Parse(dr["IdCombustivel"].ToString());
                                if (auxCombustivel != 0)
                                {
                                    Combustivel combustivel = VistoriaPro.PELSATRA.Negocio.Combustivel.BuscarTodos().FirstOrDefault(x => x.Codigo == auxCombustivel);
                                    if (combustivel != null)
                                    {
                                        Veiculo.Combustivel = combustivel;
                                    }
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("idCarrocaria")))
                            {
                                var auxCarrocaria = int.Parse(dr["idCarrocaria"].ToString());
                                Carrocaria carrocaria = VistoriaPro.PELSATRA.Negocio.Carrocaria.BuscarTodos().FirstOrDefault(x => x.Codigo == auxCarrocaria);
                                if (carrocaria != null)
                                {
                                    Veiculo.Carrocaria = carrocaria;
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("idTipo")))
                            {
                                var auxTipo = int.Parse(dr["idTipo"].ToString());
                                if (auxTipo != 0)
                                {
                                    TipoVeiculo tipo = VistoriaPro.PELSATRA.Negocio.TipoVeiculo.BuscarTodos().FirstOrDefault(x => x.Codigo == auxTipo);
                                    if (tipo != null)
                                    {
                                        Veiculo.Tipo = tipo;
                                    }
                                }
                            }
                            if (!dr.IsDBNull(dr.GetOrdinal("idCor")))
                            {
                                var auxCor = int.Parse(dr["idCor"].ToString());
                                if (auxCor != 0)
                                {
                                    Cor cor = VistoriaPro.PELSATRA.Negocio.Cor.BuscarTodos().FirstOrDefault(x => x.Codigo == auxCor);
                                    if (cor != null)
                                    {
                                        Veiculo.Cor = cor;
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The connection is closed here so the second query can open it again.
                    if (conn.State != System.Data.ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                }

                //Caso seja encontrado DadosAtuaisVeiculo, carrega os dados específicos
                if(idDadosAtuaisVeiculo > 0)
                {
                    // Set before the second query runs, so it stays true even if that query fails.
                    this.CarregouIntegracao = true;

                    StringBuilder sql_ = new StringBuilder();
                    sql_.Append("SELECT CD.idCampo, CD.ValorData, CD.ValorFloat, ");
                    sql_.Append("CD.ValorString, C.idTipoDado, C.NomeCampo ");
                    sql_.Append("FROM Campo_DadosAtuaisVeiculos CD ");
                    sql_.Append("INNER JOIN DADOSATUAISVEICULO DA ON DA.IDDADOSATUAISVEICULO = CD.IDDADOSATUAISVEICULO ");
                    sql_.Append("INNER JOIN COLUNA_DADOSESPECIFICOS C ON CD.IDCAMPO = C.IDCAMPO ");
                    sql_.Append("INNER JOIN ENTIDADE_TIPOINSPECAO ET ON ET.IDENTIDADE = C.IDENTIDADE ");
                    sql_.Append("INNER JOIN TIPOINSPECAO TI ON TI.IDTIPO = ET.IDTIPO ");
                    // Returns one row per stored field of the vehicle row.
                    sql_.Append("WHERE DA.IDDADOSATUAISVEICULO = @id ");
                    System.Data.SqlClient.SqlCommand cmd_ = new System.Data.SqlClient.SqlCommand();
                    cmd_.Connection = conn;
                    cmd_.CommandText = sql_.ToString();
                    cmd_.Parameters.AddWithValue("@id", idDadosAtuaisVeiculo);

                    try
                    {
                        conn.Open();
                        using (var dr = cmd_.ExecuteReader())
                        {
                            List<DadoIntegracao> dados = new List<DadoIntegracao>();

                            while (dr.Read())
                            {
                                DadoIntegracao dadoIntegracao = new DadoIntegracao();

                                DateTime aux;
                                // Unparsable date and number texts become DateTime.MinValue and
                                // decimal.MinValue rather than being skipped; parsing follows the
                                // current culture.
                                if (!DateTime.TryParse(dr["ValorData"].ToString(), out aux))
                                {
                                    aux = DateTime.MinValue;
                                }
                                decimal aux2;
                                if (!decimal.TryParse(dr["ValorFloat"].ToString(), out aux2))
                                {
                                    aux2 = decimal.MinValue;
                                }
                                dadoIntegracao.ValorData = aux;
                                dadoIntegracao.ValorFloat = aux2;
                                dadoIntegracao.IdCampo = int.Parse(dr["idCampo"].ToString());
                                dadoIntegracao.ValorString = dr["ValorString"].ToString();
                                dadoIntegracao.TpDado = dr["idTipoDado"].ToString();
                                dadoIntegracao.Descricao = dr["NomeCampo"].ToString();
                                dados.Add(dadoIntegracao);
                            }


                            // Field ids in arrays take their value from ValorFloat and ids in
                            // dates from ValorData, while every other id takes ValorString; the
                            // array sizes must match their initializers or the code does not
                            // compile.
                            int[] arrays = new int[31] {21, 27, 33, 76, 82, 88, 94, 100, 106, 112, 160, 166, 172, 178, 184, 58, 64, 70, 118, 124, 130, 136, 142, 148, 154, 190, 202, 214, 226, 238, 262};
                            int[] dates = new int[62] {20, 26, 32, 75, 81, 87, 93, 99, 105, 111, 159, 165, 171, 177, 183, 57, 63, 69, 117, 123, 129, 135, 141, 147, 153, 189, 201, 213, 225, 237, 261,
                                                        22, 28, 34, 77, 83, 89, 95, 101, 107, 113, 161, 167, 173, 179, 185, 59, 65, 71, 119, 125, 131, 137, 143, 149, 155, 191, 203, 215, 227, 239, 263};

                            List<int> arrayIds = new List<int>(arrays);
                            List<int> dateIds = new List<int>(dates);

                            Dictionary<int, string> dic = new Dictionary<int, string>();

                            // Dictionary.Add throws ArgumentException when the same IdCampo comes
                            // back twice.
                            foreach (var item in dados)
                            {
                                if (dateIds.IndexOf(item.IdCampo) >= 0) {
                                    // Dates and numbers are stored as culture-formatted strings
                                    // and parsed back when cylinders are built.
                                    dic.Add(item.IdCampo, item.ValorData.ToString());
                                } else if (arrayIds.IndexOf(item.IdCampo) >= 0) {
                                    dic.Add(item.IdCampo, item.ValorFloat.ToString());
                                } else {
                                    dic.Add(item.IdCampo, item.ValorString);
                                }
                            }

                            //verifico se é sinistro
                            if (dic.ContainsKey(1) || dic.ContainsKey(3)) {
                                // Applied only when this is a Sinistrado CSV; the GNV branch below
                                // runs only when neither key 1 nor key 3 is present.
                                if (this.ESinistro && this.Sinistro != null) {
                                    string ufOrigemVeiculo = dic.ContainsKey(3) ? dic[3] : string.Empty;
                                    // An absent key 3 gives an empty sigla, which leaves UFOrigem
                                    // unchanged when no UF matches; the other Sinistro fields are
                                    // overwritten with empty strings when their keys are missing.
                                    UF baseUF = VistoriaPro.PELSATRA.Negocio.UF.BuscarTodos().FirstOrDefault(x => x.Sigla.ToUpper() == ufOrigemVeiculo.ToUpper());
                                    if (baseUF != null) Sinistro.UFOrigem = baseUF;
                                    Sinistro.BOSimilar = dic.ContainsKey(2) ? dic[2] : string.Empty;
                                    Sinistro.NotaFiscalCompra = dic.ContainsKey(4) ? dic[4] : string.Empty;
                                    Sinistro.NotaFiscalReparo = dic.ContainsKey(5) ? dic[5] : string.Empty;
                                }
                            }

                            //verifico se é GNV
                            else if (dic.ContainsKey(6) || dic.ContainsKey(43)) {
                                if (this.EGNV && this.GNV != null) {
                                    // Each field takes the first of its two alternative ids that
                                    // is present, or an empty string, overwriting any earlier
                                    // value.
                                    GNV.AtestadoQualidade = dic.ContainsKey(51) ? dic[51] : string.Empty;
                                    GNV.NumeroCAGN = dic.ContainsKey(46) ? dic[46] : string.Empty;
                                    GNV.EmpresaDetentoraCAGN = dic.ContainsKey(10) ? dic[10] : dic.ContainsKey(47) ? dic[47] : string.Empty;
                                    GNV.KitCAGN = dic.ContainsKey(11) ? dic[11] : dic.ContainsKey(48) ? dic[48] : string.Empty;
                                    GNV.MarcaRedutor = dic.ContainsKey(6) ? dic[6] : dic.ContainsKey(43) ? dic[43] : string.Empty;
                                    GNV.NumeroSerieRedutor = dic.ContainsKey(7) ? dic[7] : dic.ContainsKey(44) ? dic[44] : string.Empty;
                                    GNV.Instalador = dic.ContainsKey(13) ? dic[13] : dic.ContainsKey(50) ? dic[50] : string.Empty;
                                    GNV.NumeroSelo = dic.ContainsKey(12) ? dic[12] : dic.ContainsKey(49) ? dic[49] : string.Empty;
                                    GNV.CertificadosComponentes = dic.ContainsKey(8) ? dic[8] : dic.ContainsKey(45) ? dic[45] : string.Empty;

                                    // Each row holds six field ids for one cylinder, used by
                                    // position: 0 Certificado, 1 Marca, 2 NumeroSerie, 3
                                    // Fabricacao, 4 CapacidadeVolumetrica and 5
                                    // ProximaRequalificacao. In the first row 20 and 22 appear in
                                    // dates and 21 in arrays, matching those positions.
                                    int[][] cilindros = new int[31][] {
                                            new int[] {17, 18, 19, 20, 21, 22}, new int[] {23, 24 ,25, 26, 27, 28}, new int[] {29 ,30 ,31, 32, 33, 34},
                                            new int[] {72, 73, 74, 75, 76, 77}, new int[] {78, 79, 80, 81, 82, 83}, new int[] {84, 85, 86, 87, 88, 89},
                                            new int[] {90, 91, 92, 93, 94, 95}, new int[] {96, 97, 98, 99, 100, 101}, new int[] {102, 103, 104, 105, 106, 107},
                                            new int[] {108, 109, 110, 111, 112, 113}, new int[] {156, 157, 158, 159, 160, 161}, new int[] {162, 163, 164, 165, 166, 167},
                                            new int[] {168, 169, 170, 171, 172, 173}, new int[] {174, 175, 176, 177, 178, 179}, new int[] {180, 181, 182, 183, 184, 185},
                                            new int[] {54, 55, 56, 57, 58, 59}, new int[]{60, 61, 62, 63, 64, 65}, new int[]{66, 67, 68, 69, 70, 71},
                                            new int[] {114, 115, 116, 117, 118, 119}, new int[] {120, 121, 122, 123, 124, 125}, new int[] {126, 127, 128, 129, 130, 131},
                                            new int[] {132, 133, 134, 135, 136, 137}, new int[] {138, 139, 140, 141, 142, 143}, new int[] {144, 145, 146, 147, 148, 149},
                                            new int[] {150, 151, 152, 153, 154, 155}, new int[] {186, 187, 188, 189, 190, 191}, new int[]{198, 199, 200, 201, 202, 203},
                                            new int[]{210, 211, 212, 213, 214, 215}, new int[] {222, 223, 224, 225, 226, 227}, new int[]{234, 235, 236, 237, 238, 239},
                                            new int[] {258, 259, 260, 261, 262, 263}
                                    };

                                    // The cylinder list is replaced even when no row turns out
                                    // complete, which leaves it empty.
                                    GNV.Cilindros = new List<InspecaoVeiculoCilindroGNV>();
                                    foreach (int[] it in cilindros) {
                                        // A cylinder is built only when all six of its ids are
                                        // present.
                                        if (dic.ContainsKey(it[0]) && dic.ContainsKey(it[1]) && dic.ContainsKey(it[2]) &&
                                            dic.ContainsKey(it[3]) && dic.ContainsKey(it[4]) && dic.ContainsKey(it[5])) {
                                            InspecaoVeiculoCilindroGNV cilindro = new InspecaoVeiculoCilindroGNV();
                                            GNV.Cilindros.Add(cilindro);
                                            cilindro.Certificado = dic[it[0]];
                                            cilindro.NumeroSerie = dic[it[2]];
                                            // Parses the strings stored above, so a value that
                                            // failed earlier arrives as the MinValue text.
                                            cilindro.CapacidadeVolumetrica = decimal.Parse(dic[it[4]]);
                                            cilindro.Marca = dic[it[1]];
                                            cilindro.ProximaRequalificacao = DateTime.Parse(dic[it[5]]);
                                            cilindro.Fabricacao = DateTime.Parse(dic[it[3]]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (conn.State != System.Data.ConnectionState.Closed)
                        {
                            conn.Close();
                        }
                    }
                }
            }
            else
            {
                // A failed connection test is reported only through MensagemIntegracao, and
                // nothing is thrown.
                if (MensagemIntegracao != null) MensagemIntegracao(mensagem);
            }
        }

        /// <summary>
        /// Cancels remotely; the local reason is cast to the service enum shifted down by one, so
        /// local value 3 is sent as 2.
        /// </summary>
        public static void Desativar(int numeroCSV, int digitoVerificador, MotivoCancelamento motivo, string observacao, int codigoUsuario)
        {
            WSEnvioUGC.CancelarCSV(numeroCSV, digitoVerificador, (Servicos.UGC.MotivoCancelamentoInspecao)motivo - 1, observacao, codigoUsuario, Programa.Instancia.CodigoUsuarioPortal);
        }

        /// <summary>
        /// Fetches the remote record and builds it through the UGC constructor.
        /// </summary>
        public static InspecaoCSV ObterCSV(int numero, int digitoVerificador)
        {
            var i = VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ObterCSV(numero, digitoVerificador);
            return new InspecaoCSV(i);
        }

        /// <summary>
        /// Returns the service records as they are, without wrapping them.
        /// </summary>
        public static List<VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCSV> Buscar(DateTime dtInicial, DateTime dtFinal, int codigoCSV, int codigoAutorizacao, NumeroPlaca placa, UGC.Comum.Negocio.Dominio.NumeroChassi chassi)
        {
            return VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ListarCSV(dtInicial, dtFinal, codigoCSV, codigoAutorizacao, placa, chassi);
        }

        /// <summary>
        /// Returns the certificate binary from the service; primeiraVia is passed through
        /// unchanged.
        /// </summary>
        public static byte[] ObterBinarioFinal(int numeroCSV, int digitoVerificador, bool primeiraVia)
        {
            return VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ObterCSVBinario(numeroCSV, digitoVerificador, primeiraVia);
        }

        public static byte[] ObterBinarioAutorizacao(int codigo)
        {
            return VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.ObterBinarioAutorizacao(codigo);
        }

        /// <summary>
        /// Asks for the prepaid balance of the configured CSV service code.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            return SaldoEmpresa.ObterSaldoPrePago(Settings.Default.CodigoServicoCSV);
        }
    }
}
