/*
 * Models a vehicle inspection certificate record (CIV) that moves between three shapes: this
 * domain object, the remote UGC service type, and local LINQ to SQL rows. It can be filled from
 * defaults, from a mobile capture, from a service record, from local storage or from a previous
 * inspection. Grava sends it to the service, takes back the server code and numbers, and deletes
 * any local draft. SalvarLocalmente writes the same data as a local draft in parent-to-child
 * order. The type code is shifted by one between the domain enum and the service enum, but is
 * stored locally without a shift.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Negocio.Properties;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis;
using Cliente = VistoriaPro.PELSATRA.Negocio.Cliente;
using MotivoCancelamentoCIV = VistoriaPro.PELSATRA.Servicos.UGC.MotivoCancelamentoCIV;
using NumeroChassi = UGC.Comum.Negocio.Dominio.NumeroChassi;
using TipoAnaliseGases = VistoriaPro.PELSATRA.Negocio.Enums.TipoAnaliseGases;
using TipoCIV = VistoriaPro.PELSATRA.Negocio.Enums.TipoCIV;
using UsuarioPortal = VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal;
using TipoDadosVeiculo = VistoriaPro.PELSATRA.Negocio.Enums.TipoDadosVeiculo;
using SituacaoInspecaoMovel = VistoriaPro.PELSATRA.Negocio.Enums.SituacaoInspecaoMovel;

#endregion

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Adds certificate numbers, RNC print options, decontamination and tachograph data, and the
    /// initial or periodic type to the shared Inmetro inspection fields. It also converts itself to
    /// and from the service DTO and the local tables.
    /// </summary>
    public sealed class InspecaoCIV : InspecaoInmetro
    {
        #region Propriedades

        /// <summary>
        /// Edit history received from the service. The two new-record constructors start it as an
        /// empty list. The service constructor replaces it only when the incoming record has edits.
        /// </summary>
        public List<InspecaoEdicao> Edicoes;

        /// <summary>
        /// Local database key of the draft. Zero means the record has not been saved locally. Grava
        /// deletes the draft only when this is positive, and SalvarLocalmente uses it to choose
        /// between insert and update.
        /// </summary>
        public int CodInspecao { get; set; }
        public int NumeroCIV { get; set; }
        /// <summary>
        /// Filled from the service's non-conforming certificate number, both when loading and after
        /// Grava.
        /// </summary>
        public int? NumeroRNC { get; set; }
        public int? NumeroCIVImpresso { get; set; }
        public int? NumeroCIVAnterior { get; set; }
        public int? NumeroOIAIVAnterior { get; set; }
        public int? NumeroCIPP { get; set; }
        public string Equipamento { get; set; }
        public string CertificadoDescontaminacao { get; set; }
        public string DescontaminadorRegistrado { get; set; }
        public string CertificadoCronotacografo { get; set; }
        public string PostoCronotacografo { get; set; }
        public bool MostrarAssinaturaInspetorRNC { get; set; }
        public bool MostrarAssinaturaRTRNC { get; set; }
        public string ObservacaoRNC { get; set; }
        public TipoCIV Tipo { get; set; }
        /// <summary>
        /// Tipo viewed as a flag. Reading it is true only for TipoCIV.Inicial.
        /// </summary>
        public bool Inicial
        {
            get
            {
                return Tipo == TipoCIV.Inicial;
            }
            // Assigning false is ignored and leaves Tipo unchanged. To change the type, set the
            // other flag to true or set Tipo directly.
            set
            {
                if (value) Tipo = TipoCIV.Inicial;
            }
        }
        public bool Periodica
        {
            get
            {
                return Tipo == TipoCIV.Periodica;
            }
            set
            {
                if (value) Tipo = TipoCIV.Periodica;
            }
        }
        public InspecaoEdicao EdicaoAtual { get; set; }

        /// <summary>
        /// Write-only property that forwards the callback to Veiculo. Veiculo must already exist,
        /// which it does after Novo or after the service constructor.
        /// </summary>
        public Action MetodoAnoFabricacaoInterface
        {
            set { Veiculo.MetodoAnoFabricacaoInterface = value; }
        }

        public int? NumeroCIV2Via { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// Builds a blank certificate with today's dates, conforming status, default observation
        /// and checklist groups.
        /// </summary>
        public InspecaoCIV()
        {
            Novo();
        }

        /// <summary>
        /// Order matters here. Novo supplies defaults first, then the mobile photos are attached,
        /// then CopiarMovimento overwrites DataInspecao and the plate or chassis with the captured
        /// values.
        /// </summary>
        public InspecaoCIV(InspecaoMovelCSV inspecaoMovel)
        {
            Novo();
            AdicionarFotosInspecaoMovel(inspecaoMovel);
            CopiarMovimento(inspecaoMovel);
        }

        public InspecaoCIV(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCIV i)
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
            // Matches the state by its abbreviation against the locally cached list rather than
            // keeping the service object.
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = new InspecaoVeiculo(i.VeiculoAtual);
            // A missing birth date is stored as the DateTimePicker minimum. ConverteUGC turns that
            // value back into null, so the round trip keeps the field absent.
            DataNascimento = i.DataNascimento ?? DateTimePicker.MinimumDateTime;
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            EscopoAcreditacao =
                EscopoAcreditacao.BuscarTodos()
                    .FirstOrDefault(x => x.Codigo == i.EscopoAcreditacao.Codigo);
            Inspetor =
                Usuario.ListarUsuarioPortalInspetor()
                    .FirstOrDefault(x => x.CodUGC == i.Inspetor.Codigo);
            ResponsavelTecnico =
                Usuario.ListarUsuarioPortalRT()
                    .FirstOrDefault(x => x.CodUGC == i.ResponsavelTecnico.Codigo);
            NumeroCSV = i.NumeroCSV;
            DigitoVerificadorCSV = i.DigitoVerificadorCSV;
            AnoCSV = i.AnoCSV;
            NumeroCSVNovo = i.NumeroCSVNovo;
            Observacao = i.Observacao;
            Procedimentos = i.Procedimentos;
            NumeracaoEspecial = i.NumeracaoEspecial;
            DocumentosReferencia = i.DocumentosReferencia;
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
            // The checklist groups are loaded before the test codes are resolved, although the
            // loop below searches GrupoTeste.BuscarTodos rather than these groups.
            CarregarGruposTestes();
            if (i.TesteCodigos != null)
            {
                // Each service test code is resolved through group, then item, then test. Codes
                // that match no local test are dropped silently. If a group and item pair repeats,
                // the same test is added once per match.
                Todos = new List<InspecaoTeste>();
                Conforme = i.Conforme;
                foreach (var t in i.TesteCodigos)
                {
                    // Example: a code with CodGrupoTeste 3, CodItemTeste 7 and CodTeste 2 is added
                    // only if group 3 has item 7 with a test whose Codigo is 2.
                    foreach (var a in GrupoTeste.BuscarTodos().Where(x => x.Codigo == t.CodGrupoTeste))
                    {
                        foreach (var c in a.Itens.Where(x => x.Codigo == t.CodItemTeste))
                        {
                            var teste = c.Testes.FirstOrDefault(x => x.Codigo == t.CodTeste);
                            if (teste != null)
                            {
                                Todos.Add(new InspecaoTeste(t, teste));
                            }
                        }
                    }
                }
            }

            if (i.Edicoes != null)
                Edicoes = i.Edicoes.Select(x => new InspecaoEdicao(x)).ToList();
            // A fresh edit entry stamped with the current time records the edit session being
            // started. ConverteUGC sends it back as EdicaoAtual.
            EdicaoAtual = new InspecaoEdicao();
            EdicaoAtual.DataHora = DateTime.Now;
            // Photos are appended to the Fotos collection, and the incoming Fotos must not be
            // null.
            Fotos.AddRange(i.Fotos.Select(x => new VistoriaPro.PELSATRA.Negocio.InspecaoFoto(x)));
            Reinspecao = i.Reinspecao;

            NumeroCIV = i.NumeroCIV;
            NumeroRNC = i.NumeroCIVNaoConforme;
            NumeroCIVImpresso = i.NumeroCIVImpresso;
            NumeroCIVAnterior = i.NumeroCIVAnterior;
            NumeroOIAIVAnterior = i.NumeroOIAIVAnterior;
            NumeroCIPP = i.NumeroCIPP;
            Equipamento = i.Equipamento;
            CertificadoDescontaminacao = i.CertificadoDescontaminacao;
            DescontaminadorRegistrado = i.DescontaminadorRegistrado;
            CertificadoCronotacografo = i.CertificadoCronotacografo;
            PostoCronotacografo = i.PostoCronotacografo;
            MostrarAssinaturaInspetorRNC = i.MostrarAssinaturaInspetorRNC;
            MostrarAssinaturaRTRNC = i.MostrarAssinaturaRTRNC;
            ObservacaoRNC = i.ObservacaoRNC;
            // The local enum is one higher than the service enum, so service value 0 becomes local
            // value 1. ConverteUGC subtracts the same 1.
            Tipo = (Enums.TipoCIV)((int)i.Tipo + 1);
            NumeroCIV2Via = i.NumeroCIV2Via;
        }

        /// <summary>
        /// Sets the defaults shared by the parameterless and mobile constructors.
        /// </summary>
        private void Novo()
        {
            DataInspecao = DateTime.Now;
            DataEmissao = DateTime.Now;
            Conforme = true;
            // The state defaults to the state of the current organisation's municipality.
            UF = Orgao.Instancia.Municipio.UF;
            Observacao = Parametro.Instancia.ObservacaoPadraoCIV;
            MostrarAssinaturaInspetorRNC = true;
            MostrarAssinaturaRTRNC = true;
            Todos = new List<InspecaoTeste>();
            Edicoes = new List<InspecaoEdicao>();
            Veiculo = new InspecaoVeiculo();
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
            Veiculo.AnoFabricacao = DateTime.Now.Year;
            Veiculo.AnoModelo = DateTime.Now.Year;
            // The scope lookup and the checklist load run on two threads that write different
            // properties. Both threads are joined before Novo returns, so callers see both values
            // set.
            Thread thread1 = new Thread(() => { EscopoAcreditacao = EscopoAcreditacao.BuscaPorCodigo(12).FirstOrDefault(); });
            Thread thread2 = new Thread(CarregarGruposTestes);
            thread1.Start();
            thread2.Start();
            thread1.Join();
            thread2.Join();
        }

        /// <summary>
        /// A mobile capture names either the plate or the chassis. When it is identified by plate,
        /// an empty logical plate leaves the plate unset instead of clearing it.
        /// </summary>
        private void CopiarMovimento(InspecaoMovelCSV movimento)
        {
            DataInspecao = movimento.DataHoraAquisicaoLocal;
            // The string cast is needed because PlacaLogica is not a plain string and
            // IsNullOrEmpty needs one.
            if (movimento.IdentificadoPorPlaca)
            {
                if (!string.IsNullOrEmpty((string)movimento.PlacaLogica))
                {
                    Veiculo.Placa = movimento.PlacaLogica;
                }
            }
            else
            {
                Veiculo.Chassi = (string)movimento.Chassi;
            }
        }

        /// <summary>
        /// Copies owner, vehicle, CSV, observation and CIV-specific fields from another certificate
        /// into this one. It does not copy Codigo, CodInspecao, NumeroCIV, NumeroRNC, the emission
        /// and expiry dates, scope, inspector, technical responsible, tests or measurements.
        /// </summary>
        public void CopiarAnterior(InspecaoCIV i)
        {
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.DataInspecao;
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
            // The copy goes from the source vehicle into this certificate's existing Veiculo
            // instance, so Veiculo must not be null.
            i.Veiculo.Copiar(Veiculo);
            NumeroCSV = i.NumeroCSV;
            DigitoVerificadorCSV = i.DigitoVerificadorCSV;
            AnoCSV = i.AnoCSV;
            NumeroCSVNovo = i.NumeroCSVNovo;
            Observacao = i.Observacao;
            Procedimentos = i.Procedimentos;
            NumeracaoEspecial = i.NumeracaoEspecial;
            DocumentosReferencia = i.DocumentosReferencia;

            ObservacaoRNC = i.ObservacaoRNC;
            NumeroCIVImpresso = i.NumeroCIVImpresso;
            NumeroCIVAnterior = i.NumeroCIVAnterior;
            NumeroOIAIVAnterior = i.NumeroOIAIVAnterior;
            NumeroCIPP = i.NumeroCIPP;
            Equipamento = i.Equipamento;
            CertificadoDescontaminacao = i.CertificadoDescontaminacao;
            DescontaminadorRegistrado = i.DescontaminadorRegistrado;
            CertificadoCronotacografo = i.CertificadoCronotacografo;
            PostoCronotacografo = i.PostoCronotacografo;
            MostrarAssinaturaInspetorRNC = i.MostrarAssinaturaInspetorRNC;
            MostrarAssinaturaRTRNC = i.MostrarAssinaturaRTRNC;
            Tipo = i.Tipo;
            NumeroCIV2Via = i.NumeroCIV2Via;
        }

        /// <summary>
        /// Appends a preset observation on a new line. Example: "A" followed by "B" gives "A", a
        /// line break, then "B". An empty current value takes the description alone.
        /// </summary>
        public void AcrescentaObservacao(Observacao observacao)
        {
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao.Descricao : Observacao + Environment.NewLine +
                                                                                    observacao.Descricao;
        }

        public void AcrescentaObservacaoRNC(Observacao observacao)
        {
            ObservacaoRNC = string.IsNullOrEmpty(ObservacaoRNC) ? observacao.Descricao : ObservacaoRNC + Environment.NewLine +
                                                                                    observacao.Descricao;
        }

        /// <summary>
        /// A parameter chooses whether the procedure title or its description is appended. Entries
        /// are joined with " / ", so "A" then "B" gives "A / B".
        /// </summary>
        public void AcrescentaProcedimento(ProcedimentoInterno procedimentoInterno)
        {
            var titulo = Parametro.Instancia.AdicionarTituloProcedimentoInternoCI
                ? procedimentoInterno.Titulo
                : procedimentoInterno.Descricao;

            // A null title becomes empty. With existing text "A", the result is then "A / ".
            titulo = titulo ?? string.Empty;

            var novoProcedimento = titulo;

            Procedimentos = string.IsNullOrEmpty(Procedimentos) ? novoProcedimento : Procedimentos + " / " + novoProcedimento;
        }

        /// <summary>
        /// Sets the expiry from DataEmissao and the vehicle age in whole calendar years. Conforming
        /// vehicles aged up to 10 years get 12 months, up to 20 years get 6 months, and older ones
        /// get 4 months. A non-conforming result always gets 30 days, whatever the age.
        /// </summary>
        public void CalcularDataVencimento()
        {
            if (Conforme)
            {
                // Example: a vehicle made 15 years before the emission year has antiguidade 15.
                // That fails the first test and passes the second, so it gets 6 months.
                var antiguidade = DataEmissao.Year - Veiculo.AnoFabricacao;
                if (antiguidade <= 10)
                {
                    DataVencimento = DataEmissao.AddMonths(12);
                }
                else if (antiguidade <= 20)
                {
                    DataVencimento = DataEmissao.AddMonths(6);
                }
                else
                {
                    DataVencimento = DataEmissao.AddMonths(4);
                }
            }
            else
            {
                DataVencimento = DataEmissao.AddDays(30);
            }
        }

        /// <summary>
        /// Loads the checklist configured for CIV. If the code matches no checklist, GruposTestes
        /// keeps its previous value.
        /// </summary>
        private void CarregarGruposTestes()
        {
            var checklist = Checklist.BuscarPorCodigo(Parametro.Instancia.ChecklistCIV);
            if (checklist != null) GruposTestes = checklist.GruposTeste;
        }

        private VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCIV ConverteUGC()
        {
            var i = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCIV();
            i.Codigo = Codigo;
            // A null invoice number is also replaced with an empty string on this object, not only
            // in the DTO.
            if (NumeroNF == null) NumeroNF = string.Empty;
            i.NumeroNF = NumeroNF;
            i.NumeroOS = NumeroOS;
            i.NumeroOSIntegracao = NumeroOSIntegracao;
            i.DataInspecao = DataInspecao;
            i.Proprietario = Proprietario;
            i.CPF = CPF;
            i.CNPJ = CNPJ;
            i.Endereco = Endereco;
            // An address containing the placeholder text is sent as empty rather than as literal
            // text.
            if(i.Endereco!=null && i.Endereco.Contains("Preenchimento não necessário"))
                i.Endereco = string.Empty;
            i.Municipio = Municipio;
            i.UF = UF.MapearUGC();
            i.CEP = CEP;
            i.Telefone = Telefone;
            i.Fax = Fax;
            i.Email = Email;
            i.NomeCondutor = NomeCondutor;
            i.Conforme = Conforme;

            // The typing user is the portal user currently logged into the program, not the
            // inspector.
            i.UsuarioDigitacao = new UsuarioPortal() { Codigo = Programa.Instancia.CodigoUsuarioPortal };

            i.DataEmissao = DataEmissao;
            // Reverses the sentinel used by the service constructor: the DateTimePicker minimum
            // means there is no birth date.
            i.DataNascimento = DataNascimento != DateTimePicker.MinimumDateTime ? DataNascimento : (DateTime?)null;
            i.Reinspecao = Reinspecao;
            i.DataVencimento = DataVencimento;
            i.NumeracaoEspecial = NumeracaoEspecial;
            i.EscopoAcreditacao = new VistoriaPro.PELSATRA.Servicos.UGC.EscopoAcreditacao() { Codigo = EscopoAcreditacao.Codigo };
            i.NumeroCSV = NumeroCSV;
            i.DigitoVerificadorCSV = DigitoVerificadorCSV;
            i.AnoCSV = AnoCSV;
            i.NumeroCSVNovo = NumeroCSVNovo;
            i.Observacao = Observacao;
            i.Procedimentos = Procedimentos;
            i.DocumentosReferencia = DocumentosReferencia;
            // The service needs UGC user codes. Local persistence in PersisteInmetro uses the
            // local Codigo instead.
            i.Inspetor = new UsuarioPortal() { Codigo = Inspetor.CodUGC.Value };
            i.ResponsavelTecnico = new UsuarioPortal() { Codigo = ResponsavelTecnico.CodUGC.Value };

            i.UsuarioInspetor = new UsuarioPortal() { Codigo = Inspetor.CodUGC.Value };
            i.UsuarioResponsavelTecnico = new UsuarioPortal() { Codigo = ResponsavelTecnico.CodUGC.Value };

            i.NumeroCIVImpresso = NumeroCIVImpresso;
            i.NumeroCIVAnterior = NumeroCIVAnterior;
            i.NumeroOIAIVAnterior = NumeroOIAIVAnterior;
            i.NumeroCIPP = NumeroCIPP;
            i.Equipamento = Equipamento;
            i.CertificadoDescontaminacao = CertificadoDescontaminacao;
            i.DescontaminadorRegistrado = DescontaminadorRegistrado;
            i.CertificadoCronotacografo = CertificadoCronotacografo;
            i.PostoCronotacografo = PostoCronotacografo;
            i.MostrarAssinaturaInspetorRNC = MostrarAssinaturaInspetorRNC;
            i.MostrarAssinaturaRTRNC = MostrarAssinaturaRTRNC;
            i.ObservacaoRNC = ObservacaoRNC;
            // Shifts back to the service numbering. Local value 1 becomes service value 0.
            i.Tipo = (VistoriaPro.PELSATRA.Servicos.UGC.TipoCIV)((int)Tipo - 1);
            i.NumeroCIV2Via = NumeroCIV2Via;

            i.VeiculoAtual = Veiculo.ConverteUGC();

            // Measurement blocks are sent only when they were filled in, so absent tests stay null
            // in the DTO.
            if (Opacidade != null)
                i.Opacidade = Opacidade.ConverteUGC();
            if (AnaliseGasesCL != null)
                i.AnaliseGasesCL = AnaliseGasesCL.ConverteUGC();
            if (AnaliseGasesGNV != null)
                i.AnaliseGasesGNV = AnaliseGasesGNV.ConverteUGC();
            if (Pesos != null)
                i.Pesos = Pesos.ConverteUGC();
            if (LinhaMecanizada != null)
                i.LinhaMecanizada = LinhaMecanizada.ConverteUGC();
            if (FrenagemMotocicleta != null)
                i.FrenagemMotocicleta = FrenagemMotocicleta.ConverteUGC();
            i.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();
            if (EdicaoAtual != null) i.EdicaoAtual = EdicaoAtual.MapearUGC();


            return i;
        }

        /// <summary>
        /// Fills measurements, vehicle, owner, photos and inspector from the last CIV the service
        /// has for this plate. It returns true when at least one block came back, and false when
        /// there was nothing to copy.
        /// </summary>
        public bool ObterMedicoesInspecaoAnterior()
        {
            try
            {
                var retorno = false;
                // The lookup is by plate only, so a vehicle identified only by chassis gets no
                // match from this call.
                var dados = WSEnvioUGC.ObterInspecaoAnteriorCIV((string)Veiculo.Placa);
                if (dados != null)
                {
                    if (dados.AnaliseGasesCL != null)
                    {
                        AnaliseGasesCL = new InspecaoAnaliseGases(dados.AnaliseGasesCL);
                        retorno = true;
                    }

                    if (dados.AnaliseGasesGNV != null)
                    {
                        AnaliseGasesGNV = new InspecaoAnaliseGases(dados.AnaliseGasesGNV);
                        retorno = true;
                    }
                    if (dados.LinhaMecanizada != null)
                    {
                        LinhaMecanizada = new InspecaoLinhaMecanizada(dados.LinhaMecanizada);
                        retorno = true;
                    }
                
                    if (dados.Opacidade != null)
                    {
                        Opacidade = new InspecaoOpacidade(dados.Opacidade);
                        retorno = true;
                    }

                    // A previous certificate also carries vehicle and owner data. The vehicle is
                    // created if missing, so the copy has a target.
                    if (dados.CIV != null)
                    {
                        if (Veiculo == null) Veiculo = new InspecaoVeiculo();
                        if (dados.CIV.VeiculoAtual != null) Veiculo.CopiarDadosVeiculo(dados.CIV.VeiculoAtual);
                        CopiarDadosProprietario(dados.CIV);
                        // Replaces the current photo list entirely with the previous certificate's
                        // photos.
                        Fotos = dados.CIV.Fotos.Select(x => new VistoriaPro.PELSATRA.Negocio.InspecaoFoto(x)).ToList();
                        if (dados.CIV.Inspetor != null)
                            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(w => w.CodUGC == dados.CIV.Inspetor.Codigo);
                        retorno = true;
                    }
                }
                return retorno;
            }
            catch (Exception ex)
            {
                // Any failure, including a network error, is wrapped with a fixed message, and the
                // original is kept as the inner exception.
                throw new Exception("Erro ao recuperar os dados da inspeção anterior.", ex);
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Registers the certificate with the service. The client is saved first, then the DTO is
        /// sent. The returned code and certificate numbers are copied onto this object.
        /// </summary>
        public void Grava()
        {
            Cliente cliente = new Cliente();
            // Saves the owner client before the service call, so it is recorded even if the send
            // fails.
            cliente.Grava(this);
            // If the service call throws, execution stops here and the local draft is kept.
            var civ = WSEnvioUGC.CadastrarCIV(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal);
            Codigo = civ.Codigo;
            NumeroCIV = civ.NumeroCIV;
            NumeroRNC = civ.NumeroCIVNaoConforme;
            // After a successful send, the local draft is no longer needed. Only drafts already
            // saved locally have a positive CodInspecao.
            if (CodInspecao > 0) ExcluirLocalmente(CodInspecao);
        }

        /// <summary>
        /// Saves the certificate as a local draft, inserting new rows or replacing an existing
        /// draft's rows. The client is saved first, and Persiste receives it.
        /// </summary>
        public void SalvarLocalmente()
        {
            Cliente cliente = new Cliente();
            cliente.Grava(this);
            using (VistoriaProDataContext contexto = new VistoriaProDataContext())
            {
                // A CodInspecao of zero matches no row, so a draft that was never saved takes the
                // insert path.
                Persistencia.Inspecao inspecaoBD = contexto.Inspecao.FirstOrDefault(x => x.CodInspecao == CodInspecao);
                if (inspecaoBD == null)
                {
                    inspecaoBD = new Persistencia.Inspecao();
                    Persistencia.InspecaoInmetro inspecaoInmetroBD = new Persistencia.InspecaoInmetro();
                    Persiste(inspecaoBD);
                    contexto.Inspecao.InsertOnSubmit(inspecaoBD);
                    if (Veiculo != null) Veiculo.Persiste(inspecaoBD.InspecaoVeiculo);
                    // This first submit generates inspecaoBD.CodInspecao. The Inmetro row and the
                    // CIV row both need that key, so each needs its own submit in this order.
                    contexto.SubmitChanges();
                    // The Inmetro row is built from the already created object and only filled
                    // once the parent key exists.
                    PersisteInmetro(inspecaoBD, inspecaoInmetroBD);
                    contexto.InspecaoInmetro.InsertOnSubmit(inspecaoInmetroBD);
                    contexto.SubmitChanges();
                    // The CIV row is the last of the three keyed rows and depends on both earlier
                    // submits.
                    Persistencia.InspecaoCIV inspecaoCIVBD = new Persistencia.InspecaoCIV();
                    inspecaoCIVBD.CodInspecao = inspecaoBD.CodInspecao;
                    Persiste(inspecaoBD, inspecaoCIVBD, cliente);
                    contexto.InspecaoCIVs.InsertOnSubmit(inspecaoCIVBD);
                    contexto.SubmitChanges();
                    // Each measurement block present gets a new child row attached to the
                    // inspection. All of them are written by the final SubmitChanges.
                    if (Opacidade != null)
                    {
                        inspecaoBD.InspecaoOpacidade = new Persistencia.InspecaoOpacidade();
                        contexto.InspecaoOpacidades.InsertOnSubmit(inspecaoBD.InspecaoOpacidade);
                        Opacidade.Persiste(inspecaoBD.InspecaoOpacidade);
                    }

                    // CO/lambda and GNV gas analyses share one child set, and each writes its own
                    // rows into it.
                    if (AnaliseGasesCL != null || AnaliseGasesGNV != null)
                    {
                        inspecaoBD.InspecaoAnaliseGase = new EntitySet<Persistencia.InspecaoAnaliseGase>();
                        contexto.InspecaoAnaliseGases.InsertAllOnSubmit(inspecaoBD.InspecaoAnaliseGase);
                        if (AnaliseGasesCL != null)
                        {
                            AnaliseGasesCL.Persiste(inspecaoBD.InspecaoAnaliseGase);
                        }

                        if (AnaliseGasesGNV != null)
                        {
                            AnaliseGasesGNV.Persiste(inspecaoBD.InspecaoAnaliseGase);
                        }
                    }

                    if (Pesos != null)
                    {
                        inspecaoBD.InspecaoVeiculoPeso = new Persistencia.InspecaoVeiculoPeso();
                        contexto.InspecaoVeiculoPesos.InsertOnSubmit(inspecaoBD.InspecaoVeiculoPeso);
                        Pesos.Persiste(inspecaoBD.InspecaoVeiculoPeso);
                    }

                    if (LinhaMecanizada != null)
                    {
                        inspecaoBD.InspecaoLinhaMecanizada = new Persistencia.InspecaoLinhaMecanizada();
                        contexto.InspecaoLinhaMecanizadas.InsertOnSubmit(inspecaoBD.InspecaoLinhaMecanizada);
                        LinhaMecanizada.Persiste(inspecaoBD.InspecaoLinhaMecanizada);
                    }

                    if (FrenagemMotocicleta != null)
                    {
                        inspecaoBD.InspecaoFrenagemMotocicleta = new Persistencia.InspecaoFrenagemMotocicleta();
                        contexto.InspecaoFrenagemMotocicletas.InsertOnSubmit(inspecaoBD.InspecaoFrenagemMotocicleta);
                        FrenagemMotocicleta.Persiste(inspecaoBD.InspecaoFrenagemMotocicleta);
                    }


                    contexto.SubmitChanges();
                    // The generated key is copied back, so the next save of this object takes the
                    // update path.
                    CodInspecao = inspecaoBD.CodInspecao;
                }
                else
                {
                    // Updating a draft first queues deletion of every child row: vehicle, tests,
                    // GNV with its cylinders and components, claim, CITV and all measurements. The
                    // current data is then written again.
                    contexto.InspecaoVeiculos.DeleteAllOnSubmit(inspecaoBD.InspecaoVeiculo);
                    contexto.InspecaoTestes.DeleteAllOnSubmit(inspecaoBD.InspecaoTeste);
                    if (inspecaoBD.InspecaoVeiculoGNV != null)
                    {
                        contexto.InspecaoVeiculoGNVs.DeleteOnSubmit(inspecaoBD.InspecaoVeiculoGNV);
                        if (inspecaoBD.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs != null)
                        {
                            contexto.InspecaoVeiculoCilindroGNVs.DeleteAllOnSubmit(inspecaoBD.InspecaoVeiculoGNV.InspecaoVeiculoCilindroGNVs);
                        }
                        if (inspecaoBD.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs != null)
                        {
                            contexto.InspecaoVeiculoComponenteGNVs.DeleteAllOnSubmit(inspecaoBD.InspecaoVeiculoGNV.InspecaoVeiculoComponenteGNVs);
                        }
                    }
                    if (inspecaoBD.InspecaoSinistro != null)
                    {
                        contexto.InspecaoSinistros.DeleteOnSubmit(inspecaoBD.InspecaoSinistro);
                    }
                    if (inspecaoBD.InspecaoCITV != null)
                    {
                        contexto.InspecaoCITVs.DeleteOnSubmit(inspecaoBD.InspecaoCITV);
                    }
                    if (inspecaoBD.InspecaoOpacidade != null)
                    {
                        contexto.InspecaoOpacidades.DeleteOnSubmit(inspecaoBD.InspecaoOpacidade);
                    }
                    if (inspecaoBD.InspecaoAnaliseGase != null)
                    {
                        contexto.InspecaoAnaliseGases.DeleteAllOnSubmit(inspecaoBD.InspecaoAnaliseGase);
                    }
                    if (inspecaoBD.InspecaoVeiculoPeso != null)
                    {
                        contexto.InspecaoVeiculoPesos.DeleteOnSubmit(inspecaoBD.InspecaoVeiculoPeso);
                    }
                    if (inspecaoBD.InspecaoLinhaMecanizada != null)
                    {
                        contexto.InspecaoLinhaMecanizadas.DeleteOnSubmit(inspecaoBD.InspecaoLinhaMecanizada);
                    }
                    if (inspecaoBD.InspecaoFrenagemMotocicleta != null)
                    {
                        contexto.InspecaoFrenagemMotocicletas.DeleteOnSubmit(inspecaoBD.InspecaoFrenagemMotocicleta);
                    }

                    // The inspection and vehicle are rewritten and submitted before the
                    // measurement rows are recreated.
                    Persiste(inspecaoBD);
                    if (Veiculo != null) Veiculo.Persiste(inspecaoBD.InspecaoVeiculo);
                    contexto.SubmitChanges();

                    if (Opacidade != null)
                    {
                        inspecaoBD.InspecaoOpacidade = new Persistencia.InspecaoOpacidade();
                        contexto.InspecaoOpacidades.InsertOnSubmit(inspecaoBD.InspecaoOpacidade);
                        Opacidade.Persiste(inspecaoBD.InspecaoOpacidade);
                    }

                    if (AnaliseGasesCL != null || AnaliseGasesGNV != null)
                    {
                        inspecaoBD.InspecaoAnaliseGase = new EntitySet<Persistencia.InspecaoAnaliseGase>();
                        contexto.InspecaoAnaliseGases.InsertAllOnSubmit(inspecaoBD.InspecaoAnaliseGase);
                        if (AnaliseGasesCL != null)
                        {
                            AnaliseGasesCL.Persiste(inspecaoBD.InspecaoAnaliseGase);
                        }

                        if (AnaliseGasesGNV != null)
                        {
                            AnaliseGasesGNV.Persiste(inspecaoBD.InspecaoAnaliseGase);
                        }
                    }

                    if (Pesos != null)
                    {
                        inspecaoBD.InspecaoVeiculoPeso = new Persistencia.InspecaoVeiculoPeso();
                        contexto.InspecaoVeiculoPesos.InsertOnSubmit(inspecaoBD.InspecaoVeiculoPeso);
                        Pesos.Persiste(inspecaoBD.InspecaoVeiculoPeso);
                    }
                    if (LinhaMecanizada != null)
                    {
                        inspecaoBD.InspecaoLinhaMecanizada = new Persistencia.InspecaoLinhaMecanizada();
                        contexto.InspecaoLinhaMecanizadas.InsertOnSubmit(inspecaoBD.InspecaoLinhaMecanizada);
                        LinhaMecanizada.Persiste(inspecaoBD.InspecaoLinhaMecanizada);
                    }
                    if (FrenagemMotocicleta != null)
                    {
                        inspecaoBD.InspecaoFrenagemMotocicleta = new Persistencia.InspecaoFrenagemMotocicleta();
                        contexto.InspecaoFrenagemMotocicletas.InsertOnSubmit(inspecaoBD.InspecaoFrenagemMotocicleta);
                        FrenagemMotocicleta.Persiste(inspecaoBD.InspecaoFrenagemMotocicleta);
                    }


                    // The update expects the Inmetro and CIV rows created by the insert path. Both
                    // are found by CodInspecao and overwritten in place.
                    var inspecaoInmetroBD = contexto.InspecaoInmetro.FirstOrDefault(x => x.CodInspecao == CodInspecao);
                    PersisteInmetro(inspecaoBD, inspecaoInmetroBD);
                    var inspecaoCIVBD = contexto.InspecaoCIVs.FirstOrDefault(x => x.CodInspecao == CodInspecao);
                    Persiste(inspecaoBD, inspecaoCIVBD, cliente);
                    contexto.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Copies the Inmetro-level fields onto the row. Inspector and technical responsible are
        /// stored by their local Codigo, not by CodUGC.
        /// </summary>
        private void PersisteInmetro(Persistencia.Inspecao inspecaoBD, Persistencia.InspecaoInmetro inspecaoInmetroBd)
        {
            inspecaoInmetroBd.CodInspecao = inspecaoBD.CodInspecao;
            inspecaoInmetroBd.CodEscopoAcreditacao = EscopoAcreditacao.Codigo;
            // Inspetor, ResponsavelTecnico and EscopoAcreditacao must be set, or these reads
            // throw.
            inspecaoInmetroBd.CodUsuarioPortalInspetor = Inspetor.Codigo;
            inspecaoInmetroBd.CodUsuarioPortalResponsavelTecnico = ResponsavelTecnico.Codigo;
            inspecaoInmetroBd.DataEmissao = DataEmissao;
            inspecaoInmetroBd.DataVencimento = DataVencimento;
            inspecaoInmetroBd.NumeracaoEspecial = NumeracaoEspecial;
            inspecaoInmetroBd.Observacao = Observacao;
            inspecaoInmetroBd.Procedimentos = Procedimentos;
            inspecaoInmetroBd.NumeroCSV = NumeroCSV;
            inspecaoInmetroBd.DigitoVerificadorCSV = DigitoVerificadorCSV;
        }

        /// <summary>
        /// Copies the CIV-specific fields, plate and chassis onto the local CIV row.
        /// </summary>
        private void Persiste(Persistencia.Inspecao inspecaoBD, Persistencia.InspecaoCIV inspecaoCIVBD, Cliente cliente)
        {
            inspecaoCIVBD.NumeroCIV = NumeroCIV;
            inspecaoCIVBD.NumeroCIPP = NumeroCIPP;
            inspecaoCIVBD.NumeroCIV2Via = NumeroCIV2Via;
            inspecaoCIVBD.NumeroCIVAnterior = NumeroCIVAnterior;
            inspecaoCIVBD.NumeroCIVImpresso = NumeroCIVImpresso;
            inspecaoCIVBD.NumeroOIAIVAnterior = NumeroOIAIVAnterior;
            inspecaoCIVBD.ObservacaoRNC = ObservacaoRNC;
            inspecaoCIVBD.PostoCronotacografo = PostoCronotacografo;
            inspecaoCIVBD.CertificadoCronotacografo = CertificadoCronotacografo;
            inspecaoCIVBD.CertificadoDescontaminacao = CertificadoDescontaminacao;
            inspecaoCIVBD.CodInspecao = inspecaoBD.CodInspecao;
            // The type is stored with the local numbering and no shift, so CarregarLocal casts it
            // back directly.
            inspecaoCIVBD.CodTipoCIV = (int)Tipo;
            inspecaoCIVBD.DescontaminadorRegistrado = DescontaminadorRegistrado;
            inspecaoCIVBD.Equipamento = Equipamento;
            inspecaoCIVBD.MostrarAssinaturaInspetorRNC = MostrarAssinaturaInspetorRNC;
            inspecaoCIVBD.MostrarAssinaturaRTRNC = MostrarAssinaturaRTRNC;
            // Every local save marks the certificate as not issued. BuscarInspecoesMoveis lists
            // drafts by this flag.
            inspecaoCIVBD.CertificadoEmitido = false;
            inspecaoCIVBD.Placa = (string)Veiculo.Placa;
            inspecaoCIVBD.Chassi = Veiculo.Chassi;
        }

        /// <summary>
        /// Returns the company's prepaid balance for the CIV service code set in the application
        /// settings.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            return SaldoEmpresa.ObterSaldoPrePago(Settings.Default.CodigoServicoCIV);
        }

        /// <summary>
        /// Searches the service. Plate and chassis are converted to strings, and the dates and
        /// numbers are passed on as given.
        /// </summary>
        public static List<VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCIV> Buscar(NumeroPlaca placa, NumeroChassi chassi,
            DateTime? dataInicial, DateTime? dataFinal, int? numeroCI, int? numeroCIVImpresso)
        {
            return WSEnvioUGC.ListarCIV((string)placa, (string)chassi, dataInicial, dataFinal, numeroCI, numeroCIVImpresso);
        }

        public static VistoriaPro.PELSATRA.Servicos.UGC.InspecaoCIV Obter(int codigo)
        {
            return WSEnvioUGC.ObterCIV(codigo);
        }

        /// <summary>
        /// Deactivates a certificate on the service, sending the given user's local Codigo as the
        /// portal user.
        /// </summary>
        public static void Desativar(int codigo, Usuario usuario, MotivoCancelamento motivo, string observacao)
        {
            var user = new UsuarioPortal();
            user.Codigo = usuario.Codigo;
            // The local cancellation reason is one higher than the service value, so local 1
            // becomes service 0.
            var motivoCancelamento = (MotivoCancelamentoCIV)(int)motivo - 1;
            WSEnvioUGC.DesativarCIV(codigo, motivoCancelamento, observacao, user);
        }

        /// <summary>
        /// Appends one mobile-inspection entry for each local CIV draft not yet issued to the list
        /// passed in, then returns that same list.
        /// </summary>
        public static List<T> BuscarInspecoesMoveis<T>(List<T> retorno) where T : InspecaoMovel, new()
        {
            using (VistoriaProDataContext contexto = new VistoriaProDataContext())
            {
                // The query selects only the fields needed for the list, joining through Inmetro
                // to the parent inspection for the date and result.
                var query = (from i in contexto.InspecaoCIVs
                             where i.CertificadoEmitido == false
                             select new { i.Placa, i.Chassi, i.CodInspecao, i.InspecaoInmetro.Inspecao.DataInspecao, i.InspecaoInmetro.Inspecao.Conforme });

                foreach (var inspecaoCiv in query)
                {
                    // Both acquisition times use the inspection date. The status marks the entry
                    // as a CIV saved locally, and it is not locked or attached.
                    var inspecaoMovel = new T
                    {
                        Codigo = inspecaoCiv.CodInspecao,
                        DataHoraAquisicaoLocal = inspecaoCiv.DataInspecao,
                        DataHoraAquisicaoServidor = inspecaoCiv.DataInspecao,
                        Placa = (NumeroPlaca)inspecaoCiv.Placa,
                        BloqueadoPor = "",
                        Situacao = SituacaoInspecaoMovel.CivSalvoLocalmente,
                        Conforme = inspecaoCiv.Conforme,
                        Chassi = (NumeroChassi)inspecaoCiv.Chassi,
                        Anexado = false,
                    };

                    // The rear photo, when present, is read with one extra query per draft and
                    // becomes the list thumbnail.
                    var fotoTraseira = contexto.InspecaoFotos.FirstOrDefault(x => x.CodInspecao == inspecaoCiv.CodInspecao && x.CodTipoFotoInspecao == (int)TipoCategoriaFoto.Traseira);
                    if (fotoTraseira != null) inspecaoMovel.FotoTraseira = Imagem.BytesToImage(fotoTraseira.Foto.ToArray());

                    retorno.Add(inspecaoMovel);
                }
            }
            // Returns the list passed in, so earlier entries come first.
            return retorno;
        }
        #endregion

        #region Métodos UGC
        /// <summary>
        /// Deletes a local draft by key. An unknown key does nothing.
        /// </summary>
        public static void ExcluirLocalmente(int codigo)
        {
            using (VistoriaProDataContext contexto = new VistoriaProDataContext())
            {
                var inspecao = contexto.Inspecao.FirstOrDefault(x => x.CodInspecao == codigo);

                if (inspecao != null)
                {
                    contexto.Inspecao.DeleteOnSubmit(inspecao);
                    contexto.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Loads a local draft into this object. The draft must exist, because a missing row gives
        /// a null inspecaoCivBD and the next line throws.
        /// </summary>
        public void CarregarLocal(int codigoInspecao)
        {
            using (VistoriaProDataContext contexto = new VistoriaProDataContext())
            {
                // The CIV row is the entry point. Inmetro, the parent inspection and its child
                // rows are all reached through its relations.
                var inspecaoCivBD = contexto.InspecaoCIVs.FirstOrDefault(w => w.CodInspecao == codigoInspecao);

                Carrega(inspecaoCivBD.InspecaoInmetro);
                // The service code is cleared, while CodInspecao keeps the local key set below.
                Codigo = 0;
                if (inspecaoCivBD.InspecaoInmetro.Inspecao.InspecaoVeiculo.First() != null)
                    Veiculo = new InspecaoVeiculo(inspecaoCivBD.InspecaoInmetro.Inspecao.InspecaoVeiculo.First());
                // Plate and chassis are taken from the CIV row and override those built from the
                // vehicle row.
                Veiculo.Placa = (NumeroPlaca)inspecaoCivBD.Placa;
                Veiculo.Chassi = inspecaoCivBD.Chassi;

                // Gas analyses are stored in one set and told apart by type code, CO/lambda or
                // GNV.
                var analiseGasesCl = inspecaoCivBD.InspecaoInmetro.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.CoLambda);
                if (analiseGasesCl != null)
                {
                    AnaliseGasesCL = new InspecaoAnaliseGases(analiseGasesCl);
                }
                var analiseGasesGnv = inspecaoCivBD.InspecaoInmetro.Inspecao.InspecaoAnaliseGase.FirstOrDefault(x => x.CodTipoAnaliseGases == (int)TipoAnaliseGases.GNV);
                if (analiseGasesGnv != null)
                {
                    AnaliseGasesGNV = new InspecaoAnaliseGases(analiseGasesGnv);
                }
                var inspecaoVeiculoPeso = inspecaoCivBD.InspecaoInmetro.Inspecao.InspecaoVeiculoPeso;
                if (inspecaoVeiculoPeso != null)
                {
                    Pesos = new InspecaoVeiculoPesos(inspecaoVeiculoPeso);
                }
                 var inspecaoLinhaMecanizada = inspecaoCivBD.InspecaoInmetro.Inspecao.InspecaoLinhaMecanizada;
                if (inspecaoLinhaMecanizada != null)
                {
                    LinhaMecanizada = new InspecaoLinhaMecanizada(inspecaoLinhaMecanizada);
                }
                var inspecaoFrenagemMotocicleta = inspecaoCivBD.InspecaoInmetro.Inspecao.InspecaoFrenagemMotocicleta;
                if (inspecaoFrenagemMotocicleta != null)
                {
                    FrenagemMotocicleta = new InspecaoFrenagemMotocicleta(inspecaoFrenagemMotocicleta);
                }
                var inspecaoOpacidade = inspecaoCivBD.InspecaoInmetro.Inspecao.InspecaoOpacidade;
                if (inspecaoOpacidade != null)
                {
                    Opacidade = new InspecaoOpacidade(inspecaoOpacidade);
                }

                NumeroCIV = inspecaoCivBD.NumeroCIV;
                NumeroCIPP = inspecaoCivBD.NumeroCIPP;
                NumeroCIV2Via = inspecaoCivBD.NumeroCIV2Via;
                NumeroCIVAnterior = inspecaoCivBD.NumeroCIVAnterior;
                NumeroCIVImpresso = inspecaoCivBD.NumeroCIVImpresso;
                NumeroOIAIVAnterior = inspecaoCivBD.NumeroOIAIVAnterior;
                ObservacaoRNC = inspecaoCivBD.ObservacaoRNC;
                PostoCronotacografo = inspecaoCivBD.PostoCronotacografo;
                CertificadoCronotacografo = inspecaoCivBD.CertificadoCronotacografo;
                CertificadoDescontaminacao = inspecaoCivBD.CertificadoDescontaminacao;
                CodInspecao = inspecaoCivBD.CodInspecao;
                // A direct cast, matching the unshifted value written by Persiste.
                Tipo = (TipoCIV)inspecaoCivBD.CodTipoCIV;
                DescontaminadorRegistrado = inspecaoCivBD.DescontaminadorRegistrado;
                Equipamento = inspecaoCivBD.Equipamento;
                MostrarAssinaturaInspetorRNC = inspecaoCivBD.MostrarAssinaturaInspetorRNC;
                MostrarAssinaturaRTRNC = inspecaoCivBD.MostrarAssinaturaRTRNC;
                // The observation is taken from the Inmetro row.
                Observacao = inspecaoCivBD.InspecaoInmetro.Observacao;

            }
        }
        #endregion
    }
}
