/*
 * Represents one vehicle inspection certificate record and moves it between three forms: rows in
 * the local VistoriaProDataContext database, Servicos.UGC objects exchanged through WSEnvioUGC,
 * and this in-memory model with its measurement modules, vehicle snapshots, scopes and specific
 * data. An instance is built from a stored row found by mobile inspection code, from a remote
 * record fetched by certificate number, or from defaults in Novo. BuscarBIN then fills vehicle and
 * owner data from a vehicle consultation, followed by either the integration database or a recent
 * failed inspection of the same plate. SalvarDENATRAN validates, stores locally with Grava, sends
 * the Express conversion, records the returned number and code, and saves CIFinal. The type read
 * from the first scope decides the due date and which of GNV, Sinistro and CITV are stored and
 * sent.
 */
using Calnonex.Util;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoCSVSerpro : Inspecao, IInspecaoMedicoes
    {
        #region Propriedades

        /// <summary>
        /// The mobile inspection this record belongs to; its Codigo, CodigoMovimento, Placa,
        /// PlacaLogica and Chassi feed persistence, the outgoing records and the plate lookups. The
        /// number and mobile-inspection constructors always set it, while the constructor taking a
        /// Servicos.UGC record does not, so instances from that path need it assigned before Grava
        /// or the conversions.
        /// </summary>
        public InspecaoMovelCSV InspecaoMovelCSV { get; set; }

        /// <summary>
        /// Derived by CalculaDataVencimento from DataEmissao and Tipo for a new inspection, or read
        /// back from the stored row or remote record; it is sent in both conversions and copied to
        /// the row by Persiste.
        /// </summary>
        public DateTime DataVencimento { get; set; }

        /// <summary>
        /// Empty for a new inspection; SalvarDENATRAN fills it with the number returned by
        /// CadastraCSVNovo and GravaNumeroCSV writes it to the local row. When it is not blank the
        /// conversions send it along with the remote code.
        /// </summary>
        public string NumeroCSV { get; set; }

        /// <summary>
        /// Free text that grows by appending: AcrescentaObservacao joins new text with a line
        /// break, ImportarDadosIntegracao and CopiarObservacaoCI add to it, and
        /// AdicionarObservacaoCilindros concatenates the GNV requalification text right before
        /// sending.
        /// </summary>
        public string Observacao { get; set; }

        /// <summary>
        /// Only NAO_EMITIDO lets PodeEditar return true. Persiste stores it as its integer value
        /// and Carrega restores it by casting CodSituacaoCSV, so the enum values must match the
        /// stored codes.
        /// </summary>
        public SituacaoCSVSerpro Situacao { get; set; }

        /// <summary>
        /// Filled from the consultation, the stored row or the ImportarDadosNortrix order; the
        /// conversions send it only when NumeroRENAVAM.Validar accepts it, so an invalid value is
        /// left out of the submission without any error.
        /// </summary>
        public string RENAVAM { get; set; }

        /// <summary>
        /// When non-null, SalvarDENATRAN validates it through a new InspecaoCI before anything is
        /// written and SalvarCI later turns it into CIFinal; Grava stores it as the
        /// InspecaoCSVSerproCI child row. Novo always creates one, while the remote path fetches it
        /// by NumeroCSV and may leave it null.
        /// </summary>
        public InspecaoCSVSerproCI CI { get; set; }

        /// <summary>
        /// Opacity result; Novo creates it already approved with the line's opacimeter, and
        /// CarregaAnterior copies an earlier one only when that was approved.
        /// </summary>
        public InspecaoOpacidade Opacidade { get; set; }

        /// <summary>
        /// Liquid-fuel gas analysis; loading picks the row whose CodTipoAnaliseGases is
        /// CombustivelLiquido, and the file imports replace it only when the file yields a reading
        /// of that type.
        /// </summary>
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }

        /// <summary>
        /// GNV gas analysis, selected by CodTipoAnaliseGases GNV; it is stored in the same
        /// InspecaoAnaliseGase set as the liquid-fuel reading, so Grava replaces both together.
        /// </summary>
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }

        /// <summary>
        /// Created only from a stored row or a remote record, never by Novo or CarregaAnterior;
        /// Grava writes it only when non-null.
        /// </summary>
        public InspecaoVeiculoPesos Pesos { get; set; }

        /// <summary>
        /// Mechanized line results; Novo sets its Equipamento from InspecaoMovelCSV.Linha, and the
        /// three ImportarLinha methods create it on demand before importing.
        /// </summary>
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }

        /// <summary>
        /// Motorcycle braking results; CarregaAnterior copies it from the earlier inspection
        /// without checking approval, unlike opacity, gases and the line.
        /// </summary>
        public InspecaoFrenagemMotocicleta FrenagemMotocicleta { get; set; }

        /// <summary>
        /// Saved by Grava and sent by the conversions only while EGNV is true, so GNV data entered
        /// for another type is dropped on save.
        /// </summary>
        public InspecaoVeiculoGNV GNV { get; set; }

        /// <summary>
        /// Saved and sent only while ESinistro is true; ImportarDadosIntegracao fills its origin UF
        /// and document numbers from dynamic fields.
        /// </summary>
        public InspecaoSinistro Sinistro { get; set; }

        /// <summary>
        /// Saved and sent only while ECITV is true, and CarregaAnterior copies it only in that
        /// case.
        /// </summary>
        public InspecaoCITV CITV { get; set; }

        /// <summary>
        /// Vehicle as returned by the consultation in BuscarBIN, and the object whose Copiar is
        /// applied to Veiculo and VeiculoAnterior. Both conversions call methods on it without a
        /// null check, so a consultation must have succeeded before sending.
        /// </summary>
        public InspecaoVeiculo VeiculoOriginal { get; set; }
        
        /// <summary>
        /// Built by NovoVeiculoAnterior in BuscarBIN, or taken from CI when loading a remote
        /// record; CorrigeVeiculo clears it with the other consultation data.
        /// </summary>
        public InspecaoVeiculo VeiculoAnterior { get; set; }

        /// <summary>
        /// Ordered list whose first element decides Tipo, so order matters: putting another scope
        /// first can change the due date and which type-gated modules are saved and sent.
        /// </summary>
        public List<EscopoCSV> Escopos { get; set; }

        /// <summary>
        /// Code and value pairs that Grava stores as InspecaoCSVSerproDadosEspecifico rows and both
        /// conversions send.
        /// </summary>
        public List<InspecaoVeiculoCaracteristica> DadosEspecificos { get; set; }

        public List<GrupoTeste> GruposTestes { get; set; }

        /// <summary>
        /// Reset by BuscarBIN before the integration import and set only when that import finds a
        /// matching row; when true, BuscarBIN skips CopiarInspecaoAnterior, so integration data is
        /// not overwritten by an older inspection.
        /// </summary>
        public bool CarregouIntegracao { get; set; }

        /// <summary>
        /// Built and stored by SalvarCI after a successful submission; null until then.
        /// </summary>
        public InspecaoCI CIFinal { get; set; }

        /// <summary>
        /// Code of the record on the remote side. Carrega copies it from the remote record and
        /// SalvarDENATRAN from the submission result; when positive together with a non-blank
        /// NumeroCSV, both conversions pass it along.
        /// </summary>
        public int CodigoInspecaoUGC { get; set; }

        /// <summary>
        /// Specific data as read from a remote record, kept apart from DadosEspecificos; only the
        /// two remote-record paths fill it.
        /// </summary>
        public List<DadoEspecificoCSV> DadosEspecificosConsultaPorNumero { get; set; }

        /// <summary>
        /// Name of the Empresa on a remote record; stays null when the record has no Empresa.
        /// </summary>
        public string NomeITL { get; set; }

        /// <summary>
        /// Optional message sink. When set, BuscarBIN reports a NegocioException from the
        /// consultation here and carries on instead of rethrowing, and ImportarDadosIntegracao
        /// reports a failed connection test here; when null, the consultation error propagates and
        /// the connection error is dropped.
        /// </summary>
        public Action<string> MensagemIntegracao { get; set; }

        /// <summary>
        /// Flag returned by the consultation, kept on the local row by Persiste and restored by
        /// Carrega.
        /// </summary>
        public bool Prossiga { get; set; }

        /// <summary>
        /// Replaced with a new SinalizacaoCSV on each successful consultation, so flags from an
        /// earlier query never carry over.
        /// </summary>
        public SinalizacaoCSV Sinalizacoes { get; set; }

        /// <summary>
        /// Reprovation reasons from a remote record, rebuilt one by one from its MotivosReprovacao;
        /// null when the record has none.
        /// </summary>
        public List<MotivoReprovacaoCSV> MotivosReprovacao { get; set; }

        /// <summary>
        /// Measurements from a remote record; null when the record has none.
        /// </summary>
        public List<MedicaoCSVSerpro> MedicoesCSV { get; set; }

        /// <summary>
        /// After a successful consultation this is never null: a missing list from the service is
        /// replaced by an empty array first.
        /// </summary>
        public List<Servicos.UGC.AutorizacaoPreviaCSV> AutorizacoesPrevias { get; set; }

        /// <summary>
        /// Display text built from the consultation observations joined by ", ", or a fixed message
        /// when there are none; it is neither stored nor sent, unlike Observacao.
        /// </summary>
        public string Observacoes { get; set; }

        /// <summary>
        /// Reinspection number from a remote record; Carrega also copies it into CI when CI exists.
        /// </summary>
        public string NumeroReinspecao { get; set; }

        /// <summary>
        /// Reads only the first scope. Example: with Escopos null or empty, or a first scope whose
        /// TipoCSV is null, the result is Normal even if a later scope carries a type.
        /// </summary>
        public TipoCSVSerpro Tipo
        {
            get
            {
                if (Escopos != null)
                {
                    var escopo = Escopos.FirstOrDefault();
                    if (escopo != null && escopo.TipoCSV.HasValue)
                        return escopo.TipoCSV.Value;
                }
                return TipoCSVSerpro.Normal;
            }
        }

        /// <summary>
        /// True when any scope, in any position, has Codigo 1007 or 1079, or when Tipo is
        /// GNVPeriodico. Example: a list whose second scope has code 1079 gives true while Tipo can
        /// still be Normal.
        /// </summary>
        public bool EGNV
        {
            get
            {
                return
                    Escopos != null && Escopos.Any(x => x.Codigo == 1007 || x.Codigo == 1079) ||
                    Tipo == TipoCSVSerpro.GNVPeriodico;
            }
        }

        /// <summary>
        /// ESinistro, ECITV and EANTT depend only on Tipo, so they change whenever the first scope
        /// changes; they gate saving, sending and copying of Sinistro and CITV and the ANTT
        /// due-date rule.
        /// </summary>
        public bool ESinistro { get { return Tipo == TipoCSVSerpro.Sinistrado; } }

        public bool ECITV { get { return Tipo == TipoCSVSerpro.Mercosul; } }

        public bool EANTT { get { return Tipo == TipoCSVSerpro.ANTT; } }

        /// <summary>
        /// True for every type other than ANTT. For ANTT it requires a vehicle with a Tipo whose
        /// category code equals the configured CodigoCategoriaVeiculoOnibus; a missing vehicle or
        /// vehicle type makes it false.
        /// </summary>
        public bool TipoVeiculoValidoANTT
        {
            get
            {
                return
                    Tipo != TipoCSVSerpro.ANTT ||
                    Tipo == TipoCSVSerpro.ANTT && Veiculo != null && Veiculo.Tipo != null &&
                    Veiculo.Tipo.Categoria.Codigo == Properties.Settings.Default.CodigoCategoriaVeiculoOnibus;
            }
        }

        /// <summary>
        /// Editing is allowed only before issue; EMITIDO, CANCELADO, CONSUMIDO and INEXISTENTE all
        /// return false.
        /// </summary>
        public bool PodeEditar
        {
            get { return Situacao == SituacaoCSVSerpro.NAO_EMITIDO; }
        }

        /// <summary>
        /// Write-only pass-through to the current vehicle; setting it while Veiculo is null throws
        /// NullReferenceException. All three constructors assign Veiculo, so it works once
        /// construction has finished.
        /// </summary>
        public Action MetodoAnoFabricacaoInterface
        {
            set { this.Veiculo.MetodoAnoFabricacaoInterface = value; }
        }

        /// <summary>
        /// Set only by SalvarDENATRAN from the submission result, with the same value as
        /// CodigoInspecaoUGC.
        /// </summary>
        public int? CodInspecaoCSVSerpro { get; set; }

        #endregion

        #region Construtor

        /// <summary>
        /// Looks the certificate up with WSEnvioUGC.ObterCSVNovo. On a hit it loads the remote
        /// record and then builds a fresh InspecaoMovelCSV with EmEdicao set, which later makes
        /// SalvarDENATRAN skip ConfirmaPlaca, Grava, GravaNumeroCSV and SalvarNaoImpresso. On a
        /// miss it falls back to Novo, which creates its own mobile inspection.
        /// </summary>
        public InspecaoCSVSerpro(string numeroCSV)
        {
            var csPublico = WSEnvioUGC.ObterCSVNovo(numeroCSV);
            if (csPublico != null)
            {
                Carrega(csPublico);
                InspecaoMovelCSV = new InspecaoMovelCSV();
                // The mobile inspection code comes from CodInspecaoMovel when present, otherwise
                // from the photo movement code when positive; when neither applies Codigo keeps
                // its default value.
                if (csPublico.CodInspecaoMovel.HasValue)
                    InspecaoMovelCSV.Codigo = csPublico.CodInspecaoMovel.Value;
                else if (csPublico.MovimentoFoto.Movimento.Codigo > 0)
                    InspecaoMovelCSV.Codigo = csPublico.MovimentoFoto.Movimento.Codigo;
                // Server and local acquisition times both take the inspection date of the remote
                // record.
                InspecaoMovelCSV.DataHoraAquisicaoServidor = csPublico.DataInspecao;
                InspecaoMovelCSV.DataHoraAquisicaoLocal = csPublico.DataInspecao;
                InspecaoMovelCSV.EmEdicao = true;
                // NumeroChassi is read without a check, while NumeroPlaca is optional: a record
                // without a plate leaves Placa unset.
                InspecaoMovelCSV.Chassi = new NumeroChassi { Valor = csPublico.NumeroChassi.Valor };
                if (csPublico.NumeroPlaca != null)
                    InspecaoMovelCSV.Placa = (NumeroPlaca)csPublico.NumeroPlaca.Valor;
                // Runs only after Codigo, the dates, Chassi and Placa above are assigned.
                InspecaoMovelCSV.CarregaObjeto();
            }
            else
            {
                Novo();
            }
        }

        /// <summary>
        /// Binds to an existing mobile inspection and looks for the locally stored record whose
        /// Inspecao.CodInspecaoMovel matches it; without one it starts a new inspection through
        /// Novo, which keeps the given mobile inspection because it is already assigned.
        /// </summary>
        public InspecaoCSVSerpro(InspecaoMovelCSV inspecaoMovel)
        {
            InspecaoMovelCSV = inspecaoMovel;
            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {
                var csPublico = ctx.InspecaoCSVSerpros.FirstOrDefault(x => x.Inspecao.CodInspecaoMovel == inspecaoMovel.Codigo);
                if (csPublico != null)
                {
                    // Carrega replaces InspecaoMovelCSV with an instance created from the stored
                    // code, so the comparison below reads that instance rather than the argument.
                    Carrega(csPublico);
                    // Detects a vehicle that no longer matches the mobile inspection: for plate
                    // identification the stored plate is compared with PlacaLogica, otherwise the
                    // stored chassis with Chassi. Only a vehicle with a Marca is checked. Example:
                    // IdentificadoPorPlaca true and a stored plate different from PlacaLogica make
                    // CorrigeVeiculo discard the consultation data, so a new BuscarBIN is needed.
                    if (Veiculo != null && Veiculo.Marca != null && ((InspecaoMovelCSV.IdentificadoPorPlaca && (string)Veiculo.Placa != (string)InspecaoMovelCSV.PlacaLogica) || (!InspecaoMovelCSV.IdentificadoPorPlaca && Veiculo.Chassi != (string)InspecaoMovelCSV.Chassi)))
                    {
                        CorrigeVeiculo();
                    }
                }
                else
                {
                    Novo();
                }
            }
        }

        /// <summary>
        /// Builds an instance from a remote record. Unlike Carrega for the same type, it leaves
        /// CodigoInspecaoUGC, Reinspecao, CI, VeiculoAnterior, DadosEspecificos, the checklist and
        /// the tests unset, does not assign InspecaoMovelCSV, and passes the record's CodTipoCSV to
        /// each scope.
        /// </summary>
        public InspecaoCSVSerpro(Servicos.UGC.InspecaoCSVSerpro i)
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
            // i.UF must be non-null; a Sigla missing from UF.BuscarTodos leaves UF null.
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = new InspecaoVeiculo(i.VeiculoAtual);
            if (i.Empresa != null)
                NomeITL = i.Empresa.Nome;
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            NumeroCSV = i.NumeroCSV;
            Observacao = i.Observacao;
            Situacao = MapearDominioSituacaoCSVSerpro(i.Situacao);

            if (i.Inspetor != null)
                InspetorCSV = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.CPF == i.Inspetor.CPF);
            if (i.ResponsavelTecnico != null)
            {
                ResponsavelTecnicoCSV = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.CPF == i.ResponsavelTecnico.CPF);
                // When the technical responsible is not in the local list, a new Usuario carries
                // only the remote Nome and CREA, so its Codigo and CPF stay unset.
                if (ResponsavelTecnicoCSV == null)
                {
                    ResponsavelTecnicoCSV = new Usuario();
                    ResponsavelTecnicoCSV.Nome = i.ResponsavelTecnico.Nome;
                    ResponsavelTecnicoCSV.CREA = i.ResponsavelTecnico.CREA;
                }
            }
            // The consultation code and RENAVAM come from the nested Consulta; without it
            // NumeroConsultaBIN keeps its previous value.
            if (i.Consulta != null)
            {
                NumeroConsultaBIN = i.Consulta.Codigo;
                if (i.Consulta.RENAVAMConsulta != null)
                    RENAVAM = i.Consulta.RENAVAMConsulta.Valor;
            }
            if (i.VeiculoOriginal != null)
                VeiculoOriginal = new InspecaoVeiculo(i.VeiculoOriginal);

            // Defaults are created first and replaced when the record carries data, so GNV,
            // Sinistro and CITV are never null after this constructor.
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

            // Appends to the inherited Fotos instead of replacing it; i.Fotos must be non-null.
            Fotos.AddRange(i.Fotos.Select(x => new InspecaoFoto(x)));

            // Registers CalculaDataVencimento, which reads Veiculo.AnoFabricacao in the ANTT case,
            // as the vehicle's MetodoAnoFabricacao delegate.
            Veiculo.MetodoAnoFabricacao = CalculaDataVencimento;

            if (i.Escopos != null)
            {
                TipoCSVSerpro? tipoCSV = null;
                // A non-positive CodTipoCSV means no type; a positive one is cast straight to
                // TipoCSVSerpro, and C# enum casts accept any integer without range checking.
                if (i.CodTipoCSV > 0)
                    tipoCSV = (TipoCSVSerpro)i.CodTipoCSV;
                Escopos = i.Escopos.Select(x => new EscopoCSV(x, tipoCSV)).ToList();
            }

            if (i.DadosEspecificos != null)
            {
                DadosEspecificosConsultaPorNumero = i.DadosEspecificos.Select(x =>
                    new DadoEspecificoCSV(x)
                ).ToList();
            }
            if (i.MedicoesCSV != null)
            {
                MedicoesCSV = i.MedicoesCSV.Select(x =>
                    new MedicaoCSVSerpro(x)
                ).ToList();
            }
            if (i.MotivosReprovacao != null)
            {
                MotivosReprovacao = new List<MotivoReprovacaoCSV>();
                foreach (var item in i.MotivosReprovacao)
                {
                    MotivosReprovacao.Add(new MotivoReprovacaoCSV(item));
                }
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Loads a locally stored record. base.Carrega runs first so the inherited fields are in
        /// place before the specific ones. CodInspecaoMovel, DataVencimento and CodSituacaoCSV are
        /// read with .Value, so a row with any of them null throws InvalidOperationException.
        /// </summary>
        private void Carrega(Persistencia.InspecaoCSVSerpro i)
        {
            base.Carrega(i.Inspecao);
            this.InspecaoMovelCSV = new InspecaoMovelCSV(i.Inspecao.CodInspecaoMovel.Value);
            DataEmissao = i.Inspecao.DataEmissao;
            DataVencimento = i.DataVencimento.Value;
            NumeroCSV = i.NumeroCSV;
            Observacao = i.Observacao;
            Situacao = ((SituacaoCSVSerpro)i.CodSituacaoCSV.Value);
            // Users are matched by local Codigo here, whereas the remote paths match by CPF.
            if (i.Inspecao.CodUsuarioPortalInspetor.HasValue)
                InspetorCSV = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.Codigo == i.Inspecao.CodUsuarioPortalInspetor.Value);
            if (i.Inspecao.CodUsuarioPortalResponsavelTecnico.HasValue)
                ResponsavelTecnicoCSV = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.Codigo == i.Inspecao.CodUsuarioPortalResponsavelTecnico.Value);
            NumeroConsultaBIN = i.Inspecao.NumeroConsultaBIN;
            RENAVAM = i.RENAVAM;
            Prossiga = i.Prossiga;

            Persistencia.InspecaoCSVSerproCI ci = i.InspecaoCSVSerproCI;
            // CI gets the mobile inspection only when that inspection has a Latitude, the same
            // rule Novo applies.
            if (ci != null)
            {
                CI = new InspecaoCSVSerproCI(ci);
                if (!string.IsNullOrEmpty(InspecaoMovelCSV.Latitude))
                {
                    CI.InspecaoMovelCSV = InspecaoMovelCSV;
                }
            }

            // Vehicle rows of one inspection are told apart by CodTipoDadosVeiculo. A missing
            // current row yields an empty InspecaoVeiculo, so Veiculo is never null after loading;
            // missing original or previous rows leave those properties untouched.
            Persistencia.InspecaoVeiculo iveic = i.Inspecao.InspecaoVeiculo.FirstOrDefault(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Atuais);
            if (iveic != null)
            {
                Veiculo = new InspecaoVeiculo(iveic);
            }
            else
            {
                Veiculo = new InspecaoVeiculo();
            }
            var iOriginal = i.Inspecao.InspecaoVeiculo.FirstOrDefault(x => x.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Originais);
            if (iOriginal != null)
            {
                VeiculoOriginal = new InspecaoVeiculo(iOriginal);
            }
            var iAnterior = i.Inspecao.InspecaoVeiculo.FirstOrDefault(x => x.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Anteriores);
            if (iAnterior != null)
            {
                VeiculoAnterior = new InspecaoVeiculo(iAnterior);
            }

            Persistencia.InspecaoOpacidade iopac = i.Inspecao.InspecaoOpacidade;
            if (iopac != null)
            {
                Opacidade = new InspecaoOpacidade(iopac);
            }
            // Both gas readings come from one InspecaoAnaliseGase collection and are separated by
            // CodTipoAnaliseGases; a missing type leaves that property as it was.
            Persistencia.InspecaoAnaliseGase ianalCL = i.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.CombustivelLiquido);
            if (ianalCL != null)
            {
                AnaliseGasesCL = new InspecaoAnaliseGases(ianalCL);
            }
            Persistencia.InspecaoAnaliseGase ianalGNV = i.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.GNV);
            if (ianalGNV != null)
            {
                AnaliseGasesGNV = new InspecaoAnaliseGases(ianalGNV);
            }
            Persistencia.InspecaoVeiculoPeso iPesos = i.Inspecao.InspecaoVeiculoPeso;
            if (iPesos != null)
            {
                Pesos = new InspecaoVeiculoPesos(iPesos);
            }
            Persistencia.InspecaoLinhaMecanizada iLinha = i.Inspecao.InspecaoLinhaMecanizada;
            if (iLinha != null)
            {
                LinhaMecanizada = new InspecaoLinhaMecanizada(iLinha);
            }
            Persistencia.InspecaoFrenagemMotocicleta iFrenagem = i.Inspecao.InspecaoFrenagemMotocicleta;
            if (iFrenagem != null)
            {
                FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(iFrenagem);
            }
            Persistencia.InspecaoVeiculoGNV iGNV = i.Inspecao.InspecaoVeiculoGNV;
            if (iGNV != null)
            {
                GNV = new InspecaoVeiculoGNV(iGNV);
            }
            Persistencia.InspecaoSinistro isinis = i.Inspecao.InspecaoSinistro;
            if (isinis != null)
            {
                Sinistro = new InspecaoSinistro(isinis);
            }
            Persistencia.InspecaoCITV icitv = i.Inspecao.InspecaoCITV;
            if (icitv != null)
            {
                CITV = new InspecaoCITV(icitv);
            }
            // Only the checklist code is restored; the rest of the Checklist stays unset.
            CheckList = !i.Inspecao.CodChecklist.HasValue ? null :
                new Checklist { Codigo = i.Inspecao.CodChecklist.Value };

            // Maps each stored scope code to its catalog entry with First, so a stored code
            // missing from EscopoCSV.BuscarTodos throws InvalidOperationException; the catalog is
            // queried once per stored scope.
            List<EscopoCSV> escoposCSV = i.InspecaoCSVSerproEscopoCSVs.Select(escopo => EscopoCSV.BuscarTodos().First(e => e.Codigo == escopo.CodEscopoCSV)).ToList();
            // Only Codigo and Detalhe are restored; Caracteristica stays unset for rows loaded
            // this way.
            DadosEspecificos = i.InspecaoCSVSerproDadosEspecificos.Select(s => new InspecaoVeiculoCaracteristica() { Codigo = s.CodDadosEspecificoCSV, Detalhe = s.Valor }).ToList();
            CarregaEscopos(escoposCSV);
            // Replaces Fotos with the locally stored photos for this inspection and certificate
            // type CSV.
            Fotos = InspecaoFoto.BuscarLocal(i.CodInspecao, Enums.Certificado.CSV);
            if (Veiculo != null) Veiculo.MetodoAnoFabricacao = CalculaDataVencimento;
        }

        /// <summary>
        /// Loads a remote record for the number constructor. Codigo and CodigoInspecaoUGC both take
        /// the remote code. Unlike the other remote constructor it also fetches CI by number,
        /// rebuilds the tests from the checklist and fills DadosEspecificos.
        /// </summary>
        private void Carrega(Servicos.UGC.InspecaoCSVSerpro i)
        {
            Codigo = i.Codigo;
            CodigoInspecaoUGC = i.Codigo;
            Reinspecao = i.Reinspecao;
            NumeroReinspecao = i.NumeroReinspecao;
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            // Same UF lookup as the other remote path: no matching Sigla leaves UF null.
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = new InspecaoVeiculo(i.VeiculoAtual);
            if(i.Empresa != null)
                NomeITL = i.Empresa.Nome;
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            NumeroCSV = i.NumeroCSV;
            Observacao = i.Observacao;
            Situacao = MapearDominioSituacaoCSVSerpro(i.Situacao);

            if (i.Inspetor != null)
            {
                InspetorCSV = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.CPF == i.Inspetor.CPF);
            }
            if (i.ResponsavelTecnico != null)
            {
                ResponsavelTecnicoCSV = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.CPF == i.ResponsavelTecnico.CPF);
            }
            if (i.Consulta != null)
            {
                NumeroConsultaBIN = i.Consulta.Codigo;
                if (i.Consulta.RENAVAMConsulta != null)
                    RENAVAM = i.Consulta.RENAVAMConsulta.Valor;
            }
            if (i.VeiculoOriginal != null)
                VeiculoOriginal = new InspecaoVeiculo(i.VeiculoOriginal);
            GNV = new InspecaoVeiculoGNV();
            Sinistro = new InspecaoSinistro();
            CITV = new InspecaoCITV();
            // CI is fetched by certificate number in a separate call and may be null; when present
            // it receives NumeroReinspecao and supplies VeiculoAnterior.
            CI = ObterCSVSerproCI(i.NumeroCSV);
            if (CI != null)
                CI.NumeroReinspecao = NumeroReinspecao;
            if (CI != null)
                VeiculoAnterior = CI.VeiculoAnterior;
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

            Fotos.AddRange(i.Fotos.Select(x => new InspecaoFoto(x)));

            Veiculo.MetodoAnoFabricacao = CalculaDataVencimento;

            if (i.Escopos != null)
            {
                // Scopes are built with no type argument here, unlike the constructor that passes
                // CodTipoCSV.
                Escopos = i.Escopos.Select(x => new EscopoCSV(x, null)).ToList();
            }
            if (i.DadosEspecificos != null)
            {
                DadosEspecificosConsultaPorNumero = i.DadosEspecificos.Select(x =>
                    new DadoEspecificoCSV(x)
                ).ToList();

                // Unlike the local path, Caracteristica is filled from the remote Descricao.
                DadosEspecificos = i.DadosEspecificos.Select(x => new InspecaoVeiculoCaracteristica()
                {
                    Codigo = x.DadosEspecifico.Codigo,
                    Caracteristica = x.DadosEspecifico.Descricao,
                    Detalhe = x.Valor,
                }).ToList();
            }
            if (i.MedicoesCSV != null)
            {
                MedicoesCSV = i.MedicoesCSV.Select(x =>
                    new MedicaoCSVSerpro(x)
                ).ToList();
            }
            if (i.MotivosReprovacao != null)
            {
                MotivosReprovacao = new List<MotivoReprovacaoCSV>();
                foreach (var item in i.MotivosReprovacao)
                {
                    MotivosReprovacao.Add(new MotivoReprovacaoCSV(item));
                }
            }

            // Tests are rebuilt only when the checklist exists locally and the record lists test
            // codes. Each code triple is resolved through the local catalogs: group by
            // CodGrupoTeste, item by CodItemTeste within it, test by CodTeste within the item.
            // Example: group 5, item 12, test 40 is kept only if that chain exists locally;
            // unmatched triples are dropped without error.
            if (i.Checklist != null)
            {
                CheckList = Checklist.BuscarTodos().FirstOrDefault(x => x.Codigo == i.Checklist.Codigo);
                
                if (CheckList != null)
                {
                    if (i.TesteCodigos != null)
                    {
                        Todos = new List<InspecaoTeste>();
                        Conforme = i.Conforme;

                        foreach (Servicos.UGC.InspecaoTesteCodigo t in i.TesteCodigos)
                        {
                            foreach (GrupoTeste grupo in GrupoTeste.BuscarTodos().Where(x => x.Codigo == t.CodGrupoTeste))
                            {
                                foreach (ItemTeste item in grupo.Itens.Where(x => x.Codigo == t.CodItemTeste))
                                {
                                    Teste teste = item.Testes.FirstOrDefault(x => x.Codigo == t.CodTeste);

                                    if (teste != null)
                                    {
                                        Todos.Add(new InspecaoTeste(t, teste));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills Escopos with the whole scope catalog. Novo calls it just before
        /// CalculaDataVencimento, so the default due date follows the TipoCSV of the first catalog
        /// entry; Novo then replaces Escopos with an empty list.
        /// </summary>
        private void CarregaEscoposTipoCSV()
        {
            List<EscopoCSV> escoposCSV = EscopoCSV.BuscarTodos().ToList();
            CarregaEscopos(escoposCSV);
        }

        private void CarregaEscopos(List<EscopoCSV> escopos)
        {
            Escopos = escopos;
        }

        /// <summary>
        /// Copies owner and approved module data from a recent failed inspection of the same plate
        /// and sets CarregouAnterior. Records are taken newest first by CodInspecao, and the date
        /// filter has only a lower bound: with DataInspecao on day 40, any record after day 10
        /// matches, later ones included.
        /// </summary>
        public void CopiarInspecaoAnterior()
        {
            using (var data = new VistoriaProDataContext())
            {
                // Reuses the newest record for the same plate inspected within 30 days before this
                // inspection's date, and only when it did not conform.
                var ins = data.InspecaoCSVSerpros.OrderByDescending(i => i.CodInspecao).FirstOrDefault(i => i.Inspecao.InspecaoVeiculo.First(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Atuais).Placa == (string)InspecaoMovelCSV.PlacaLogica && i.Inspecao.DataInspecao > this.DataInspecao.AddDays(-30));
                // A conforming earlier inspection is ignored entirely, even when it is the newest
                // match.
                if (ins != null && !ins.Inspecao.Conforme)
                {
                    CarregaAnterior(ins);
                    CarregouAnterior = true;
                }
            }
        }

        /// <summary>
        /// Owner, contact and order fields are overwritten unconditionally; the current vehicle is
        /// replaced only when the earlier inspection has a current row. Gas, opacity and line
        /// results are copied only when approved, GNV, Sinistro and CITV only when the current Tipo
        /// matches, braking always, and Pesos never.
        /// </summary>
        private void CarregaAnterior(Persistencia.InspecaoCSVSerpro i)
        {
            Proprietario = i.Inspecao.Proprietario;
            // Document numbers are trimmed before use; a null one leaves the current CPF or CNPJ
            // unchanged.
            if (i.Inspecao.CPF != null) CPF = i.Inspecao.CPF.Trim();
            if (i.Inspecao.CNPJ != null) CNPJ = i.Inspecao.CNPJ.Trim();
            Endereco = i.Inspecao.Endereco;
            Municipio = i.Inspecao.Municipio;
            // The comparison ignores case, but First throws when the Sigla is missing from the
            // catalog and a null SiglaUF throws on ToUpper.
            UF = UF.BuscarTodos().First(u => u.Sigla.ToUpper() == i.Inspecao.SiglaUF.ToUpper());
            CEP = i.Inspecao.CEP;
            Telefone = i.Inspecao.Telefone;
            Fax = i.Inspecao.Fax;
            Email = i.Inspecao.Email;
            NomeCondutor = i.Inspecao.NomeCondutor;
            NumeroNF = i.Inspecao.NumeroNF;
            NumeroOS = i.Inspecao.NumeroOS;
            // A null earlier observation keeps the current one.
            if (i.Observacao != null) Observacao = i.Observacao;

            Persistencia.InspecaoVeiculo iveic = i.Inspecao.InspecaoVeiculo.FirstOrDefault(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Atuais);
            if (iveic != null)
            {
                Veiculo = new InspecaoVeiculo(iveic);
            }

            Persistencia.InspecaoVeiculoGNV iGNV = i.Inspecao.InspecaoVeiculoGNV;
            DateTime? daux;
            // The new GNV object keeps the current DataProximaInspecao when one was set. Example:
            // the date Novo set to emission plus one year survives the copy instead of the earlier
            // inspection's date.
            if (iGNV != null && EGNV)
            {
                daux = null;
                if (GNV != null && GNV.DataProximaInspecao.HasValue)
                    daux = GNV.DataProximaInspecao;
                GNV = new InspecaoVeiculoGNV(iGNV);
                if (daux.HasValue)
                    GNV.DataProximaInspecao = daux;
            }
            Persistencia.InspecaoSinistro isinis = i.Inspecao.InspecaoSinistro;
            if (isinis != null && ESinistro)
            {
                Sinistro = new InspecaoSinistro(isinis);
            }
            Persistencia.InspecaoCITV icitv = i.Inspecao.InspecaoCITV;
            if (icitv != null && ECITV)
            {
                CITV = new InspecaoCITV(icitv);
            }
            Persistencia.InspecaoAnaliseGase ianalCL = i.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.CombustivelLiquido && x.Aprovado == true);
            if (ianalCL != null)
            {
                AnaliseGasesCL = new InspecaoAnaliseGases(ianalCL);
            }
            Persistencia.InspecaoAnaliseGase ianalGNV = i.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.GNV && x.Aprovado == true);
            if (ianalGNV != null)
            {
                AnaliseGasesGNV = new InspecaoAnaliseGases(ianalGNV);
            }
            Persistencia.InspecaoOpacidade iopac = i.Inspecao.InspecaoOpacidade;
            if (iopac != null && iopac.Aprovado)
            {
                Opacidade = new InspecaoOpacidade(iopac);
            }
            Persistencia.InspecaoLinhaMecanizada iLinha = i.Inspecao.InspecaoLinhaMecanizada;
            if (iLinha != null && iLinha.Aprovado)
            {
                LinhaMecanizada = new InspecaoLinhaMecanizada(iLinha);
            }
            Persistencia.InspecaoFrenagemMotocicleta iFrenagem = i.Inspecao.InspecaoFrenagemMotocicleta;
            if (iFrenagem != null)
            {
                FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(iFrenagem);
            }
            Persistencia.InspecaoCSVSerproCI ci = i.InspecaoCSVSerproCI;
            if (ci != null)
            {
                // The copied CI gets fresh dates: inspection date from this record, emission and
                // approval now, and due date 30 days after DataEmissao, or after now when
                // DataEmissao is null. Example: DataEmissao on day 1 gives a due date on day 31.
                daux = DataEmissao ?? DateTime.Now;
                CI = new InspecaoCSVSerproCI(ci);
                CI.DataInspecao = DataInspecao;
                CI.DataEmissao = DateTime.Now;
                CI.DataVencimento = daux.Value.AddDays(30);
                CI.DataAprovacao = DateTime.Now.Date;
            }
        }

        private Servicos.UGC.EntradaInspecaoCSVNovoExpress ConverteUGCExpress()
        {
            Servicos.UGC.EntradaInspecaoCSVNovoExpress csNovoExpress = new Servicos.UGC.EntradaInspecaoCSVNovoExpress();
            // A null NumeroNF is replaced by an empty string on this object too, not only in the
            // output.
            if (NumeroNF == null) NumeroNF = string.Empty;
            csNovoExpress.NumeroNF = NumeroNF;
            csNovoExpress.NumeroOS = NumeroOS;
            csNovoExpress.NumeroOSIntegracao = NumeroOSIntegracao;
            csNovoExpress.DataInspecao = DataInspecao;
            csNovoExpress.DataVencimento = DataVencimento;
            csNovoExpress.Proprietario = Proprietario;
            csNovoExpress.CPF = CPF;
            csNovoExpress.CNPJ = CNPJ;
            csNovoExpress.Endereco = Endereco;
            // An address containing the text "Preenchimento não necessário" is sent as empty.
            if (csNovoExpress.Endereco != null && csNovoExpress.Endereco.Contains("Preenchimento não necessário"))
                csNovoExpress.Endereco = string.Empty;
            csNovoExpress.Municipio = Municipio;
            csNovoExpress.SiglaUF = UF.Sigla;
            // DateTimePicker.MinimumDateTime serves as the no-date marker for DataNascimento and
            // is sent as null.
            csNovoExpress.DataNascimento = DataNascimento == DateTimePicker.MinimumDateTime ? (DateTime?)null : DataNascimento;
            csNovoExpress.CEP = CEP;
            csNovoExpress.Placa = (string)InspecaoMovelCSV.Placa;
            csNovoExpress.Chassi = (string)InspecaoMovelCSV.Chassi;
            csNovoExpress.Telefone = Telefone;
            csNovoExpress.Fax = Fax;
            csNovoExpress.Email = Email;
            csNovoExpress.NomeCondutor = NomeCondutor;
            csNovoExpress.Conforme = Conforme;
            csNovoExpress.Reinspecao = Reinspecao;

            csNovoExpress.CodigoUsuarioPortal = Programa.Instancia.CodigoUsuarioPortal;
            csNovoExpress.CodigoUsuarioDigitacao = CodigoUsuarioDigitacao;
            // Runs before Fotos is read so the list sent reflects the mobile inspection's photos;
            // each photo's type name is upper-cased in the output.
            AdicionarFotosInspecaoMovel(InspecaoMovelCSV);
            csNovoExpress.Fotos = Fotos.Select(x =>
                new Servicos.UGC.InspecaoFoto
                {
                    TipoFoto = new Servicos.UGC.TipoFotoInspecao
                    {
                        Codigo = x.TipoFoto.Codigo,
                        Nome = x.TipoFoto.Nome.ToUpper()
                    },
                    Binario = new Servicos.UGC.Binario
                    {
                        Detalhe = x.Foto
                    }
                }
            ).ToArray();
            csNovoExpress.CodInspecaoMovel = InspecaoMovelCSV.Codigo;
            csNovoExpress.DataVencimento = DataVencimento;
            csNovoExpress.CPFResponsavelTecnicoCSV = ResponsavelTecnicoCSV.CPF;
            csNovoExpress.CPFInspetorCSV = InspetorCSV.CPF;
            csNovoExpress.Observacao = Observacao;
            // Only scope codes travel here; specific data are sent as a separate array of code and
            // value pairs.
            csNovoExpress.CodigosEscopos = Escopos.Select(x =>
                x.Codigo
            ).ToArray();

            csNovoExpress.DadosEspecificos = DadosEspecificos.Select(y => new Servicos.UGC.InspecaoCSVSerproDadosEspecificos
            {
                DadosEspecifico = new Servicos.UGC.DadosEspecificoCSV { Codigo = y.Codigo },
                Valor = y.Detalhe
            }).ToArray();

            // Insepeção Modulos Opacidade, Linha, Gases, Pesos e Frenagem
            if (Opacidade != null)
                csNovoExpress.Opacidade = Opacidade.ConverteUGC();

            if (AnaliseGasesCL != null)
                csNovoExpress.AnaliseGasesCL = AnaliseGasesCL.ConverteUGC();

            if (AnaliseGasesGNV != null)
                csNovoExpress.AnaliseGasesGNV = AnaliseGasesGNV.ConverteUGC();

            if (LinhaMecanizada != null)
                csNovoExpress.LinhaMecanizada = LinhaMecanizada.ConverteUGC();
            // GNV, Sinistro and CITV are sent only for the matching type, while opacity, gases and
            // the line are sent whenever present; Pesos and FrenagemMotocicleta are not part of
            // this record.
            if (EGNV && GNV != null)
                csNovoExpress.GNV = GNV.ConverteUGC();
            if (ESinistro && Sinistro != null)
                csNovoExpress.Sinistro = Sinistro.ConverteUGC();
            if (ECITV && CITV != null)
                csNovoExpress.CITV = CITV.ConverteUGC();

            // Insepeção Testes e itens de testes
            csNovoExpress.Testes = Todos.Select(x => x.ConverteUGCSerpro()).ToArray();

            // Insepeção testes que foram feitos
            csNovoExpress.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();

            // Veículo Original
            csNovoExpress.VeiculoOriginal = VeiculoOriginal.ConverteUGCExpress();
            // Veículo Atual
            csNovoExpress.Veiculo = Veiculo.ConverteUGCExpress();

            // consulta BIN
            csNovoExpress.NumeroConsultaBIN = NumeroConsultaBIN.Value;

            if (UGC.Comum.Negocio.Dominio.NumeroRENAVAM.Validar(RENAVAM))
                csNovoExpress.RENAVAM = RENAVAM;

            // Without a checklist no checklist code is sent.
            if (CheckList != null)
                csNovoExpress.CodigoCheckList = CheckList.Codigo;

            // Apenas ao reimprimir preencher
            if (!string.IsNullOrWhiteSpace(NumeroCSV))
            {
                csNovoExpress.NumeroCSV = NumeroCSV;

                // Se estiver em edição, passa o codigo de Inspeção para ser concatenado no antigo.
                if (CodigoInspecaoUGC > 0)
                {
                    csNovoExpress.CodigoInspecaoUGC = CodigoInspecaoUGC;
                }
            }

            return csNovoExpress;
        }

        /// <summary>
        /// Builds the full Servicos.UGC record form. Compared with the Express form it nests the
        /// whole DadosEspecificos list inside every scope, sends the mobile inspection through
        /// MapearUGC, and sets a fixed SituacaoCertificado Sigla.
        /// </summary>
        private Servicos.UGC.InspecaoCSVSerpro ConverteUGC()
        {
            Servicos.UGC.InspecaoCSVSerpro csCRT = new Servicos.UGC.InspecaoCSVSerpro();
            if (NumeroNF == null) NumeroNF = string.Empty;
            csCRT.NumeroNF = NumeroNF;
            csCRT.NumeroOS = NumeroOS;
            csCRT.NumeroOSIntegracao = NumeroOSIntegracao;
            csCRT.DataInspecao = DataInspecao;
            csCRT.Proprietario = Proprietario;
            csCRT.CPF = CPF;
            csCRT.CNPJ = CNPJ;
            csCRT.Endereco = Endereco;
            csCRT.Municipio = Municipio;
            csCRT.UF = UF.MapearUGC();
            csCRT.CEP = CEP;
            csCRT.NumeroPlaca = new Servicos.UGC.NumeroPlaca { Valor = (string)InspecaoMovelCSV.Placa };
            csCRT.NumeroChassi = new Servicos.UGC.NumeroChassi { Valor = (string)InspecaoMovelCSV.Chassi };
            csCRT.Telefone = Telefone;
            csCRT.Fax = Fax;
            csCRT.Email = Email;
            csCRT.NomeCondutor = NomeCondutor;
            csCRT.Conforme = Conforme;
            csCRT.Certificado = Servicos.UGC.Certificado.CSV;
            // UsuarioDigitacao is included only when a typist code exists.
            if (CodigoUsuarioDigitacao.HasValue)
                csCRT.UsuarioDigitacao = new Servicos.UGC.UsuarioPortal { Codigo = CodigoUsuarioDigitacao.Value };
            csCRT.InspecaoMovel = InspecaoMovelCSV.MapearUGC();
            // A mobile inspection code of zero or less is left out.
            if (InspecaoMovelCSV.Codigo > 0)
                csCRT.CodInspecaoMovel = InspecaoMovelCSV.Codigo;
            csCRT.DataVencimento = DataVencimento;
            csCRT.ResponsavelTecnico = new Servicos.UGC.UsuarioPortal { CPF = ResponsavelTecnicoCSV.CPF };
            csCRT.Observacao = Observacao;
            csCRT.SituacaoCertificado = new Servicos.UGC.SituacaoCertificado { Sigla = "1" };
            csCRT.Escopos = Escopos.Select(x =>
                new Servicos.UGC.EscopoCSV
                {
                    Codigo = x.Codigo,
                    DadosEspecificos = DadosEspecificos.Select(y => new Servicos.UGC.DadosEspecificoCSV
                    {
                        Codigo = y.Codigo,
                        Nome = y.Caracteristica,
                        Descricao = y.Detalhe
                    }).ToArray()
                }
            ).ToArray();
            csCRT.DadosEspecificos = DadosEspecificos.Select(y => new Servicos.UGC.InspecaoCSVSerproDadosEspecificos
            {
                DadosEspecifico = new Servicos.UGC.DadosEspecificoCSV { Codigo = y.Codigo },
                Valor = y.Detalhe
            }).ToArray();

            // Inspeção Opacidade
            if (Opacidade != null)
                csCRT.Opacidade = Opacidade.ConverteUGC();

            // Inspeção Gases
            if (AnaliseGasesCL != null)
                csCRT.AnaliseGasesCL = AnaliseGasesCL.ConverteUGC();

            if (AnaliseGasesGNV != null)
                csCRT.AnaliseGasesGNV = AnaliseGasesGNV.ConverteUGC();

            // Inspeção Linha Mecanizada
            if (LinhaMecanizada != null)
                csCRT.LinhaMecanizada = LinhaMecanizada.ConverteUGC();
            if (EGNV && GNV != null)
                csCRT.GNV = GNV.ConverteUGC();
            if (ESinistro && Sinistro != null)
                csCRT.Sinistro = Sinistro.ConverteUGC();
            if (ECITV && CITV != null)
                csCRT.CITV = CITV.ConverteUGC();

            // Veículo Original
            csCRT.VeiculoOriginal = VeiculoOriginal.ConverteUGC();
            // Veículo Atual
            csCRT.VeiculoAtual = Veiculo.ConverteUGC();

            // consulta BIN
            csCRT.Consulta = new Servicos.UGC.ConsultaVeiculo();
            // Same precondition as the Express form: NumeroConsultaBIN must have a value.
            csCRT.Consulta.Codigo = NumeroConsultaBIN.Value;
            if (UGC.Comum.Negocio.Dominio.NumeroRENAVAM.Validar(RENAVAM))
                csCRT.Consulta.RENAVAM = new Servicos.UGC.NumeroRENAVAM { Valor = RENAVAM };

            // Insepeção Testes e itens de testes
            csCRT.Testes = Todos.Select(x => x.ConverteUGCSerpro()).ToArray();

            // Insepeção testes que foram feitos
            csCRT.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();

            csCRT.Checklist = CheckList == null ? null :
                new Servicos.UGC.Checklist { Codigo = CheckList.Codigo };

            csCRT.Inspetor = new Servicos.UGC.UsuarioPortal { CPF = InspetorCSV.CPF };
            csCRT.ResponsavelTecnico = new Servicos.UGC.UsuarioPortal { CPF = ResponsavelTecnicoCSV.CPF };
            
            // Apenas ao reimprimir preencher
            if (!string.IsNullOrWhiteSpace(NumeroCSV))
            {
                csCRT.NumeroCSV = NumeroCSV;

                // Se estiver em edição, passa o codigo de Inspeção para ser concatenado no antigo.
                if (CodigoInspecaoUGC > 0)
                {
                    // Both CodInspecao and Codigo receive the remote code when editing.
                    csCRT.CodInspecao = CodigoInspecaoUGC;
                    csCRT.Codigo = CodigoInspecaoUGC;
                }
            }

            return csCRT;
        }

        private byte[] imageToByteArray(Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                imageIn.Save(ms,ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Resets to a new inspection. It keeps an InspecaoMovelCSV already assigned and creates
        /// one otherwise, then takes the inspection date from its local acquisition time. Modules
        /// are created empty, gas readings are typed, opacity starts approved, and equipment comes
        /// from InspecaoMovelCSV.Linha, which must be non-null.
        /// </summary>
        private void Novo()
        {
            if(InspecaoMovelCSV == null) InspecaoMovelCSV = new InspecaoMovelCSV();
            DataInspecao = InspecaoMovelCSV.DataHoraAquisicaoLocal;
            DataEmissao = DateTime.Now;
            Conforme = true;
            UF = Orgao.Instancia.Municipio.UF;
            Opacidade = new InspecaoOpacidade();
            AnaliseGasesCL = new InspecaoAnaliseGases();
            AnaliseGasesGNV = new InspecaoAnaliseGases();
            LinhaMecanizada = new InspecaoLinhaMecanizada();
            FrenagemMotocicleta = new InspecaoFrenagemMotocicleta();
            GNV = new InspecaoVeiculoGNV();
            // DataEmissao was just set to now, so the next GNV inspection is one year from now.
            GNV.DataProximaInspecao = DataEmissao.HasValue ? DataEmissao.Value.AddYears(1) : DateTime.Now.AddYears(1);
            Sinistro = new InspecaoSinistro();
            CITV = new InspecaoCITV();
            AnaliseGasesCL.Tipo = TipoAnaliseGases.CombustivelLiquido;
            AnaliseGasesGNV.Tipo = TipoAnaliseGases.GNV;
            Opacidade.Aprovado = true;
            Opacidade.Equipamento = InspecaoMovelCSV.Linha.Opacimetro;
            AnaliseGasesCL.Equipamento = InspecaoMovelCSV.Linha.AnalisadorGases;
            AnaliseGasesGNV.Equipamento = InspecaoMovelCSV.Linha.AnalisadorGases;
            LinhaMecanizada.Equipamento = InspecaoMovelCSV.Linha.LinhaMecanizada;
            Todos = new List<InspecaoTeste>();

            // The current vehicle must exist before the due date is computed and before its
            // MetodoAnoFabricacao delegate is set.
            NovoVeiculoAtual();
            CopiarInspetorInspecaoMovel(InspecaoMovelCSV, InspetorCSV);

            CarregaEscoposTipoCSV();

            // calcula data de vencimento padrão
            CalculaDataVencimento();
            Veiculo.MetodoAnoFabricacao = CalculaDataVencimento;

            // Escopos ends empty here, so Tipo reads Normal until the user picks scopes, while
            // DataVencimento keeps the value computed from the catalog above until
            // CalculaDataVencimento runs again.
            Escopos = new List<EscopoCSV>();
            DadosEspecificos = new List<InspecaoVeiculoCaracteristica>();

            // CI starts with the inspection date and receives the mobile inspection only when a
            // Latitude is present.
            CI = new InspecaoCSVSerproCI(DataInspecao);
            if (!string.IsNullOrEmpty(InspecaoMovelCSV.Latitude))
            {
                CI.InspecaoMovelCSV = InspecaoMovelCSV;
            }
        }

        /// <summary>
        /// Due date counted from DataEmissao, or now when it is null, by Tipo. ANTT gives six
        /// months when the current year minus AnoFabricacao exceeds 15, else one year; example, 16
        /// years by year count gives six months, exactly 15 gives one year, and no vehicle gives
        /// one year. Mercosul and GNVPeriodico give one year; every other type gives 30 days.
        /// </summary>
        public void CalculaDataVencimento()
        {
            DateTime daux = DataEmissao ?? DateTime.Now;
            if (Tipo == TipoCSVSerpro.ANTT)
            {
                if (Veiculo != null && (DateTime.Now.Year - Veiculo.AnoFabricacao) > 15)
                    DataVencimento = daux.AddMonths(6);
                else
                    DataVencimento = daux.AddYears(1);
            }
            else if (Tipo == TipoCSVSerpro.Mercosul)
                DataVencimento = daux.AddYears(1);
            else if (Tipo == TipoCSVSerpro.GNVPeriodico)
            {
                DataVencimento = daux.AddYears(1);
            }
            else
                DataVencimento = daux.AddDays(30);
        }

        /// <summary>
        /// Fresh current vehicle marked Atuais with the default classification from Parametro.
        /// </summary>
        private void NovoVeiculoAtual()
        {
            Veiculo = new InspecaoVeiculo();
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
            Veiculo.Classificacao = Parametro.Instancia.ClassificacaoVeiculo;
        }

        /// <summary>
        /// Previous-vehicle snapshot marked Anteriores; cargo is not recalculated automatically
        /// while tare is.
        /// </summary>
        private void NovoVeiculoAnterior()
        {
            VeiculoAnterior = new InspecaoVeiculo();
            VeiculoAnterior.TipoDado = TipoDadosVeiculo.Anteriores;
            
            VeiculoAnterior.CalcularAutomaticamenteCarga = false;
            VeiculoAnterior.CalcularAutomaticamenteTara = true;
        }

        /// <summary>
        /// Copies this model onto an entity graph inside Grava's context. base Persiste runs first,
        /// then the certificate fields; cliente must already have a Codigo, which Grava provides by
        /// saving it first. Inspector and technical codes are cleared before being set, so a
        /// missing user clears the stored code, whereas CheckList only overwrites when present.
        /// </summary>
        private void Persiste(Persistencia.InspecaoCSVSerpro i, Cliente cliente)
        {
            Persiste(i.Inspecao);

            i.Inspecao.CodInspecaoMovel = InspecaoMovelCSV.Codigo;
            i.CodMovimentoCSV = InspecaoMovelCSV.CodigoMovimento;
            i.Inspecao.CodCliente = cliente.Codigo;
            i.Inspecao.DataEmissao = DataEmissao;
            i.DataVencimento = DataVencimento;
            i.NumeroCSV = NumeroCSV;
            // The type is stored from the first scope as it stands at save time.
            i.CodTipoCSV = (int)Tipo;
            i.Observacao = Observacao;
            i.CodSituacaoCSV = (int)Situacao;
            i.Inspecao.CodUsuarioPortalInspetor = null;
            i.Prossiga = Prossiga;
            if (InspetorCSV != null)
            {
                i.Inspecao.CodUsuarioPortalInspetor = InspetorCSV.Codigo;
            }
            i.Inspecao.CodUsuarioPortalResponsavelTecnico = null;
            if (ResponsavelTecnicoCSV != null)
            {
                i.Inspecao.CodUsuarioPortalResponsavelTecnico = ResponsavelTecnicoCSV.Codigo;
            }
            i.Inspecao.NumeroConsultaBIN = NumeroConsultaBIN;
            i.RENAVAM = RENAVAM;

            // All three vehicles receive the same InspecaoVeiculo collection; each carries its own
            // TipoDado, which is how Carrega tells them apart on reload.
            if (Veiculo != null)
                Veiculo.Persiste(i.Inspecao.InspecaoVeiculo);
            if (VeiculoOriginal != null)
                VeiculoOriginal.Persiste(i.Inspecao.InspecaoVeiculo);
            if (VeiculoAnterior != null)
                VeiculoAnterior.Persiste(i.Inspecao.InspecaoVeiculo);

            if (CheckList != null)
                i.Inspecao.CodChecklist = CheckList.Codigo;
        }

        /// <summary>
        /// Writes NumeroCSV to the local row in its own context. It relies on Codigo being the
        /// local CodInspecao set by Grava; when no row matches, nothing is written.
        /// </summary>
        private void GravaNumeroCSV()
        {
            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {
                var csPublico = ctx.InspecaoCSVSerpros.FirstOrDefault(x => x.CodInspecao == Codigo);
                if (csPublico != null)
                {
                    csPublico.NumeroCSV = NumeroCSV;
                    ctx.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Drops everything from the previous consultation and starts a fresh current vehicle, so a
        /// new BuscarBIN is needed before sending.
        /// </summary>
        private void CorrigeVeiculo()
        {
            VeiculoOriginal = null;
            VeiculoAnterior = null;
            NumeroConsultaBIN = null;
            NovoVeiculoAtual();
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Queries the vehicle consultation and fills this record from it; plate or chassis is
        /// required. A NegocioException from the query goes to MensagemIntegracao when set and the
        /// method continues without consultation data; other exceptions propagate. Afterwards it
        /// resets classification and flags, runs the integration import when IntegrarBaseOS is on,
        /// falls back to a previous failed inspection when nothing was integrated, and recalculates
        /// the due date for ANTT.
        /// </summary>
        public void BuscarBIN(int codEmpresa, int codUsuarioPortal, string placa, string chassi, string renavam, long[] escopos, string documentoProprietario, string uf)
        {
            if (string.IsNullOrEmpty(placa) && (string.IsNullOrEmpty(chassi)))
            {
                throw new NegocioException("Veículo não identificado!");
            }
            Servicos.UGC.ConsultaVeiculo csBIN = null;
            try
            {
                csBIN = InspecaoVeiculo.ObterConsultaBINCSV(
                    codEmpresa,
                    codUsuarioPortal,
                    placa,
                    chassi,
                    renavam,
                    escopos,
                    documentoProprietario,
                    uf);
            }
            catch (NegocioException e)
            {
                if (MensagemIntegracao != null)
                {
                    MensagemIntegracao(e.Message);
                }
                else
                {
                    throw;
                }
            }
            if (csBIN != null)
            {
                // A UF given by the caller overrides the one on the consultation object before
                // VeiculoOriginal is built from it.
                if (!string.IsNullOrWhiteSpace(uf)) csBIN.UF = new Servicos.UGC.UF { Sigla = uf };

                NumeroConsultaBIN = csBIN.Codigo;
                VeiculoOriginal = new InspecaoVeiculo(csBIN);
                // The previous-vehicle snapshot is recreated empty, and VeiculoOriginal.Copiar is
                // then applied to it and to the current vehicle.
                NovoVeiculoAnterior();
                VeiculoOriginal.Copiar(VeiculoAnterior);
                VeiculoOriginal.Copiar(Veiculo);
                Prossiga = csBIN.Prossiga;
                // csBIN.Observacoes must be non-null, since Any throws on null.
                Observacoes = !csBIN.Observacoes.Any() ? "Veículo sem observações" : string.Join(", ",
                                        csBIN.Observacoes.Select(s => s.Observacao).ToArray());
                if (csBIN.AutorizacoesPrevias == null)
                    csBIN.AutorizacoesPrevias = new Servicos.UGC.AutorizacaoPreviaCSV[0];
                AutorizacoesPrevias = csBIN.AutorizacoesPrevias.ToList();

                VerificaSinalizacoes(csBIN);

                // An attached service order overwrites owner and contact data through
                // ImportarDadosNortrix.
                if (csBIN.OrdemServico != null)
                    ImportarDadosNortrix(csBIN.OrdemServico);
            }

            Veiculo.Classificacao = Parametro.Instancia.ClassificacaoVeiculo;

            // Both flags are reset here so a stale result from an earlier query cannot suppress
            // the fallback below.
            CarregouIntegracao = false;
            CarregouAnterior = false;
            if (Parametro.Instancia.IntegrarBaseOS) ImportarDadosIntegracao();

            if (!CarregouIntegracao) CopiarInspecaoAnterior();

            if (Tipo == TipoCSVSerpro.ANTT)
                CalculaDataVencimento();
        }

        /// <summary>
        /// Merges a service order. Plate, chassis, RENAVAM, CPF and CNPJ are filled only when still
        /// null; owner, contact, order and invoice fields are overwritten, so a missing city sets
        /// both UF and Municipio to null. Inspector and technical users, here and on CI, are
        /// created with only CodUGC.
        /// </summary>
        private void ImportarDadosNortrix(Servicos.UGC.OrdemServico ordemServico)
        {
            if ((string)InspecaoMovelCSV.Placa == null) InspecaoMovelCSV.Placa = (NumeroPlaca)ordemServico.Placa;
            if ((string)InspecaoMovelCSV.Chassi == null) InspecaoMovelCSV.Chassi = new NumeroChassi { Valor = ordemServico.Chassi };
            if (RENAVAM == null) RENAVAM = ordemServico.RENAVAM;
            if (CPF == null) CPF = ordemServico.CPFProprietario;
            if (CNPJ == null) CNPJ = ordemServico.CNPJProprietario;
            Proprietario = ordemServico.NomeProprietario;
            CEP = ordemServico.CEPProprietario;
            NumeroOS = ordemServico.Numero.ToString();
            NumeroNF = ordemServico.NotaFiscal;
            Endereco = ordemServico.EnderecoProprietario;
            UF = ordemServico.CidadeProprietario == null ? null : new UF { Sigla = ordemServico.CidadeProprietario.UF.Sigla };
            Municipio = ordemServico.CidadeProprietario != null ? ordemServico.CidadeProprietario.Nome : null;
            Telefone = ordemServico.TelefoneProprietario;
            Fax = ordemServico.FaxProprietario;
            Email = ordemServico.EmailProprietario;
            NomeCondutor = ordemServico.NomeCondutor;
            if (ordemServico.ResponsavelTecnicoPortal != null)
                ResponsavelTecnicoCSV = new Usuario
                {
                    CodUGC = ordemServico.ResponsavelTecnicoPortal.Codigo
                };
            if (ordemServico.InspetorPortal != null)
                InspetorCSV = new Usuario
                {
                    CodUGC = ordemServico.InspetorPortal.Codigo
                };

            if (CI != null)
            {
                if (ordemServico.ResponsavelTecnicoPortal != null)
                    CI.ResponsavelTecnico = new Usuario
                    {
                        CodUGC = ordemServico.ResponsavelTecnicoPortal.Codigo
                    };
                if (ordemServico.InspetorPortal != null)
                    CI.Inspetor = new Usuario
                    {
                        CodUGC = ordemServico.InspetorPortal.Codigo
                    };
            }

            // GNV is created on demand so the order's reducer and cylinder data always have a
            // target; DataProximaInspecao takes ProximaRequal even when that is null.
            if (GNV == null) GNV = new InspecaoVeiculoGNV();
            // Missing manufacture and next requalification dates default to now and a missing
            // capacity to zero. The cylinder is added only with a serial number not already
            // present, so repeated queries do not duplicate it.
            InspecaoVeiculoCilindroGNV cil = new InspecaoVeiculoCilindroGNV
            {
                Certificado = ordemServico.CertificadoSBAC,
                Marca = ordemServico.MarcaCilindro,
                NumeroSerie = ordemServico.NumSerieCilindro,
                Fabricacao = ordemServico.DataFabricacao ?? DateTime.Now,
                UltimaRequalificacao = ordemServico.UltimaRequal,
                ProximaRequalificacao = ordemServico.ProximaRequal ?? DateTime.Now,
                CapacidadeVolumetrica = ordemServico.Capacidade ?? 0.0M
            };
            InspecaoVeiculoCilindroGNV cil2 = cil;
            GNV.NumeroSerieRedutor = ordemServico.NumSerieRED;
            GNV.MarcaRedutor = ordemServico.FabRedutor;
            GNV.DataProximaInspecao = ordemServico.ProximaRequal;
            if (!string.IsNullOrEmpty(cil2.NumeroSerie) && !GNV.Cilindros.Any(x => x.NumeroSerie == cil2.NumeroSerie))
                GNV.Cilindros.Add(cil2);
        }

        /// <summary>
        /// Copies the consultation indicators one to one; without IndicadoresConsulta every flag
        /// keeps its default value.
        /// </summary>
        private void VerificaSinalizacoes(Servicos.UGC.ConsultaVeiculo bin)
        {
            Sinalizacoes = new SinalizacaoCSV();
            // Sinalizações
            if (bin.IndicadoresConsulta != null)
            {
                Sinalizacoes.Alarme = bin.IndicadoresConsulta.Alarme;
                Sinalizacoes.Leilao = bin.IndicadoresConsulta.Leilao;
                Sinalizacoes.PendenciaEmissaoCRV = bin.IndicadoresConsulta.PendenciaEmissaoCRV;
                Sinalizacoes.Recall = bin.IndicadoresConsulta.Recall;
                Sinalizacoes.RFB = bin.IndicadoresConsulta.RFB;
                Sinalizacoes.RouboFurto = bin.IndicadoresConsulta.RouboFurto;
                Sinalizacoes.RestricaoCirculacao = bin.IndicadoresConsulta.RestricaoCirculacao;
                Sinalizacoes.RestricaoLicenciamento = bin.IndicadoresConsulta.RestricaoLicenciamento;
                Sinalizacoes.RestricaoPenhora = bin.IndicadoresConsulta.RestricaoPenhora;
                Sinalizacoes.RestricaoTransferencia = bin.IndicadoresConsulta.RestricaoTransferencia;
                Sinalizacoes.GrandeMonta = bin.IndicadoresConsulta.SinistroGrandeMonta;
                Sinalizacoes.MediaMonta = bin.IndicadoresConsulta.SinistroMediaMonta;
                Sinalizacoes.Recuperado = bin.IndicadoresConsulta.SinistroRecuperado;
            }
        }

        /// <summary>
        /// Appends on a new line. Example: Observacao "A" plus "B" gives "A", Environment.NewLine,
        /// "B"; a null or empty Observacao simply becomes "B".
        /// </summary>
        private void AcrescentaObservacao(string observacao)
        {
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao :
                Observacao + Environment.NewLine + observacao;
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            AcrescentaObservacao(observacao.Descricao);
        }

        /// <summary>
        /// Appends the CI observation to this record's observation. It throws when there is nothing
        /// to copy and when the text is already contained, by plain substring search, so a CI text
        /// appearing inside a longer sentence counts as already copied.
        /// </summary>
        public void CopiarObservacaoCI()
        {
            if (CI == null || string.IsNullOrEmpty(CI.Observacao))
            {
                throw new NegocioException("Observação do Relatório de Inspeção não está preenchida!");
            }

            if (Observacao != null && Observacao.Contains(CI.Observacao))
            {
                throw new NegocioException("Observação já contém a observação do Relatório de Inspeção!");
            }

            AcrescentaObservacao(CI.Observacao);
        }

        /// <summary>
        /// Reverse direction of CopiarObservacaoCI: appends this record's observation to CI's.
        /// Unlike that method, a null CI makes the call do nothing instead of throwing.
        /// </summary>
        public void CopiarObservacaoCSV()
        {
            if (CI != null)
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
        }

        /// <summary>
        /// Opacity files are matched by plate, so plate identification is required; Opacidade is
        /// created on demand and the napro flag picks ImportarNapro or ImportarTecnomotor.
        /// </summary>
        private void ImportarOpacidade(string caminho, bool napro)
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
        /// Each gas import keeps the current reading of a type when the file yields none of that
        /// type. Example: a file with only a liquid-fuel reading replaces AnaliseGasesCL and leaves
        /// AnaliseGasesGNV unchanged.
        /// </summary>
        public void ImportarAnaliseGasesNAPROPCMultigas(string arquivo)
        {
            List<InspecaoAnaliseGases> lista = InspecaoAnaliseGases.ImportarNAPROPCMultigas(arquivo);
            InspecaoAnaliseGases cl = lista.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            if (cl != null) AnaliseGasesCL = cl;
            InspecaoAnaliseGases gnv = lista.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null) AnaliseGasesGNV = gnv;
        }

        public void ImportarAnaliseGasesTecnomotor(string arquivo)
        {
            List<InspecaoAnaliseGases> lista = InspecaoAnaliseGases.ImportarTecnomotor(arquivo);
            InspecaoAnaliseGases cl = lista.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            if (cl != null) AnaliseGasesCL = cl;
            InspecaoAnaliseGases gnv = lista.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null) AnaliseGasesGNV = gnv;
        }

        /// <summary>
        /// Same rule, with the plate passed in by the caller rather than read from
        /// InspecaoMovelCSV.
        /// </summary>
        public void ImportarAnaliseGasesAlfatest(string caminho, string placa)
        {
            List<InspecaoAnaliseGases> lista = InspecaoAnaliseGases.ImportarAlfatest(caminho, placa);
            InspecaoAnaliseGases cl = lista.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            if (cl != null) AnaliseGasesCL = cl;
            InspecaoAnaliseGases gnv = lista.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null) AnaliseGasesGNV = gnv;
        }

        /// <summary>
        /// Creates LinhaMecanizada on demand before importing so the import always has a target;
        /// the same holds for ImportarLinhaBeissbarth and ImportarLinhaUniversal.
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
        /// Saves without sending: plate confirmation and the mobile inspection save come first, the
        /// typist defaults to the current portal user, and Grava writes the record.
        /// </summary>
        public void SalvarLocalmente()
        {
            InspecaoMovelCSV.ConfirmaPlaca();
            InspecaoMovelCSV.SalvarLocalmente(Conforme);
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;
            Grava();
        }

        /// <summary>
        /// Sends the certificate and returns the generated PDF. Validation runs before any write,
        /// Grava runs before GravaNumeroCSV so the local row exists, observations are extended
        /// before conversion, and SalvarCI runs last with the conformity returned by the remote
        /// side. For a record in edition the local steps are skipped.
        /// </summary>
        public byte[] SalvarDENATRAN()
        {
            if (!InspecaoMovelCSV.EmEdicao)
            {
                InspecaoMovelCSV.ConfirmaPlaca();
            }
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;
            ValidarCI();
            if (!InspecaoMovelCSV.EmEdicao) Grava();
            AdicionarObservacaoCilindros();
            Servicos.UGC.EntradaInspecaoCSVNovoExpress csUGC = ConverteUGCExpress();
            Servicos.UGC.SaidaInspecaoCSVNovoExpress csGerado = WSEnvioUGC.CadastraCSVNovo(csUGC);
            // NumeroCSV, CodigoInspecaoUGC and CodInspecaoCSVSerpro all come from the submission
            // result, so a later conversion carries them.
            NumeroCSV = csGerado.NumeroCSV;
            CodigoInspecaoUGC = csGerado.Codigo;
            CodInspecaoCSVSerpro = csGerado.Codigo;
            // The mobile inspection receives the passage number from the result.
            InspecaoMovel.AtualizaNumeroInspecaoMovel(InspecaoMovelCSV.Codigo, csGerado.NumeroPassagem);
            if (!InspecaoMovelCSV.EmEdicao) GravaNumeroCSV();
            if (!InspecaoMovelCSV.EmEdicao) InspecaoMovelCSV.SalvarNaoImpresso(Conforme);
            SalvarCI(csGerado.Conforme);
            return csGerado.PDF;
        }

        /// <summary>
        /// Validation happens on a new InspecaoCI built from this record; an invalid one throws
        /// before anything is stored or sent. With no CI nothing is checked.
        /// </summary>
        private void ValidarCI()
        {
            if (CI != null)
            {
                InspecaoCI csCI = new InspecaoCI(this);
                csCI.Validar();
            }
        }

        /// <summary>
        /// Builds and stores CIFinal from this record. When CI has a previous conformity and a
        /// remote code, and that conformity differs from the result, the earlier one is deactivated
        /// with reason Correcao and its CodigoUGC reset to zero. CIFinal clears the older
        /// certificate number fields and carries the new NumeroCSV. Any failure is rethrown as
        /// NegocioException carrying only the message text.
        /// </summary>
        private void SalvarCI(bool conforme)
        {
            try
            {
                if (CI != null)
                {
                    if (CI.ConformeAnterior.HasValue && CI.CodigoUGC > 0 && CI.ConformeAnterior.Value != conforme)
                    {
                        InspecaoCI.Desativar(CI.CodigoUGC, CI.ResponsavelTecnico, MotivoCancelamento.Correcao, "Cancelado na edição do CSV");
                        CI.CodigoUGC = 0;
                    }
                    CIFinal = new InspecaoCI(this);
                    CIFinal.CodInspecaoCSVSerpro = CodigoInspecaoUGC;
                    CIFinal.Conforme = conforme;
                    CIFinal.NumeroCSV = null;
                    CIFinal.DigitoVerificadorCSV = null;
                    CIFinal.AnoCSV = null;
                    CIFinal.Reinspecao = Reinspecao;
                    CIFinal.NumeroCSVNovo = NumeroCSV;

                    // A non-conforming result without tests gets one automatic reproval test on
                    // checklist 330, using the fixed group, item and test codes below; when that
                    // checklist is not in the catalog, CIFinal is saved without tests.
                    if (!conforme && (CIFinal.Todos == null || !CIFinal.Todos.Any()))
                    {
                        CIFinal.CheckList = Checklist.BuscarTodos().FirstOrDefault(x => x.Codigo == 330);

                        if (CIFinal.CheckList != null)
                        {
                            const string teste = "Reprovação automática SISCSV";
                            const int testeCodigo = 673;
                            const int itemCodigo = 279;
                            const int grupoCodigo = 722;
                            InspecaoTeste autocsv = new InspecaoTeste
                            {
                                Observacao = string.Empty,
                                Disposicao = string.Empty,
                                Resultado = ResultadoTeste.Reprovado,
                                Teste = new Teste()
                                {
                                    Codigo = testeCodigo,
                                    Descricao = teste,
                                    Defeito = teste,
                                    CodGrupo = grupoCodigo,
                                    CodItem = itemCodigo,
                                    Item = new ItemTeste()
                                    {
                                        Codigo = itemCodigo,
                                        Nome = teste,
                                        Grupo = new GrupoTeste()
                                        {
                                            Codigo = grupoCodigo,
                                            Nome = teste
                                        }
                                    }
                                }
                            };
                            CIFinal.Todos = new List<InspecaoTeste>() { autocsv };
                        }
                    }
                    CIFinal.Grava();
                }
            }
            catch (Exception e)
            {
                throw new NegocioException("Erro ao salvar o Relatório de Inspeção: " + e.Message);
            }
        }

        /// <summary>
        /// Adds the GNV requalification text for the inspection date only when EGNV holds; the
        /// current Observacao is passed in and the result appended to it.
        /// </summary>
        private void AdicionarObservacaoCilindros()
        {
            if (EGNV && GNV != null)
            {
                Observacao += GNV.ObservacaoRequalificacaoCilindros(DataInspecao, Observacao);
            }
        }

        /// <summary>
        /// Writes this model to the local database. The Cliente is saved first so Persiste can use
        /// its code. An existing row has every child row deleted and submitted, then children are
        /// recreated from the current model, so anything absent in memory is removed from storage.
        /// A second SubmitChanges inserts everything, and Codigo takes the generated CodInspecao.
        /// </summary>
        private void Grava()
        {
            Cliente cli = new Cliente();
            cli.Grava(this);

            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {
                // The lookup uses Codigo as a local key; the number constructor sets Codigo to the
                // remote code, though EmEdicao then keeps SalvarDENATRAN from calling Grava.
                var i = ctx.Inspecao.FirstOrDefault(x => x.CodInspecao == Codigo);

                if (i == null)
                {
                    i = new Persistencia.Inspecao();
                    i.InspecaoCSVSerpro = new Persistencia.InspecaoCSVSerpro();
                    ctx.Inspecao.InsertOnSubmit(i);
                    ctx.InspecaoCSVSerpros.InsertOnSubmit(i.InspecaoCSVSerpro);
                }
                else
                {
                    // Deletes are queued before any new children are attached, and the submit at
                    // the end of this branch commits them on their own.
                    ctx.InspecaoVeiculos.DeleteAllOnSubmit(i.InspecaoVeiculo);
                    ctx.InspecaoTestes.DeleteAllOnSubmit(i.InspecaoTeste);
                    if (i.InspecaoVeiculoGNV != null)
                    {
                        ctx.InspecaoVeiculoGNVs.DeleteOnSubmit(i.InspecaoVeiculoGNV);
                        if (i.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs != null)
                        {
                            ctx.InspecaoVeiculoCilindroGNVs.DeleteAllOnSubmit(i.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs);
                        }
                        if (i.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs != null)
                        {
                            ctx.InspecaoVeiculoComponenteGNVs.DeleteAllOnSubmit(i.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs);
                        }
                    }
                    if (i.InspecaoSinistro != null)
                    {
                        ctx.InspecaoSinistros.DeleteOnSubmit(i.InspecaoSinistro);
                    }
                    if (i.InspecaoCITV != null)
                    {
                        ctx.InspecaoCITVs.DeleteOnSubmit(i.InspecaoCITV);
                    }
                    if (i.InspecaoOpacidade != null)
                    {
                        ctx.InspecaoOpacidades.DeleteOnSubmit(i.InspecaoOpacidade);
                    }
                    if (i.InspecaoAnaliseGase != null)
                    {
                        ctx.InspecaoAnaliseGases.DeleteAllOnSubmit(i.InspecaoAnaliseGase);
                    }
                    if (i.InspecaoVeiculoPeso != null)
                    {
                        ctx.InspecaoVeiculoPesos.DeleteOnSubmit(i.InspecaoVeiculoPeso);
                    }
                    if (i.InspecaoLinhaMecanizada != null)
                    {
                        ctx.InspecaoLinhaMecanizadas.DeleteOnSubmit(i.InspecaoLinhaMecanizada);
                    }
                    if (i.InspecaoFrenagemMotocicleta != null)
                    {
                        ctx.InspecaoFrenagemMotocicletas.DeleteOnSubmit(i.InspecaoFrenagemMotocicleta);
                    }
                    if (i.InspecaoCSVSerpro.InspecaoCSVSerproEscopoCSVs != null)
                    {
                        ctx.InspecaoCSVSerproEscopoCSVs.DeleteAllOnSubmit(i.InspecaoCSVSerpro.InspecaoCSVSerproEscopoCSVs);
                    }
                    if (i.InspecaoCSVSerpro.InspecaoCSVSerproDadosEspecificos != null)
                    {
                        ctx.InspecaoCSVSerproDadosEspecificos.DeleteAllOnSubmit(i.InspecaoCSVSerpro.InspecaoCSVSerproDadosEspecificos);
                    }
                    if (i.InspecaoCSVSerpro.InspecaoCSVSerproCI != null)
                    {
                        ctx.InspecaoCSVSerproCIs.DeleteOnSubmit(i.InspecaoCSVSerpro.InspecaoCSVSerproCI);
                        // The CI test rows are removed in the same submit as the CI row itself.
                        ctx.InspecaoCSVSerproCITeste.DeleteAllOnSubmit(i.InspecaoCSVSerpro.InspecaoCSVSerproCI.InspecaoCSVSerproCITestes);
                    }
                    ctx.SubmitChanges();
                }

                if (Escopos != null)
                {
                    i.InspecaoCSVSerpro.InspecaoCSVSerproEscopoCSVs = new EntitySet<Persistencia.InspecaoCSVSerproEscopoCSV>();
                    i.InspecaoCSVSerpro.InspecaoCSVSerproEscopoCSVs.AddRange(
                        Escopos.Select(s => new Persistencia.InspecaoCSVSerproEscopoCSV
                        {
                            CodInspecao = i.CodInspecao,
                            CodEscopoCSV = s.Codigo
                        })
                    );
                }

                if (DadosEspecificos != null)
                {
                    i.InspecaoCSVSerpro.InspecaoCSVSerproDadosEspecificos = new EntitySet<Persistencia.InspecaoCSVSerproDadosEspecifico>();
                    i.InspecaoCSVSerpro.InspecaoCSVSerproDadosEspecificos.AddRange(DadosEspecificos.Select(s => new Persistencia.InspecaoCSVSerproDadosEspecifico
                    {
                        CodInspecao = i.CodInspecao,
                        CodDadosEspecificoCSV = s.Codigo,
                        Valor = s.Detalhe
                    })
                    );
                }

                // Starts an empty vehicle set that Persiste fills with the current, original and
                // previous vehicles.
                i.InspecaoVeiculo = new EntitySet<Persistencia.InspecaoVeiculo>();
                ctx.InspecaoVeiculos.InsertAllOnSubmit(i.InspecaoVeiculo);
                Persiste(i.InspecaoCSVSerpro, cli);

                // Type-gated modules follow EGNV, ESinistro and ECITV, while opacity, gases,
                // weights, line and braking are saved whenever present.
                if (EGNV && GNV != null)
                {
                    i.InspecaoVeiculoGNV = new Persistencia.InspecaoVeiculoGNV();
                    i.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs = new EntitySet<Persistencia.InspecaoVeiculoCilindroGNV>();
                    i.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs = new EntitySet<Persistencia.InspecaoVeiculoComponenteGNV>();
                    ctx.InspecaoVeiculoGNVs.InsertOnSubmit(i.InspecaoVeiculoGNV);
                    ctx.InspecaoVeiculoCilindroGNVs.InsertAllOnSubmit(i.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs);
                    ctx.InspecaoVeiculoComponenteGNVs.InsertAllOnSubmit(i.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs);

                    GNV.Persiste(i.InspecaoVeiculoGNV);
                }
                if (ESinistro && Sinistro != null)
                {
                    i.InspecaoSinistro = new Persistencia.InspecaoSinistro();
                    ctx.InspecaoSinistros.InsertOnSubmit(i.InspecaoSinistro);
                    Sinistro.Persiste(i.InspecaoSinistro);
                }
                if (ECITV && CITV != null)
                {
                    i.InspecaoCITV = new Persistencia.InspecaoCITV();
                    ctx.InspecaoCITVs.InsertOnSubmit(i.InspecaoCITV);
                    CITV.Persiste(i.InspecaoCITV);
                }
                if (Opacidade != null)
                {
                    i.InspecaoOpacidade = new Persistencia.InspecaoOpacidade();
                    ctx.InspecaoOpacidades.InsertOnSubmit(i.InspecaoOpacidade);
                    Opacidade.Persiste(i.InspecaoOpacidade);
                }
                // Both gas readings go into one shared collection created once.
                if (AnaliseGasesCL != null || AnaliseGasesGNV != null)
                {
                    i.InspecaoAnaliseGase = new EntitySet<Persistencia.InspecaoAnaliseGase>();
                    ctx.InspecaoAnaliseGases.InsertAllOnSubmit(i.InspecaoAnaliseGase);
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
                    ctx.InspecaoVeiculoPesos.InsertOnSubmit(i.InspecaoVeiculoPeso);
                    Pesos.Persiste(i.InspecaoVeiculoPeso);
                }
                if (LinhaMecanizada != null)
                {
                    i.InspecaoLinhaMecanizada = new Persistencia.InspecaoLinhaMecanizada();
                    ctx.InspecaoLinhaMecanizadas.InsertOnSubmit(i.InspecaoLinhaMecanizada);
                    LinhaMecanizada.Persiste(i.InspecaoLinhaMecanizada);
                }
                if (FrenagemMotocicleta != null)
                {
                    i.InspecaoFrenagemMotocicleta = new Persistencia.InspecaoFrenagemMotocicleta();
                    ctx.InspecaoFrenagemMotocicletas.InsertOnSubmit(i.InspecaoFrenagemMotocicleta);
                    FrenagemMotocicleta.Persiste(i.InspecaoFrenagemMotocicleta);
                }
                if (CI != null)
                {
                    i.InspecaoCSVSerpro.InspecaoCSVSerproCI = new Persistencia.InspecaoCSVSerproCI();
                    ctx.InspecaoCSVSerproCIs.InsertOnSubmit(i.InspecaoCSVSerpro.InspecaoCSVSerproCI);
                    CI.Persiste(i.InspecaoCSVSerpro.InspecaoCSVSerproCI);
                }

                ctx.SubmitChanges();
                // Codigo takes the generated key after the submit, which GravaNumeroCSV relies on.
                Codigo = i.CodInspecao;
            }
        }

        /// <summary>
        /// Reads the newest matching record from the integration database, searching by PlacaLogica
        /// when present, otherwise by chassis. On a failed connection test only MensagemIntegracao
        /// is told. The first query fills vehicle and owner fields; when it returns an id, a second
        /// query on the same connection loads dynamic fields for Sinistro or GNV and
        /// CarregouIntegracao is set.
        /// </summary>
        public void ImportarDadosIntegracao()
        {
            string erroConexao;
            if (Persistencia.Banco.TestaConexaoBaseIntegracao(out erroConexao))
            {
                string placa = !string.IsNullOrEmpty((string)InspecaoMovelCSV.PlacaLogica) ? InspecaoMovelCSV.PlacaLogica.Valor : string.Empty;
                StringBuilder sb = new StringBuilder();
                sb.Append("select top 1 ");
                sb.Append("idDadosAtuaisVeiculo, Potencia, CapPassageiro, CapCarga, Tara, PBT, CMT, AnoFabricacao, ");
                sb.Append("AnoModelo, DataInspecao, DataEmissao, DataValidadeCSV, ");
                sb.Append("NF, Observacao, idEspecie, IdCombustivel, idCarrocaria, idTipo, ");
                sb.Append("idCor, Cil, v.CPF_CNPJ, Proprietario, Endereco, CEP, Municipio, UF, ");
                sb.Append("TelefoneFaxEmail ");
                sb.Append("from DadosAtuaisVeiculo v ");
                sb.Append("inner join CadastroClientes c on C.CPF_CNPJ = V.CPF_CNPJ ");
                sb.Append("where 1=1 ");
                // Plate and chassis go in as parameters; only the WHERE clause text switches
                // between them.
                sb.Append(!string.IsNullOrEmpty(placa) ? "AND Placa = @placa " : "AND Chassi = @chassi ");
                sb.Append("order by idDadosAtuaisVeiculo desc ");

                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Persistencia.Banco.BaseIntegracao);
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = sb.ToString();
                if (!string.IsNullOrEmpty(placa))
                {
                    cmd.Parameters.AddWithValue("@placa", placa);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@chassi", InspecaoMovelCSV.Chassi.Valor);
                }
                int idnum = 0;
                try
                {
                    conn.Open();
                    using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The loop runs at most once because of "top 1".
                            idnum = (int)reader["idDadosAtuaisVeiculo"];
                            // Non-digits are stripped before parsing. Example: "1.600 cc" becomes
                            // "1600"; a value with no digits leaves an empty string and
                            // Int32.Parse throws FormatException.
                            Regex rgx = new Regex("[^0-9]");
                            if (!reader.IsDBNull(reader.GetOrdinal("Potencia")))
                            {
                                string potencia = reader["Potencia"].ToString();
                                potencia = rgx.Replace(potencia, "");
                                Veiculo.Potencia = Int32.Parse(potencia);
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("CapPassageiro")))
                            {
                                Veiculo.CapacidadePassageiros = Int32.Parse(reader["CapPassageiro"].ToString());
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("CapCarga")))
                            {
                                Veiculo.CapacidadeCarga = Decimal.Parse(reader["CapCarga"].ToString());
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("Tara")))
                            {
                                Veiculo.Tara = Decimal.Parse(reader["Tara"].ToString());
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("PBT")))
                            {
                                Veiculo.PBT = Decimal.Parse(reader["PBT"].ToString());
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("CMT")))
                            {
                                Veiculo.CMT = Decimal.Parse(reader["CMT"].ToString());
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("AnoFabricacao")))
                            {
                                Veiculo.AnoFabricacao = Int32.Parse(reader["AnoFabricacao"].ToString());
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("AnoModelo")))
                            {
                                Veiculo.AnoModelo = Int32.Parse(reader["AnoModelo"].ToString());
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("Cil")))
                            {
                                string cil = reader["Cil"].ToString();
                                cil = rgx.Replace(cil, "");
                                Veiculo.Cilindradas = Int32.Parse(cil);
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("NF")))
                            {
                                NumeroNF = reader["NF"].ToString();
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("Observacao")))
                            {
                                string obs = reader["Observacao"].ToString();
                                // The integration note is appended only when Observacao is
                                // non-null and does not already contain it; with a null Observacao
                                // nothing is added.
                                if (Observacao != null && !Observacao.Contains(obs))
                                {
                                    AcrescentaObservacao(obs);
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("CPF_CNPJ")))
                            {
                                string documento = reader["CPF_CNPJ"].ToString();
                                // The combined document column is tried as CPF first, then as
                                // CNPJ; the chosen one clears the other, and a value passing
                                // neither leaves both unchanged.
                                if (NumeroCPF.Validar(documento))
                                {
                                    CPF = documento;
                                    CNPJ = null;
                                }
                                else if (NumeroCNPJ.Validar(documento))
                                {
                                    CNPJ = documento;
                                    CPF = null;
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("Proprietario")))
                            {
                                Proprietario = reader["Proprietario"].ToString();
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("Endereco")))
                            {
                                Endereco = reader["Endereco"].ToString();
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("CEP")))
                            {
                                string cep = reader["CEP"].ToString();
                                // An invalid CEP keeps the current one.
                                if (NumeroCEP.Validar(cep))
                                {
                                    CEP = cep;
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("UF")))
                            {
                                string aux = reader["UF"].ToString();
                                UF uf = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == aux);
                                if (uf != null)
                                {
                                    UF = uf;
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("Municipio")))
                            {
                                Municipio = reader["Municipio"].ToString();
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("TelefoneFaxEmail")))
                            {
                                string temail = reader["TelefoneFaxEmail"].ToString();
                                if (!String.IsNullOrEmpty(temail))
                                {
                                    // Removes the "Fone: " and "e-mail: " labels and keeps at most
                                    // 50 characters. Example: a 60-character result is cut to its
                                    // first 50.
                                    temail = temail.Replace("Fone: ", String.Empty).Replace("e-mail: ", String.Empty);
                                    Email = temail.Length > 50 ? temail.Substring(0, 50) : temail;
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("idEspecie")))
                            {
                                // Zero ids are skipped for species, fuel, type and color; the body
                                // type is looked up even for zero, and any id without a catalog
                                // match keeps the current value.
                                int aux = Int32.Parse(reader["idEspecie"].ToString());
                                if (aux != 0)
                                {
                                    Especie especie = Especie.BuscarTodos().FirstOrDefault(x => x.Codigo == aux);
                                    if (especie != null)
                                    {
                                        Veiculo.Especie = especie;
                                    }
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("IdCombustivel")))
                            {
                                int aux = Int32.Parse(reader["IdCombustivel"].ToString());
                                if (aux != 0)
                                {
                                    Combustivel comb = Combustivel.BuscarTodos().FirstOrDefault(x => x.Codigo == aux);
                                    if (comb != null)
                                    {
                                        Veiculo.Combustivel = comb;
                                    }
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("idCarrocaria")))
                            {
                                int aux = Int32.Parse(reader["idCarrocaria"].ToString());
                                Carrocaria car = Carrocaria.BuscarTodos().FirstOrDefault(x => x.Codigo == aux);
                                if (car != null)
                                {
                                    Veiculo.Carrocaria = car;
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("idTipo")))
                            {
                                int aux = Int32.Parse(reader["idTipo"].ToString());
                                if (aux != 0)
                                {
                                    TipoVeiculo tipo = TipoVeiculo.BuscarTodos().FirstOrDefault(x => x.Codigo == aux);
                                    if (tipo != null)
                                    {
                                        Veiculo.Tipo = tipo;
                                    }
                                }
                            }
                            if (!reader.IsDBNull(reader.GetOrdinal("idCor")))
                            {
                                int aux = Int32.Parse(reader["idCor"].ToString());
                                if (aux != 0)
                                {
                                    Cor cor = Cor.BuscarTodos().FirstOrDefault(x => x.Codigo == aux);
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
                    // The connection is closed in finally so the second query below can open it
                    // again.
                    if (conn.State != System.Data.ConnectionState.Closed)
                        conn.Close();
                }
                // Campos dinamicos
                if (idnum > 0)
                {
                    // CarregouIntegracao is set before the second query, so it stays true even if
                    // loading the dynamic fields fails.
                    CarregouIntegracao = true;
                    StringBuilder sb2 = new StringBuilder();
                    sb2.Append("SELECT CD.idCampo, CD.ValorData, CD.ValorFloat, ");
                    sb2.Append("CD.ValorString, C.idTipoDado, C.NomeCampo ");
                    sb2.Append("FROM Campo_DadosAtuaisVeiculos CD ");
                    sb2.Append("INNER JOIN DADOSATUAISVEICULO DA ON DA.IDDADOSATUAISVEICULO = CD.IDDADOSATUAISVEICULO ");
                    sb2.Append("INNER JOIN COLUNA_DADOSESPECIFICOS C ON CD.IDCAMPO = C.IDCAMPO ");
                    sb2.Append("INNER JOIN ENTIDADE_TIPOINSPECAO ET ON ET.IDENTIDADE = C.IDENTIDADE ");
                    sb2.Append("INNER JOIN TIPOINSPECAO TI ON TI.IDTIPO = ET.IDTIPO ");
                    sb2.Append("WHERE DA.IDDADOSATUAISVEICULO = @id ");

                    System.Data.SqlClient.SqlCommand cmd2 = new System.Data.SqlClient.SqlCommand();
                    cmd2.Connection = conn;
                    cmd2.CommandText = sb2.ToString();
                    cmd2.Parameters.AddWithValue("@id", idnum);
                    try
                    {
                        conn.Open();
                        using (System.Data.SqlClient.SqlDataReader reader = cmd2.ExecuteReader())
                        {
                            List<DadoIntegracao> lista = new List<DadoIntegracao>();
                            while (reader.Read())
                            {
                                DadoIntegracao di = new DadoIntegracao();
                                DateTime valorData;
                                // A value that does not parse becomes DateTime.MinValue or
                                // decimal.MinValue, so every field has a value of each kind.
                                if (!DateTime.TryParse(reader["ValorData"].ToString(), out valorData))
                                {
                                    valorData = DateTime.MinValue;
                                }
                                decimal valorFloat;
                                if (!decimal.TryParse(reader["ValorFloat"].ToString(), out valorFloat))
                                {
                                    valorFloat = decimal.MinValue;
                                }
                                di.ValorData = valorData;
                                di.ValorFloat = valorFloat;
                                di.IdCampo = int.Parse(reader["idCampo"].ToString());
                                di.ValorString = reader["ValorString"].ToString();
                                di.TpDado = reader["idTipoDado"].ToString();
                                di.Descricao = reader["NomeCampo"].ToString();
                                lista.Add(di);
                            }

                            // Field ids in the dates list are kept as date text, those in the
                            // floats list as number text, and all others as the raw string; a date
                            // id takes precedence over a float id.
                            int[] floats = new int[] { 21, 27, 33, 76, 82, 88, 94, 100, 106, 112, 160, 166, 
                            172, 178, 184, 58, 64, 70, 118, 124, 130, 136, 142, 148, 154, 190, 202, 214, 226, 238, 262 };
                            int[] dates = new int[] { 20, 26, 32, 75, 81, 87, 93, 99, 105, 111, 159, 165, 
                            171, 177, 183, 57, 63, 69, 117, 123, 129, 135, 141, 147, 153, 189, 201, 213, 225, 237, 261, 
                            22, 28, 34, 77, 83, 89, 95, 101, 107, 113, 161, 167, 173, 179, 185, 59, 65, 71, 119, 125,
                            131, 137, 143, 149, 155, 191, 203, 215, 227, 239, 263 };

                            List<int> mfloats = new List<int>(floats);
                            List<int> mDates = new List<int>(dates);
                            // Add requires each idCampo to appear once per vehicle record; a
                            // repeated id throws ArgumentException.
                            Dictionary<int, string> mgases = new Dictionary<int, string>();
                            foreach (DadoIntegracao d in lista)
                            {
                                if (mDates.IndexOf(d.IdCampo) >= 0)
                                {
                                    mgases.Add(d.IdCampo, d.ValorData.ToString());
                                }
                                else if (mfloats.IndexOf(d.IdCampo) >= 0)
                                {
                                    mgases.Add(d.IdCampo, d.ValorFloat.ToString());
                                }
                                else
                                {
                                    mgases.Add(d.IdCampo, d.ValorString);
                                }
                            }

                            // Police fields take precedence over GNV fields: when either police
                            // origin field exists, the GNV branch is skipped even for a GNV type.
                            // Each branch also needs its type flag and a non-null module.
                            if (mgases.ContainsKey((int)CSVSerpro.PoliciaOrigemVeiculo) || mgases.ContainsKey((int)CSVSerpro.PoliciaUFOrigemVeiculo))
                            {
                                if (ESinistro && Sinistro != null)
                                {
                                    string UFOrigemVeiculo = mgases.ContainsKey((int)CSVSerpro.PoliciaUFOrigemVeiculo) ? mgases[(int)CSVSerpro.PoliciaUFOrigemVeiculo] : string.Empty;
                                    UF uf = UF.BuscarTodos().FirstOrDefault(x => x.Sigla.ToUpper() == UFOrigemVeiculo.ToUpper());
                                    if (uf != null) Sinistro.UFOrigem = uf;
                                    Sinistro.BOSimilar = mgases.ContainsKey((int)CSVSerpro.PoliciaBOSimilar) ? mgases[(int)CSVSerpro.PoliciaBOSimilar] : string.Empty;
                                    Sinistro.NotaFiscalCompra = mgases.ContainsKey((int)CSVSerpro.PoliciaNFCompra) ? mgases[(int)CSVSerpro.PoliciaNFCompra] : string.Empty;
                                    Sinistro.NotaFiscalReparo = mgases.ContainsKey((int)CSVSerpro.PoliciaNFReparo) ? mgases[(int)CSVSerpro.PoliciaNFReparo] : string.Empty;
                                }
                            }
                            else if (mgases.ContainsKey((int)CSVSerpro.RedutorGNVMarca) || mgases.ContainsKey((int)CSVSerpro.RedutorGNVMarcaNovo))
                            {
                                if (EGNV && GNV != null)
                                {
                                    // For most GNV values the original field is tried first and
                                    // the "Novo" variant second; when both are absent the value
                                    // becomes an empty string.
                                    GNV.AtestadoQualidade = mgases.ContainsKey((int)CSVSerpro.AtestadoQualidadeGarrafa) ? mgases[(int)CSVSerpro.AtestadoQualidadeGarrafa] : string.Empty;
                                    GNV.NumeroCAGN = mgases.ContainsKey((int)CSVSerpro.CertAutGNVNumero) ? mgases[(int)CSVSerpro.CertAutGNVNumero] : string.Empty;
                                    GNV.EmpresaDetentoraCAGN = mgases.ContainsKey((int)CSVSerpro.CertAutGNVEmpresa) ? mgases[(int)CSVSerpro.CertAutGNVEmpresa] : (mgases.ContainsKey((int)CSVSerpro.CertAutGNVEmpresaNovo) ? mgases[(int)CSVSerpro.CertAutGNVEmpresaNovo] : string.Empty);
                                    GNV.KitCAGN = mgases.ContainsKey((int)CSVSerpro.CertAutGNVKit) ? mgases[(int)CSVSerpro.CertAutGNVKit] : (mgases.ContainsKey((int)CSVSerpro.CertAutGNVKitNovo) ? mgases[(int)CSVSerpro.CertAutGNVKitNovo] : string.Empty);
                                    GNV.MarcaRedutor = mgases.ContainsKey((int)CSVSerpro.RedutorGNVMarca) ? mgases[(int)CSVSerpro.RedutorGNVMarca] : (mgases.ContainsKey((int)CSVSerpro.RedutorGNVMarcaNovo) ? mgases[(int)CSVSerpro.RedutorGNVMarcaNovo] : string.Empty);
                                    GNV.NumeroSerieRedutor = mgases.ContainsKey((int)CSVSerpro.RedutorGNVNumero) ? mgases[(int)CSVSerpro.RedutorGNVNumero] : (mgases.ContainsKey((int)CSVSerpro.RedutorGNVNumeroNovo) ? mgases[(int)CSVSerpro.RedutorGNVNumeroNovo] : string.Empty);
                                    GNV.Instalador = mgases.ContainsKey((int)CSVSerpro.Instalador) ? mgases[(int)CSVSerpro.Instalador] : (mgases.ContainsKey((int)CSVSerpro.InstaladorNovo) ? mgases[(int)CSVSerpro.InstaladorNovo] : string.Empty);
                                    GNV.NumeroSelo = mgases.ContainsKey((int)CSVSerpro.InstaladorNumero) ? mgases[(int)CSVSerpro.InstaladorNumero] : (mgases.ContainsKey((int)CSVSerpro.InstaladorNumeroNovo) ? mgases[(int)CSVSerpro.InstaladorNumeroNovo] : string.Empty);
                                    GNV.CertificadosComponentes = mgases.ContainsKey((int)CSVSerpro.CertificadosComponentes) ? mgases[(int)CSVSerpro.CertificadosComponentes] : (mgases.ContainsKey((int)CSVSerpro.CertificadosComponentesNovo) ? mgases[(int)CSVSerpro.CertificadosComponentesNovo] : string.Empty);
                                    // cilindros gnv
                                    int[][] cil = new int[][] 
                                    {
                                        new int[] {17, 18, 19, 20, 21, 22},
                                        new int[] {23, 24, 25, 26, 27, 28},
                                        new int[] {29, 30, 31, 32, 33, 34},
                                        new int[] {72, 73, 74, 75, 76, 77},
                                        new int[] {78, 79, 80, 81, 82, 83},
                                        new int[] {84, 85, 86, 87, 88, 89},
                                        new int[] {90, 91, 92, 93, 94, 95},
                                        new int[] {96, 97, 98, 99, 100, 101},
                                        new int[] {102, 103, 104, 105, 106, 107},
                                        new int[] {108, 109, 110, 111, 112, 113},
                                        new int[] {156, 157, 158, 159, 160, 161},
                                        new int[] {162, 163, 164, 165, 166, 167},
                                        new int[] {168, 169, 170, 171, 172, 173},
                                        new int[] {174, 175, 176, 177, 178, 179},
                                        new int[] {180, 181, 182, 183, 184, 185},
                                        new int[] {54, 55, 56, 57, 58, 59},
                                        new int[] {60, 61, 62, 63, 64, 65},
                                        new int[] {66, 67, 68, 69, 70, 71},
                                        new int[] {114, 115, 116, 117, 118, 119},
                                        new int[] {120, 121, 122, 123, 124, 125},
                                        new int[] {126, 127, 128, 129, 130, 131},
                                        new int[] {132, 133, 134, 135, 136, 137},
                                        new int[] {138, 139, 140, 141, 142, 143},
                                        new int[] {144, 145, 146, 147, 148, 149},
                                        new int[] {150, 151, 152, 153, 154, 155},
                                        new int[] {186, 187, 188, 189, 190, 191},
                                        new int[] {198, 199, 200, 201, 202, 203},
                                        new int[] {210, 211, 212, 213, 214, 215},
                                        new int[] {222, 223, 224, 225, 226, 227},
                                        new int[] {234, 235, 236, 237, 238, 239},
                                        new int[] {258, 259, 260, 261, 262, 263}
                                    };
                                    // Each row of six ids describes one cylinder by position:
                                    // certificate, brand, serial number, manufacture date,
                                    // capacity and next requalification date. Cilindros is
                                    // replaced here, dropping any cylinders added earlier, and a
                                    // row is used only when all six fields exist.
                                    GNV.Cilindros = new List<InspecaoVeiculoCilindroGNV>();
                                    foreach (int[] item in cil)
                                    {
                                        if (mgases.ContainsKey(item[0]) && mgases.ContainsKey(item[1]) && mgases.ContainsKey(item[2]) &&
                                            mgases.ContainsKey(item[3]) && mgases.ContainsKey(item[4]) && mgases.ContainsKey(item[5]))
                                        {
                                            InspecaoVeiculoCilindroGNV g = new InspecaoVeiculoCilindroGNV();
                                            GNV.Cilindros.Add(g);
                                            g.Certificado = mgases[item[0]];
                                            g.NumeroSerie = mgases[item[2]];
                                            // Values round-trip through ToString and Parse under
                                            // the current culture; a date that failed to parse
                                            // earlier comes back as DateTime.MinValue.
                                            g.CapacidadeVolumetrica = Decimal.Parse(mgases[item[4]]);
                                            g.Marca = mgases[item[1]];
                                            g.ProximaRequalificacao = DateTime.Parse(mgases[item[5]]);
                                            g.Fabricacao = DateTime.Parse(mgases[item[3]]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (conn.State != System.Data.ConnectionState.Closed)
                            conn.Close();
                    }
                }
            }
            else
            {
                // Without a handler the connection error is discarded and nothing is imported.
                if(MensagemIntegracao != null)
                    MensagemIntegracao(erroConexao);
            }
        }

        #endregion

        #region Métodos Estáticos

        /// <summary>
        /// Wraps a remote record in the matching constructor; a null result from ObterCSVNovo
        /// throws NullReferenceException inside it.
        /// </summary>
        public static InspecaoCSVSerpro ObterCSV(string numero)
        {
            Servicos.UGC.InspecaoCSVSerpro csNovo = WSEnvioUGC.ObterCSVNovo(numero);
            return new InspecaoCSVSerpro(csNovo);
        }

        /// <summary>
        /// Same wrapping for a lookup by number and chassis, with the same behaviour on a null
        /// result.
        /// </summary>
        public static InspecaoCSVSerpro ConsultarCSVPorNumero(string numeroCSV, string chassi)
        {
            Servicos.UGC.InspecaoCSVSerpro csNovo = WSEnvioUGC.ConsultarCSVPorNumero(numeroCSV, chassi);
            return new InspecaoCSVSerpro(csNovo);
        }

        /// <summary>
        /// Returns null when the remote side has no record for the number, instead of wrapping it.
        /// </summary>
        public static InspecaoCSVSerproCI ObterCSVSerproCI(string numeroCSVNovo)
        {
            Servicos.UGC.InspecaoCSVSerproCI csNovo = WSEnvioUGC.ObterCSVSerproCI(numeroCSVNovo);
            return csNovo == null ? null : new InspecaoCSVSerproCI(csNovo);
        }

        public static byte[] ConsultarCSVPdfPorNumero(int codEmpresa, string numeroCSV, string chassi, bool legado)
        {
            byte[] arr = WSEnvioUGC.ConsultarCSVPdfPorNumero(codEmpresa, numeroCSV, chassi, legado);
            return arr;
        }

        /// <summary>
        /// placa and chassi must be non-null, since their Valor is read directly.
        /// </summary>
        public static List<Servicos.UGC.InspecaoCSVSerpro> BuscarNovo(DateTime dtInicial, DateTime dtFinal, string codigoCSV, int codigoAutorizacao, NumeroPlaca placa, NumeroChassi chassi)
        {
            return WSEnvioUGC.ListarCSVNovo(dtInicial, dtFinal, codigoCSV, codigoAutorizacao, placa.Valor, chassi.Valor);
        }

        public static List<Servicos.UGC.InspecaoCabecalhoCSVSerpro> BuscarParaAssinar(
            string placa, string chassi, string nroCSV, bool validaData, DateTime dataInicial, DateTime dataFinal, int codEmpresa)
        {
            return WSEnvioUGC.ListarCertificadoAssinarCSV(placa, chassi, nroCSV, validaData, dataInicial, dataFinal, codEmpresa);
        }

        public static byte[] ObterBinarioFinal(string numeroCSV, bool primeiraVia)
        {
            return WSEnvioUGC.ObterCSVBinario(numeroCSV, primeiraVia);
        }

        /// <summary>
        /// Prepaid balance for the service code configured in CodigoServicoCSVNovo.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            return SaldoEmpresa.ObterSaldoPrePago(Properties.Settings.Default.CodigoServicoCSVNovo);
        }

        /// <summary>
        /// Maps remote states one to one; any value outside the five known ones becomes
        /// INEXISTENTE.
        /// </summary>
        public static SituacaoCSVSerpro MapearDominioSituacaoCSVSerpro(Servicos.UGC.SituacaoCSVSerpro e)
        {
            switch (e)
            {
                case Servicos.UGC.SituacaoCSVSerpro.INEXISTENTE: return SituacaoCSVSerpro.INEXISTENTE;
                case Servicos.UGC.SituacaoCSVSerpro.NAO_EMITIDO: return SituacaoCSVSerpro.NAO_EMITIDO;
                case Servicos.UGC.SituacaoCSVSerpro.EMITIDO: return SituacaoCSVSerpro.EMITIDO;
                case Servicos.UGC.SituacaoCSVSerpro.CANCELADO: return SituacaoCSVSerpro.CANCELADO;
                case Servicos.UGC.SituacaoCSVSerpro.CONSUMIDO: return SituacaoCSVSerpro.CONSUMIDO;
                default: return SituacaoCSVSerpro.INEXISTENTE;
            }
        }

        /// <summary>
        /// Display text for each state; a value outside the five known ones gives "Não
        /// Identificado".
        /// </summary>
        public static string ObterDescricaoEsnumeradorEstadoCSVSerpro(SituacaoCSVSerpro estado)
        {
            switch (estado)
            {
                case SituacaoCSVSerpro.INEXISTENTE: return "Inexistente";
                case SituacaoCSVSerpro.NAO_EMITIDO: return "Não Emitido";
                case SituacaoCSVSerpro.EMITIDO: return "Emitido";
                case SituacaoCSVSerpro.CANCELADO: return "Cancelado";
                case SituacaoCSVSerpro.CONSUMIDO: return "Consumido";
                default: return "Não Identificado";
            }
        }

        /// <summary>
        /// Returns the PDF bytes of a prior authorization by its number, as given by WSEnvioUGC.
        /// </summary>
        public static byte[] ObterPdfAutorizacaoPreviaCSV(string numeroAutorizacao)
        {
            return Servicos.WSEnvioUGC.ObterPdfAutorizacaoPreviaCSV(numeroAutorizacao);
        }

        #endregion
    }
}
