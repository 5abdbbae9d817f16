/*
 * Holds one decontamination inspection and moves it between three places: defaults from the
 * configuration singletons for a new record, a service record read back from the remote service,
 * and a service record built for sending. Fields shared by every inspection come from the
 * InspecaoInmetro base, and this class adds the decontamination data. Grava first saves the object
 * through Cliente, then converts it with ConverteUGC and sends it. It stores the number that the
 * service returns. The status and cancellation-reason enums are offset by one between the local
 * and service types, so each conversion adds or subtracts one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UGC.Comum.Negocio.Dominio;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Fields such as Codigo, NumeroNF, DataInspecao, Inspetor and Observacao are not declared here
    /// and come from the InspecaoInmetro base. Both constructors fill them, and ConverteUGC reads
    /// them.
    /// </summary>
    public sealed class InspecaoDescontaminacao : InspecaoInmetro
    {
        #region Publicos

        #region Propriedades

        #region Getters e Setters

        public NumeroPlaca Placa { get; set; }
        public NumeroChassi Chassi { get; set; }
        /// <summary>
        /// Grava overwrites this with the number returned by the service, so a value set beforehand
        /// is not what ends up stored.
        /// </summary>
        public int NumeroDescontaminacao { get; set; }
        public string Equipamento { get; set; }
        public bool FinalidadeCapacitacao { get; set; }
        public bool FinalidadeVerificacaoMetrologica { get; set; }
        public string FinalidadeOutros { get; set; }
        public bool ProcessoExaustao { get; set; }
        public bool ProcessoVentilacaoForcada { get; set; }
        public bool ProcessoAplicacaoAgua { get; set; }
        public string ProcessoOutros { get; set; }
        public string NumeroLacre { get; set; }
        public string DescricaoExplosimetro { get; set; }
        public string NumeroSerieExplosimetro { get; set; }
        /// <summary>
        /// Calibration dates are nullable and are passed through as they are in both directions, so
        /// an unknown date stays null and is not replaced by a sentinel.
        /// </summary>
        public DateTime? DataCalibracaoExplosimetro { get; set; }
        public string DescricaoOximetro { get; set; }
        public string NumeroSerieOximetro { get; set; }
        public DateTime? DataCalibracaoOximetro { get; set; }
        public string DescricaoDetectorGases { get; set; }
        public DateTime? DataCalibracaoGases { get; set; }
        public string FraseAprovacao { get; set; }
        public string Notas { get; set; }
        public string RGCondutor { get; set; }

        public string Declaracao1 { get; set; }
        public string Declaracao2 { get; set; }
        public string ReferenciaModelo { get; set; }

        /// <summary>
        /// Each compartment converts itself through its own constructor and MapearUGC. The list
        /// must be non-null when ConverteUGC runs, which Novo and the service constructor both
        /// ensure.
        /// </summary>
        public List<InspecaoCompartimento> Compartimentos { get; set; }

        /// <summary>
        /// The local enum is one higher than the service enum. The service constructor adds one,
        /// and ConverteUGC subtracts one.
        /// </summary>
        public Enums.SituacaoDescontaminacao Situacao { get; set; }
        /// <summary>
        /// This is a public field and not a property. The service constructor leaves it null when
        /// the incoming record has no edits.
        /// </summary>
        public List<InspecaoEdicao> Edicoes;
        /// <summary>
        /// Only this entry is sent back by ConverteUGC, and the list of earlier edits is not sent.
        /// </summary>
        public InspecaoEdicao EdicaoAtual { get; set; }
        #endregion

        #endregion

        #region Construtores

        /// <summary>
        /// A new record takes its defaults from Novo, which reads the configuration singletons, so
        /// those must already be loaded.
        /// </summary>
        public InspecaoDescontaminacao()
        {
            Novo();
        }

        /// <summary>
        /// The incoming record must carry UF, Inspetor, ResponsavelTecnico and Compartimentos,
        /// because their members are read without null checks. Placa and Chassi are optional.
        /// </summary>
        public InspecaoDescontaminacao(Servicos.UGC.InspecaoDescontaminacao i)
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
            // The state object is looked up again by its abbreviation in the local list. If no
            // entry matches, UF stays null.
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            if (i.NumeroPlaca != null) Placa = (NumeroPlaca)i.NumeroPlaca.Valor;
            if (i.NumeroChassi != null) Chassi = (NumeroChassi)i.NumeroChassi.Valor;
            // A missing birth date is stored as DateTimePicker.MinimumDateTime, and ConverteUGC
            // turns that value back into null, so the round trip keeps "no date".
            DataNascimento = i.DataNascimento.HasValue ? i.DataNascimento.GetValueOrDefault() : DateTimePicker.MinimumDateTime;
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            // The inspector and the technical lead are matched by code against the local user
            // lists. A code that is absent from a list leaves that property null.
            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.Codigo == i.Inspetor.Codigo);
            ResponsavelTecnico = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.Codigo == i.ResponsavelTecnico.Codigo);
            Observacao = i.Observacao;
            Procedimentos = i.Procedimentos;
            NumeracaoEspecial = i.NumeracaoEspecial;
            DocumentosReferencia = i.DocumentosReferencia;
            NumeroDescontaminacao = i.NumeroDescontaminacao;
            Equipamento = i.Equipamento;
            FinalidadeCapacitacao = i.FinalidadeCapacitacao;
            FinalidadeVerificacaoMetrologica = i.FinalidadeVerificacaoMetrologica;
            FinalidadeOutros = i.FinalidadeOutros;
            ProcessoVentilacaoForcada = i.ProcessoVentilacaoForcada;
            ProcessoAplicacaoAgua = i.ProcessoAplicacaoAgua;
            ProcessoExaustao = i.ProcessoExaustao;
            ProcessoOutros = i.ProcessoOutros;
            NumeroLacre = i.NumeroLacre;
            DescricaoExplosimetro = i.DescricaoExplosimetro;
            NumeroSerieExplosimetro = i.NumeroSerieExplosimetro;
            DataCalibracaoExplosimetro = i.DataCalibracaoExplosimetro;
            DescricaoOximetro = i.DescricaoOximetro;
            NumeroSerieOximetro = i.NumeroSerieOximetro;
            DataCalibracaoOximetro = i.DataCalibracaoOximetro;
            DataCalibracaoOximetro = i.DataCalibracaoOximetro;
            DataCalibracaoGases = i.DataCalibracaoGases;
            FraseAprovacao = i.FraseAprovacao;
            Notas = i.Notas;
            NomeCondutor = i.NomeCondutor;
            RGCondutor = i.RGCondutor;
            Declaracao1 = i.Declaracao1;
            Declaracao2 = i.Declaracao2;
            ReferenciaModelo = i.ReferenciaModelo;
            // The cast binds before the addition, so the service value is cast first and then
            // raised by one. For example, service value 0 becomes local value 1.
            Situacao = (Enums.SituacaoDescontaminacao)(int)i.Situacao+1;
            if (i.Edicoes != null) 
                Edicoes = i.Edicoes.Select(x => new InspecaoEdicao(x)).ToList();
            // A fresh edit entry stamped with the current time is created every time a record is
            // loaded. It records the session that may change it.
            EdicaoAtual = new InspecaoEdicao();
            EdicaoAtual.DataHora = DateTime.Now;
            
            Compartimentos = i.Compartimentos.Select(x => new InspecaoCompartimento(x)).ToList();
        }
        #endregion

        #region Funcoes

        void Novo()
        {
            DataInspecao = DateTime.Now;
            DataEmissao = DateTime.Now;
            DataVencimento = DateTime.Now;
            Conforme = true;
            UF = Orgao.Instancia.Municipio.UF;

            // New records start as approved and conforming. The approval phrase, the declarations
            // and the notes are copied from Parametro, so later changes to the parameters do not
            // touch existing objects.
            Situacao = Enums.SituacaoDescontaminacao.Aprovado;
            Conforme = true;
            FraseAprovacao = Parametro.Instancia.FraseAprovacaoDescontaminacao;
            Declaracao1 = Parametro.Instancia.Declaracao1Descontaminacao;
            Declaracao2 = Parametro.Instancia.Declaracao2Descontaminacao;
            Notas = Parametro.Instancia.NotasDescontaminacao;
            Edicoes = new List<InspecaoEdicao>();

            Compartimentos = new List<InspecaoCompartimento>();
        }


        /// <summary>
        /// Appends the description on a new line. For example, "A" plus an observation "B" gives
        /// "A" and "B" on separate lines, and an empty Observacao simply becomes "B".
        /// </summary>
        public  void AcrescentaObservacaoDescontaminacao(Observacao observacao)
        {
            Observacao = String.IsNullOrEmpty(Observacao) ? observacao.Descricao : Observacao + Environment.NewLine + observacao.Descricao;
        }

        /// <summary>
        /// A parameter decides whether the title or the description is used. Entries are joined
        /// with " / ", so "P1" and then "P2" gives "P1 / P2". A null text is treated as empty,
        /// which turns "P1" into "P1 / ".
        /// </summary>
        public void AcrescentaProcedimento(Negocio.ProcedimentoInterno procedimentoInterno)
        {
            string procedimento = Parametro.Instancia.AdicionarTituloProcedimentoInternoCI ? procedimentoInterno.Titulo : procedimentoInterno.Descricao;
            if(procedimento == null)
            {
                procedimento = string.Empty;
            }
            Procedimentos = String.IsNullOrEmpty(Procedimentos) ? procedimento : Procedimentos + " / " + procedimento;
        }

        /// <summary>
        /// Builds the outgoing service record. Inspetor and ResponsavelTecnico must be set and must
        /// have CodUGC values, because .Value is read directly. The same codes fill both the
        /// inspector fields and the technical-lead fields.
        /// </summary>
        private Servicos.UGC.InspecaoDescontaminacao ConverteUGC()
        {
            Servicos.UGC.InspecaoDescontaminacao i = new Servicos.UGC.InspecaoDescontaminacao();

            i.Codigo = Codigo;
            // A null invoice number is replaced by an empty string on this object as well, not
            // only in the outgoing record.
            if (NumeroNF == null) NumeroNF = string.Empty;
            i.NumeroNF = NumeroNF;
            i.NumeroOS = NumeroOS;
            i.NumeroOSIntegracao = NumeroOSIntegracao;
            i.DataInspecao = DataInspecao;
            i.Proprietario = Proprietario;
            i.CPF = CPF;
            i.CNPJ = CNPJ;
            i.Endereco = Endereco;
            // When the address contains that placeholder text, it is sent as empty.
            if (i.Endereco != null && i.Endereco.Contains("Preenchimento não necessário")) i.Endereco = string.Empty;
            i.Municipio = Municipio;
            i.UF = UF.MapearUGC();
            i.CEP = CEP;
            i.Telefone = Telefone;
            i.Fax = Fax;
            i.Email = Email;
            i.NomeCondutor = NomeCondutor;
            i.Conforme = Conforme;
            // The user who typed the record is always the current program user, whoever the
            // inspector is.
            i.UsuarioDigitacao = new Servicos.UGC.UsuarioPortal() { Codigo = Programa.Instancia.CodigoUsuarioPortal };
            i.DataEmissao = DataEmissao;
            i.NumeroPlaca = null;
            // Passing the plate to String.IsNullOrEmpty relies on NumeroPlaca converting to
            // string. An empty plate or chassis is sent as null.
            if (!String.IsNullOrEmpty(Placa)) i.NumeroPlaca = new Servicos.UGC.NumeroPlaca() { Valor = Placa.Valor };
            i.NumeroChassi = null;
            if (!String.IsNullOrEmpty(Chassi)) i.NumeroChassi = new Servicos.UGC.NumeroChassi() { Valor = Chassi.Valor };
            i.DataNascimento = DataNascimento != DateTimePicker.MinimumDateTime ? DataNascimento : (DateTime?)null;
            i.DataVencimento = DataVencimento;
            i.NumeracaoEspecial = NumeracaoEspecial;
            i.Observacao = this.Observacao;
            i.Procedimentos = Procedimentos;
            i.DocumentosReferencia = DocumentosReferencia;
            i.Inspetor = new Servicos.UGC.UsuarioPortal() { Codigo = Inspetor.CodUGC.Value };
            i.ResponsavelTecnico = new Servicos.UGC.UsuarioPortal() { Codigo = ResponsavelTecnico.CodUGC.Value };
            i.UsuarioInspetor = new Servicos.UGC.UsuarioPortal() { Codigo = Inspetor.CodUGC.Value };
            i.UsuarioResponsavelTecnico = new Servicos.UGC.UsuarioPortal() { Codigo = ResponsavelTecnico.CodUGC.Value };
            i.NumeroDescontaminacao = NumeroDescontaminacao;
            i.Equipamento = Equipamento;
            i.FinalidadeCapacitacao = FinalidadeCapacitacao;
            i.FinalidadeVerificacaoMetrologica = FinalidadeVerificacaoMetrologica;
            i.FinalidadeOutros = FinalidadeOutros;
            i.ProcessoVentilacaoForcada = ProcessoVentilacaoForcada;
            i.ProcessoAplicacaoAgua = ProcessoAplicacaoAgua;
            i.ProcessoExaustao = ProcessoExaustao;
            i.ProcessoOutros = ProcessoOutros;
            i.NumeroLacre = NumeroLacre;
            i.DescricaoExplosimetro = DescricaoExplosimetro;
            i.NumeroSerieExplosimetro = NumeroSerieExplosimetro;
            i.DataCalibracaoExplosimetro = DataCalibracaoExplosimetro;
            i.DescricaoOximetro = DescricaoOximetro;
            i.NumeroSerieOximetro = NumeroSerieOximetro;
            i.DataCalibracaoOximetro = DataCalibracaoOximetro;
            i.DataCalibracaoOximetro = DataCalibracaoOximetro;
            i.DataCalibracaoGases = DataCalibracaoGases;
            i.FraseAprovacao = FraseAprovacao;
            i.Notas = Notas;
            i.NomeCondutor = NomeCondutor;
            i.RGCondutor = RGCondutor;
            i.Declaracao1 = Declaracao1;
            i.Declaracao2 = Declaracao2;
            i.ReferenciaModelo = ReferenciaModelo;
            // This is the reverse of the constructor's offset. For example, local value 1 is sent
            // as service value 0.
            i.Situacao = (Servicos.UGC.SituacaoDescontaminacao)(int)Situacao-1;

            if (EdicaoAtual != null) i.EdicaoAtual = EdicaoAtual.MapearUGC();
            
            i.Compartimentos = Compartimentos.Select(x => x.MapearUGC()).ToArray();
            return i;
        }

        /// <summary>
        /// The local save runs before the remote call. If CadastrarDescontaminacao fails, the local
        /// copy is already written and NumeroDescontaminacao keeps its old value.
        /// </summary>
        public void Grava()
        {
            Cliente c = new Cliente();
            c.Grava(this);

            var c2 = Servicos.WSEnvioUGC.CadastrarDescontaminacao(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal);
            NumeroDescontaminacao = c2.NumeroDescontaminacao;
        }

        public static SaldoEmpresa ObterSaldoPrePago()
        {
            // The balance is queried with the decontamination service code taken from the
            // application settings.
            return SaldoEmpresa.ObterSaldoPrePago(Properties.Settings.Default.CodigoServicoDescontaminacao);
        }

        /// <summary>
        ///  Busca Descontaminações chamando método no web service.
        /// </summary>
        /// <param name="placa">Placa filtro</param>
        /// <param name="chassi">chassi filtro</param>
        /// <param name="dataInicial">data inicial</param>
        /// <param name="dataFinal">data final</param>
        /// <param name="numeroDescontaminacao">número da descontaminação</param>
        /// <param name="numeracaoEspecial">numeração especial</param>
        /// <returns>descontaminações encontradas</returns>
        public static List<Servicos.UGC.InspecaoDescontaminacao> Buscar(NumeroPlaca placa, NumeroChassi chassi, DateTime? dataInicial, DateTime? dataFinal, Int32? numeroDescontaminacao, String numeracaoEspecial)
        {
            return Servicos.WSEnvioUGC.ListarDescontaminacao(placa, chassi, dataInicial, dataFinal, numeroDescontaminacao, numeracaoEspecial);
        }

        /// <summary>
        /// Returns the raw service record. Passing it to the constructor above gives a domain
        /// object.
        /// </summary>
        public static Servicos.UGC.InspecaoDescontaminacao Obter(int codigo)
        {
            return Servicos.WSEnvioUGC.ObterDescontaminacao(codigo);
        }

        /// <summary>
        /// Only the user's code is sent. The reason code is lowered by one to match the service
        /// enum, so a local value of 1 becomes 0.
        /// </summary>
        public static void Desativar(int codigo, Usuario usuario, Enums.MotivoCancelamento motivo, string observacao)
        {
            var u = new Servicos.UGC.UsuarioPortal();
            u.Codigo = usuario.Codigo;

            Servicos.WSEnvioUGC.DesativarDescontaminacao(codigo, u, (Servicos.UGC.MotivoCancelamentoInspecao)((int)motivo-1), observacao);
        }
        #endregion

        #endregion
    }
}
