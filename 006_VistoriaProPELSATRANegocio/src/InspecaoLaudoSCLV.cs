/*
 * Holds one vehicle inspection report tied to a mobile inspection record and moves it between
 * three forms: the editable properties, the local rows (an InspecaoLaudo2 with its Inspecao,
 * service rows and condition rows), and the remote UGC web service type. The first constructor
 * either loads the stored row for the mobile record or fills defaults through Novo and may then
 * copy a recent non-conforming report for the same plate. The second constructor rebuilds a report
 * fetched from the service for editing. SalvarLocalmente and SalvarUGC both set Situacao and call
 * Grava, which writes the client and then the report rows; SalvarUGC then maps to the service type
 * and registers it. Enum codes are shifted between forms: OrigemChassi, OrigemMotor and
 * MotivoCancelamento by one, SituacaoLaudo by two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calnonex.Util;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Negocio.Properties;
using VistoriaPro.PELSATRA.Uteis.Reports;
using System.Windows.Forms;

namespace VistoriaPro.PELSATRA.Negocio
{
    using UGC = VistoriaPro.PELSATRA.Servicos.UGC;

    public sealed partial class InspecaoLaudoSCLV : Inspecao
    {
        /// <summary>
        /// The mobile record this report belongs to. Its Codigo is the key for finding the stored
        /// row, and it supplies the inspection date and the plate or chassis. Corrections and saves
        /// are also forwarded to it.
        /// </summary>
        public InspecaoMovelLaudo InspecaoMovelLaudo { get; set; }

        #region Laudo
        public DateTime? DataEmissao { get; set; }
        /// <summary>
        /// Novo sets this to thirty days after creation. Persiste stores it, but MapearUGC sends
        /// DataInspecao in the service's DataVencimento field instead.
        /// </summary>
        public DateTime DataVencimento { get; set; }
        public Usuario Vistoriador { get; set; }
        public int? NumeroLaudo { get; set; }
        public int? DigitoVerificador { get; set; }
        /// <summary>
        /// Stored locally as the plain int of this enum. The service enum sits two below, so
        /// MapearUGC subtracts 2 and the service constructor adds 2.
        /// </summary>
        public SituacaoLaudo Situacao { get; set; }
        public string Observacao { get; set; }
        #endregion

        #region Identificação do veículo
        public ApontamentoVistoriaSCLV ApontamentoVistoria { get; set; }
        public NumeroPlaca Placa { get; set; }
        public NumeroRENAVAM Renavam { get; set; }
        public string Lacre { get; set; }
        public NumeroChassi Chassi { get; set; }

        /// <summary>
        /// Stored as the int of this enum. The service enum sits one below, so the value is shifted
        /// by one in each direction.
        /// </summary>
        public OrigemChassi OrigemChassi { get; set; }
        public string Motor { get; set; }
        public OrigemMotor OrigemMotor { get; set; }
        public bool DificilAcesso { get; set; }
        public bool Plaqueta { get; set; }

        /// <summary>
        /// Each of these flags reads as true only when the enum holds its member. Setting true
        /// switches the enum. Setting false does nothing, so the flags act as one radio group and
        /// clearing a flag never leaves the enum empty.
        /// </summary>
        public bool MotorOriginal { get { return OrigemMotor == OrigemMotor.Original; } set { if (value) OrigemMotor = OrigemMotor.Original; } }
        public bool MotorRemarcado { get { return OrigemMotor == OrigemMotor.Remarcado; } set { if (value) OrigemMotor = OrigemMotor.Remarcado; } }
        public bool MotorSubstituido { get { return OrigemMotor == OrigemMotor.Substituido; } set { if (value) OrigemMotor = OrigemMotor.Substituido; } }
        public bool MotorVestigioAdulteracao { get { return OrigemMotor == OrigemMotor.VestigioAdulteracao; } set { if (value) OrigemMotor = OrigemMotor.VestigioAdulteracao; } }
        public bool ChassiOriginal { get { return OrigemChassi == OrigemChassi.Original; } set { if (value) OrigemChassi = OrigemChassi.Original; } }
        public bool ChassiRemarcado { get { return OrigemChassi == OrigemChassi.Remarcado; } set { if (value) OrigemChassi = OrigemChassi.Remarcado; } }
        public bool ChassiVestigioAdulteracao { get { return OrigemChassi == OrigemChassi.VestigioAdulteracao; } set { if (value) OrigemChassi = OrigemChassi.VestigioAdulteracao; } }

        public MarcaModelo Marca { get; set; }
        public TipoVeiculo Tipo { get; set; }
        public Especie Especie { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public Carrocaria Carrocaria { get; set; }
        public CategoriaVeiculo CategoriaVeiculo { get; set; }
        public int? AnoFabricacao { get; set; }
        public int? AnoModelo { get; set; }
        public int? Potencia { get; set; }
        public int? Cilindrada { get; set; }
        public int? CapacidadePassageiros { get; set; }
        public decimal? CapacidadeCarga { get; set; }
        public decimal? CMT { get; set; }
        public decimal? PBT { get; set; }
        /// <summary>
        /// Set only by CopiarBIN or by Carrega from the stored row. MapearUGC reads its Value, so a
        /// report sent to the service needs a BIN lookup first.
        /// </summary>
        public int? NumeroConsultaBIN { get; set; }
        public string DescricaoFotoExtra { get; set; }
        public int? Quilometragem { get; set; }
        public bool Recall { get; set; }
        public bool Usado { get; set; }
        public int? QuantidadeEixos { get; set; }
        public UF UFVeiculo { get; set; }
        #endregion

        #region Identificação do proprietário
        public string RG { get; set; }
        public Municipio MunicipioProprietario { get; set; }
        public string NumeroEndereco { get; set; }
        public string ComplementoEndereco { get; set; }
        public string Bairro { get; set; }

        /// <summary>
        /// Null in memory is written as null locally but sent to the service as 0.
        /// </summary>
        public int? NumeroLaudoDENATRAN { get; set; }
        public int? DigitoVerificadorDENATRAN { get; set; }
        /// <summary>
        /// Nullable, unlike Situacao. Persiste writes it only when it has a value, so a null leaves
        /// whatever the stored row already held.
        /// </summary>
        public SituacaoLaudo? SituacaoLaudoDENATRAN { get; set; }
        #endregion

        #region Identificação do proprietário (DENATRAN)
        public string ProprietarioDENATRAN { get; set; }
        public string CPFDENATRAN { get; set; }
        public string CNPJDENATRAN { get; set; }
        public string CEPDENATRAN { get; set; }
        public Municipio MunicipioDENATRAN { get; set; }
        public string EnderecoDENATRAN { get; set; }
        public string TelefoneDENATRAN { get; set; }
        #endregion

        /// <summary>
        /// Persisted as one InspecaoServico2 row per entry. On update, Grava deletes the old rows
        /// first so the list replaces them instead of adding to them.
        /// </summary>
        public List<Servico> Servicos { get; set; }

        public bool ExigeCVC { get; set; }
        /// <summary>
        /// Each entry keeps its condition, item and group codes. These three codes are what
        /// Persiste stores and what MapearUGC sends.
        /// </summary>
        public List<CondicaoVistoria> Condicoes { get; set; }

        /// <summary>
        /// Builds the report for a mobile record. It looks for the first stored report whose
        /// Inspecao points at inspecaoMovel.Codigo and loads it. If there is none, it starts a new
        /// report.
        /// </summary>
        public InspecaoLaudoSCLV(InspecaoMovelLaudo inspecaoMovel)
        {
            InspecaoMovelLaudo = inspecaoMovel;

            using (var dbVistoriaPro = new VistoriaProDataContext())
            {
                // FirstOrDefault returns null when no report has been stored for this mobile
                // record yet, and that null decides between loading and creating.
                var laudo = dbVistoriaPro.InspecaoLaudo2s.FirstOrDefault(x => x.Inspecao.CodInspecaoMovel == inspecaoMovel.Codigo);
                if (laudo != null)
                {
                    Carrega(laudo);
                }
                else
                {
                    // Novo must run before CopiarInspecaoAnterior. The lookup for an earlier
                    // report filters on Placa and DataInspecao, and only Novo sets them here.
                    Novo();
                    CopiarInspecaoAnterior();
                }
            }
        }

        /// <summary>
        /// Builds an editable report from a complete report returned by the service. Related
        /// records such as brand, type, colour and municipality are re-read locally by their codes.
        /// </summary>
        public InspecaoLaudoSCLV(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVistoriaSCLV e, InspecaoMovelLaudo inspecaoMovel)
        {
            InspecaoMovelLaudo = inspecaoMovel;

            DataEmissao = e.DataEmissao;
            DataVencimento = e.DataVencimento;
            // Service situations sit two below the local enum, so a service value of 0 becomes
            // local 2. MapearUGC undoes this with minus 2.
            Situacao = (SituacaoLaudo)(e.Situacao + 2);
            Observacao = e.Observacao;

            if (e.ApontamentoVistoria != null)
                ApontamentoVistoria = ApontamentoVistoriaSCLV.Obter(e.ApontamentoVistoria.Codigo);

            if (e.Placa != null)
                Placa = e.Placa.Valor;

            Chassi = e.Chassi.Valor;
            Renavam = e.Renavam.Valor;
            // Runs after Placa, Chassi and Renavam are set, because the BIN lookup uses them. Most
            // fields it fills are overwritten by the service values below. NumeroConsultaBIN and
            // anything else not reassigned here keep the BIN values. It throws when the mobile
            // record has neither plate nor chassis.
            CopiarBIN(e.SiglaUFVeiculo);
            Lacre = e.Lacre;
            // Service origins sit one below the local enum, so service 0 becomes local 1.
            // MapearUGC subtracts 1 on the way back.
            OrigemChassi = (OrigemChassi)(e.OrigemChassi + 1);
            Motor = e.Motor;
            OrigemMotor = (OrigemMotor)(e.OrigemMotor + 1);
            DificilAcesso = e.DificilAcesso;
            Plaqueta = e.Plaqueta;

            Marca = MarcaModelo.Obter(e.Marca.Codigo);
            Tipo = TipoVeiculo.Obter(e.Tipo.Codigo);
            Especie = Negocio.Especie.Obter(e.Especie.Codigo);
            Cor = Negocio.Cor.Obter(e.Cor.Codigo);
            Combustivel = Negocio.Combustivel.Obter(e.Combustivel.Codigo);
            Carrocaria = Negocio.Carrocaria.Obter(e.Carrocaria.Codigo);
            CategoriaVeiculo = Negocio.CategoriaVeiculo.Obter(e.CategoriaVeiculo.Codigo);
            AnoFabricacao = e.AnoFabricacao;
            AnoModelo = e.AnoModelo;
            Potencia = e.Potencia;
            Cilindrada = e.Cilindrada;
            CapacidadePassageiros = e.CapacidadePassageiros;
            CapacidadeCarga = e.CapacidadeCarga;
            CMT = e.CMT;
            PBT = e.PBT;

            DescricaoFotoExtra = e.DescricaoFotoExtra;
            Quilometragem = e.Quilometragem;
            ExigeCVC = e.ExigeCVC;
            Recall = e.Recall;
            Usado = e.Usado;
            QuantidadeEixos = e.QuantidadeEixos;
            UFVeiculo = UF.Obter(e.SiglaUFVeiculo);

            RG = e.RG;

            MunicipioProprietario = Negocio.Municipio.Obter(e.Cidade.Codigo);
            NumeroEndereco = e.NumeroEndereco;
            ComplementoEndereco = e.ComplementoEndereco;
            Bairro = e.Bairro;

            // Identificação do NumeroLaudo e DigitoVerificador do DETRAN
            NumeroLaudoDENATRAN = e.NumeroLaudoDENATRAN;
            DigitoVerificadorDENATRAN = e.DigitoVerificadorDENATRAN;

            // Servico.Listar turns the service list into local Servico objects. This list is what
            // Persiste later writes as service rows.
            Servicos = Servico.Listar(e.Servicos);

            NumeroNF = e.NumeroNF;
            NumeroOS = e.NumeroOS;
            NumeroOSIntegracao = e.NumeroOSIntegracao;


            // The inspection date comes from the mobile record's local acquisition time, not from
            // the service report.
            this.DataInspecao = InspecaoMovelLaudo.DataHoraAquisicaoLocal;
            Proprietario = e.Proprietario;
            CPF = e.CPF;
            CNPJ = e.CNPJ;
            Endereco = e.Endereco;
            Municipio = e.Municipio;
            UF = Negocio.UF.Obter(e.UF.Sigla);
            CEP = e.CEP;
            Telefone = e.Telefone;
            Fax = e.Fax;
            Email = e.Email;
            NomeCondutor = e.NomeCondutor;
            Conforme = e.Conforme;

            this.Todos = new List<InspecaoTeste>();
            Condicoes = new List<CondicaoVistoria>();
            foreach (var condicao in e.Condicoes)
            {
                var condLaudo = new CondicaoVistoria();
                condLaudo.Codigo = condicao.Codigo;
                condLaudo.Descricao = condicao.Descricao;
                condLaudo.Ativo = condicao.Ativo;
                condLaudo.Sigla = condicao.Sigla;
                condLaudo.CodItem = condicao.CodigoItem;
                condLaudo.CodGrupo = condicao.CodigoGrupo;
                Condicoes.Add(condLaudo);
            }
        }

        /// <summary>
        /// Loads every report field from a stored row. The base Carrega(i.Inspecao) runs first so
        /// the shared inspection fields are in place before the report-specific ones.
        /// </summary>
        private void Carrega(InspecaoLaudo2 i)
        {
            Carrega(i.Inspecao);
            // Replaces the mobile record passed to the constructor with one rebuilt from the
            // stored code. Without a stored code, the passed instance is kept.
            if (i.Inspecao.CodInspecaoMovel.HasValue)
                InspecaoMovelLaudo = new InspecaoMovelLaudo(i.Inspecao.CodInspecaoMovel.Value);

            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;

            // The inspector is matched by NumeroDENATRAN against all users. When nothing matches,
            // Vistoriador stays null, and Persiste then leaves NumeroVistoriador unchanged.
            Vistoriador = Usuario.BuscarTodos().FirstOrDefault(u => u.NumeroDENATRAN == i.NumeroVistoriador);

            NumeroLaudo = i.NumeroLaudo;
            DigitoVerificador = i.DigitoVerificador;
            // A direct cast, because the row stores the local enum value and not the service one.
            Situacao = (SituacaoLaudo)i.CodSituacaoLaudo;
            Observacao = i.Observacao;

            if (i.CodApontamentoVistoriaLaudoSCLV.HasValue)
                ApontamentoVistoria = ApontamentoVistoriaSCLV.Obter(i.CodApontamentoVistoriaLaudoSCLV.Value);

            Placa = i.Placa;
            Renavam = i.Renavam;
            Lacre = i.Lacre;
            Chassi = i.Chassi;
            OrigemChassi = (OrigemChassi)i.CodOrigemChassi;
            Motor = i.Motor;
            OrigemMotor = (OrigemMotor)i.CodOrigemMotor;
            DificilAcesso = i.DificilAcesso;
            Plaqueta = i.Plaqueta;

            // Each related record is looked up only when its code is present. FirstOrDefault
            // leaves the property null when the code is not in the local list.
            if (i.CodMarcaModelo.HasValue)
                Marca = MarcaModelo.BuscarTodos().FirstOrDefault(m => m.Codigo == i.CodMarcaModelo.Value);

            if (i.CodTipoVeiculo.HasValue)
                Tipo = TipoVeiculo.BuscarTodos().FirstOrDefault(t => t.Codigo == i.CodTipoVeiculo.Value);

            if (i.CodEspecie.HasValue)
                Especie = Negocio.Especie.BuscarTodos().FirstOrDefault(c => c.Codigo == i.CodEspecie.Value);

            if (i.CodCombustivel.HasValue)
                Combustivel = Negocio.Combustivel.BuscarTodos().FirstOrDefault(c => c.Codigo == i.CodCombustivel.Value);

            if (i.CodCor.HasValue)
                Cor = Negocio.Cor.BuscarTodos().FirstOrDefault(c => c.Codigo == i.CodCor.Value);

            if (i.CodCarrocaria.HasValue)
                Carrocaria = Negocio.Carrocaria.BuscarTodos().FirstOrDefault(c => c.Codigo == i.CodCarrocaria.Value);

            if (i.CodCategoriaVeiculo.HasValue)
                CategoriaVeiculo = Negocio.CategoriaVeiculo.BuscarTodos().FirstOrDefault(c => c.Codigo == i.CodCategoriaVeiculo.Value);

            if (i.SiglaUF != null)
                UFVeiculo = UF.BuscarTodos().FirstOrDefault(u => u.Sigla == i.SiglaUF);

            AnoFabricacao = i.AnoFabricacao;
            AnoModelo = i.AnoModelo;
            Potencia = i.Potencia;
            Cilindrada = i.Cilindrada;
            CapacidadePassageiros = i.CapacidadePassageiros;
            CapacidadeCarga = i.CapacidadeCarga;
            CMT = i.CMT;
            PBT = i.PBT;
            NumeroConsultaBIN = i.NumeroConsultaBIN;

            DescricaoFotoExtra = i.DescricaoFotoExtra;

            Quilometragem = i.Quilometragem;
            Recall = i.Recall;
            ExigeCVC = i.ExigeCVC;
            // A row with no Usado value is treated as used (true).
            Usado = i.Usado == null ? true : i.Usado.Value;

            QuantidadeEixos = i.QuantidadeEixos;

            RG = i.RG;

            // Looked up by code. It stays null when the stored code matches no municipality.
            MunicipioProprietario = Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodMunicipio);
            NumeroEndereco = i.NumeroEndereco;
            ComplementoEndereco = i.ComplementoEndereco;
            Bairro = i.Bairro;

            // Identificação do NumeroLaudo e DigitoVerificador do DENATRAN
            NumeroLaudoDENATRAN = i.NumeroLaudoDENATRAN;
            DigitoVerificadorDENATRAN = i.DigitoVerificadorDENATRAN;
            // Set only when the row has a DENATRAN situation, so the property otherwise keeps its
            // default.
            if (i.CodSituacaoLaudoDENATRAN.HasValue)
                SituacaoLaudoDENATRAN = (SituacaoLaudo?)i.CodSituacaoLaudoDENATRAN.Value;

            ProprietarioDENATRAN = i.ProprietarioDENATRAN;
            CPFDENATRAN = i.CPFDENATRAN;
            CNPJDENATRAN = i.CNPJDENATRAN;
            CEPDENATRAN = i.CEPDENATRAN;
            MunicipioDENATRAN = Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodMunicipioDENATRAN);
            EnderecoDENATRAN = i.EnderecoDENATRAN;
            TelefoneDENATRAN = i.TelefoneDENATRAN;

            // Rebuilt from the row's own service links, so earlier in-memory entries are
            // discarded.
            Servicos = i.InspecaoServico2s.Select(x => new Servico(x.Servico2)).ToList();

            // One CondicaoVistoria per stored condition row linked to the inspection.
            Condicoes = new List<CondicaoVistoria>();
            foreach (var iCond in i.Inspecao.InspecaoLaudoCondicaoVistoria)
            {
                Condicoes.Add(new CondicaoVistoria(iCond));
            }
        }

        public void CopiarInspecaoAnterior()
        {
            // With DataInspecao at 10:00 on the 31st, the cutoff is 10:00 on the 1st, and only
            // records strictly later qualify. When there is no match, or the match conformed, the
            // defaults from Novo stay as they were.
            using (var data = new VistoriaProDataContext())
            {
                // Reuses the newest record for the same plate inspected within 30 days before this
                // inspection's date, and only when it did not conform.
                var ins = data.InspecaoLaudo2s.OrderByDescending(i => i.CodInspecao).FirstOrDefault(i => i.Placa == (string)this.Placa && i.Inspecao.DataInspecao > this.DataInspecao.AddDays(-30));
                if (ins != null && !ins.Inspecao.Conforme)
                {
                    CarregaAnterior(ins);
                    // Lets callers tell that the form was filled from an earlier report rather
                    // than left at the Novo defaults.
                    CarregouAnterior = true;
                }
            }
        }

        private void CarregaAnterior(InspecaoLaudo2 i)
        {
            var todosAntigos = this.Todos;
            var dataAntiga = this.DataInspecao;
            Carrega(i.Inspecao);

            // Servicos was set to an empty list by Novo. It is cleared and refilled from the
            // earlier report's service links.
            Servicos.Clear();
            foreach (var ss in i.InspecaoServico2s)
            {
                Servicos.Add(new Servico(ss.Servico2));
            }

            Observacao = i.Observacao;
            // Resetting Codigo to zero makes Grava insert a new row instead of updating the
            // earlier report that was read.
            Codigo = 0;
            this.Todos = todosAntigos;
            this.DataInspecao = dataAntiga;

            NumeroEndereco = i.NumeroEndereco;
            ComplementoEndereco = i.ComplementoEndereco;
            Bairro = i.Bairro;

            // The invoice and order numbers taken over by the base load are kept only when order
            // integration is on. Otherwise they are blanked.
            if (!Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                NumeroNF = "";
                NumeroOS = "";
            }
        }

        /// <summary>
        /// Builds the service object that SalvarUGC sends. It assumes Tipo, Carrocaria,
        /// CategoriaVeiculo, Combustivel, Cor, Especie, Marca, Chassi, MunicipioProprietario, UF,
        /// UFVeiculo, Vistoriador, NumeroConsultaBIN, PBT and CodigoUsuarioDigitacao are all set.
        /// </summary>
        private UGC.InspecaoVistoriaSCLV MapearUGC()
        {
            // Tolerar tipos desatualizados
            var tipo = TipoVeiculo.BuscarTodos().First(x => x.Codigo == Tipo.Codigo);

            // Se o tipo não exige o motor, passa o parâmetro para webservice (valor fixo) para evitar erro no BIN
            string motor = tipo.Grupo.ValidaMotor ? Motor : Settings.Default.TextoMotorNaoAplicavel;

            // Null or empty lock and observation are both sent as an empty string. NumeroNF is
            // normalised on this instance itself, so the empty value stays after the call.
            var lacre = string.IsNullOrEmpty(Lacre) ? string.Empty : Lacre;
            var observacao = string.IsNullOrEmpty(Observacao) ? string.Empty : Observacao;
            if (NumeroNF == null) NumeroNF = string.Empty;

            var laudo = new UGC.InspecaoVistoriaSCLV();

            // The mobile record maps itself, so its fields reach the service through its own
            // MapearUGC.
            laudo.InspecaoMovel = InspecaoMovelLaudo.MapearUGC();
            // Nullable numbers are copied only when they have a value. Otherwise the service
            // object keeps its own default.
            if (AnoFabricacao != null) laudo.AnoFabricacao = AnoFabricacao.Value;
            if (AnoModelo != null) laudo.AnoModelo = AnoModelo.Value;
            laudo.Bairro = Bairro;
            if (CapacidadeCarga != null) laudo.CapacidadeCarga = CapacidadeCarga.Value;
            if (CapacidadePassageiros != null) laudo.CapacidadePassageiros = CapacidadePassageiros.Value;
            laudo.Carrocaria = new UGC.Carrocaria() { Codigo = Carrocaria.Codigo };
            laudo.CategoriaVeiculo = new UGC.CategoriaVeiculo() { Codigo = CategoriaVeiculo.Codigo };
            laudo.CEP = CEP;
            laudo.Chassi = new UGC.NumeroChassi() { Valor = Chassi.Valor };
            laudo.Cidade = MunicipioProprietario.MapearUGC();
            if (Cilindrada != null) laudo.Cilindrada = Cilindrada.Value;
            if (CMT != null) laudo.CMT = CMT.Value;
            laudo.CNPJ = CNPJ;
            laudo.Combustivel = new UGC.Combustivel() { Codigo = Combustivel.Codigo };
            laudo.ComplementoEndereco = ComplementoEndereco;
            // Each condition is sent as just its group, item and condition codes. Descriptions and
            // flags are not sent.
            laudo.CondicoesCodigo = Condicoes.Select(condicao => new UGC.CondicaoVistoriaCodigo
            {
                CodGrupoVistoria = condicao.CodGrupo,
                CodItemVistoria = condicao.CodItem,
                CodCondicaoVistoria = condicao.Codigo
            }).ToArray();
            laudo.Conforme = Conforme;
            laudo.ConsultaBIN = new UGC.ConsultaVeiculo() { Codigo = NumeroConsultaBIN.Value };
            laudo.Cor = new UGC.Cor() { Codigo = Cor.Codigo };
            laudo.CPF = CPF;
            laudo.DataInspecao = this.DataInspecao;
            laudo.DataVencimento = DataInspecao;
            // A birth date equal to the date picker's minimum is treated as not entered and sent
            // as null.
            laudo.DataNascimento = (DataNascimento == DateTimePicker.MinimumDateTime ? (DateTime?)null : DataNascimento);
            laudo.DescricaoFotoExtra = DescricaoFotoExtra;
            laudo.DificilAcesso = DificilAcesso;
            laudo.DigitoVerificadorDENATRAN = DigitoVerificadorDENATRAN ?? 0;
            laudo.Email = Email;
            laudo.Endereco = Endereco;
            laudo.Especie = new UGC.Especie() { Codigo = Especie.Codigo };
            laudo.Fax = Fax;
            laudo.Lacre = lacre;
            laudo.Marca = new UGC.MarcaModelo() { Codigo = Marca.Codigo };
            laudo.Motor = motor;
            laudo.Municipio = Municipio;
            laudo.NumeroNF = NumeroNF;
            laudo.NumeroOS = NumeroOS;
            laudo.NumeroOSIntegracao = NumeroOSIntegracao;
            laudo.NumeroEndereco = NumeroEndereco;
            laudo.NumeroLaudoDENATRAN = NumeroLaudoDENATRAN ?? 0;
            laudo.Observacao = observacao;
            laudo.UsuarioDigitacao = new UGC.UsuarioPortal() { Codigo = CodigoUsuarioDigitacao.Value };
            // Reverses the constructor's shift: local 1 becomes service 0, and the same holds for
            // OrigemMotor.
            laudo.OrigemChassi = (UGC.OrigemChassi)(OrigemChassi - 1);
            laudo.OrigemMotor = (UGC.OrigemMotor)(OrigemMotor - 1);
            laudo.PBT = PBT.Value;
            laudo.Plaqueta = Plaqueta;
            if (Potencia != null) laudo.Potencia = Potencia.Value;
            laudo.Proprietario = Proprietario;
            laudo.NomeCondutor = NomeCondutor;
            laudo.ExigeCVC = ExigeCVC;
            laudo.QuantidadeEixos = QuantidadeEixos;
            laudo.Quilometragem = Quilometragem ?? 0;
            laudo.Recall = Recall;
            laudo.Renavam = new UGC.NumeroRENAVAM() { Valor = Renavam };
            laudo.RG = RG;
            laudo.Servicos = Servicos.Select(x => new UGC.ServicoDetranBahia()
            {
                Codigo = x.Codigo
            }).ToArray();
            // Reverses the constructor's plus 2, so local 2 goes back to service 0.
            laudo.Situacao = (UGC.SituacaoLaudo)(Situacao - 2);
            laudo.Telefone = Telefone;
            laudo.Tipo = new UGC.TipoVeiculo() { Codigo = Tipo.Codigo };
            laudo.UF = new UGC.UF() { Sigla = UF.Sigla };
            laudo.SiglaUFVeiculo = UFVeiculo.Sigla;
            laudo.Usado = Usado;
            // The service identifies the inspector by NumeroDENATRAN, not by the local user code.
            laudo.Vistoriador = new UGC.Usuario() { Codigo = Vistoriador.NumeroDENATRAN.Value };
            // The plate is sent only when it is non-empty as text. A vehicle identified by chassis
            // sends no plate.
            if (!string.IsNullOrEmpty(Placa))
                laudo.Placa = new UGC.NumeroPlaca() { Valor = Placa };
            if (ApontamentoVistoria != null) laudo.ApontamentoVistoria = new UGC.ApontamentoVistoriaSCLV() { Codigo = ApontamentoVistoria.Codigo };

            return laudo;
        }

        /// <summary>
        /// Sets defaults for a report that has no stored row. The dates come from the mobile record
        /// and the clock, and the location comes from the organ's own municipality.
        /// </summary>
        private void Novo()
        {
            Conforme = true;
            DataInspecao = InspecaoMovelLaudo.DataHoraAquisicaoLocal;
            DataEmissao = DateTime.Now;
            // Due date is thirty days after creation. For example, a report created on the 1st at
            // 09:00 falls due on the 31st at 09:00 of a thirty-day month.
            DataVencimento = DateTime.Now.AddDays(30);
            DataNascimento = DateTime.Now;

            UF = Orgao.Instancia.Municipio.UF;
            Municipio = Orgao.Instancia.Municipio.Nome;

            // First requires the organ's municipality to exist in the municipality list. The
            // DENATRAN municipality starts with the same value.
            MunicipioProprietario = Negocio.Municipio.BuscarTodos().First(x => x.Codigo == Orgao.Instancia.Municipio.Codigo);
            MunicipioDENATRAN = Negocio.Municipio.BuscarTodos().First(x => x.Codigo == Orgao.Instancia.Municipio.Codigo);

            // Only one identifier is filled: the plate when the mobile record was identified by
            // plate, otherwise its chassis.
            if (InspecaoMovelLaudo.IdentificadoPorPlaca)
            {
                Placa = InspecaoMovelLaudo.PlacaLogica;
            }
            else
            {
                Chassi = InspecaoMovelLaudo.Chassi;
            }

            OrigemMotor = OrigemMotor.Original;
            OrigemChassi = OrigemChassi.Original;

            Todos = new List<InspecaoTeste>();
            DescricaoFotoExtra = Settings.Default.DescricaoFotoExtraPadrao;
            // Matches CorrigePlaca and CorrigeChassi: identification by plate means used, by
            // chassis means not used.
            Usado = InspecaoMovelLaudo.IdentificadoPorPlaca;
            Servicos = new List<Servico>();
        }

        #region Inserir/Atualizar
        /// <summary>
        /// Copies this report onto the row graph for insert or update. The base Persiste writes the
        /// shared fields first, then the client code, movement and report fields go onto
        /// i.InspecaoLaudo2.
        /// </summary>
        private void Persiste(Cliente cliente, Persistencia.Inspecao i)
        {
            Persiste(i);

            i.CodCliente = cliente.Codigo;

            i.InspecaoLaudo2.CodMovimentoLaudo = InspecaoMovelLaudo.CodigoMovimento;

            i.InspecaoLaudo2.Inspecao.CodInspecaoMovel = InspecaoMovelLaudo.Codigo;

            i.InspecaoLaudo2.DataEmissao = DataEmissao;
            i.InspecaoLaudo2.DataVencimento = DataVencimento;

            if (Vistoriador != null) i.InspecaoLaudo2.NumeroVistoriador = Vistoriador.NumeroDENATRAN;
            i.InspecaoLaudo2.NumeroLaudo = NumeroLaudo;
            i.InspecaoLaudo2.DigitoVerificador = DigitoVerificador;
            // Enums are stored as their local int values, the same values Carrega casts back.
            i.InspecaoLaudo2.CodSituacaoLaudo = (int)Situacao;
            i.InspecaoLaudo2.RG = RG;

            i.InspecaoLaudo2.CodMunicipio = MunicipioProprietario.Codigo;
            i.InspecaoLaudo2.NumeroEndereco = NumeroEndereco;
            i.InspecaoLaudo2.ComplementoEndereco = ComplementoEndereco;
            i.InspecaoLaudo2.Bairro = Bairro;
            i.InspecaoLaudo2.Observacao = Observacao;


            i.InspecaoLaudo2.Placa = Placa;
            i.InspecaoLaudo2.Renavam = Renavam;
            i.InspecaoLaudo2.Lacre = Lacre;
            i.InspecaoLaudo2.Chassi = Chassi;

            i.InspecaoLaudo2.CodOrigemChassi = (int)OrigemChassi;
            i.InspecaoLaudo2.Motor = Motor;
            i.InspecaoLaudo2.CodOrigemMotor = (int)OrigemMotor;
            i.InspecaoLaudo2.DificilAcesso = DificilAcesso;
            i.InspecaoLaudo2.Plaqueta = Plaqueta;
            // A null related record is stored as a null code. Carrega then leaves that property
            // null.
            i.InspecaoLaudo2.CodMarcaModelo = Marca == null ? null : (int?)Marca.Codigo;
            i.InspecaoLaudo2.CodTipoVeiculo = Tipo == null ? null : (int?)Tipo.Codigo;
            i.InspecaoLaudo2.CodEspecie = Especie == null ? null : (int?)Especie.Codigo;
            i.InspecaoLaudo2.CodCor = Cor == null ? null : (int?)Cor.Codigo;
            i.InspecaoLaudo2.CodCombustivel = Combustivel == null ? null : (int?)Combustivel.Codigo;
            i.InspecaoLaudo2.CodCarrocaria = Carrocaria == null ? null : (int?)Carrocaria.Codigo;
            i.InspecaoLaudo2.CodCategoriaVeiculo = CategoriaVeiculo == null ? null : (int?)CategoriaVeiculo.Codigo;
            i.InspecaoLaudo2.SiglaUF = UFVeiculo == null ? null : UFVeiculo.Sigla;
            i.InspecaoLaudo2.AnoFabricacao = AnoFabricacao;
            i.InspecaoLaudo2.AnoModelo = AnoModelo;
            i.InspecaoLaudo2.Potencia = Potencia;
            i.InspecaoLaudo2.Cilindrada = Cilindrada;
            i.InspecaoLaudo2.CapacidadeCarga = CapacidadeCarga;
            i.InspecaoLaudo2.CapacidadePassageiros = CapacidadePassageiros;
            i.InspecaoLaudo2.CMT = CMT;
            i.InspecaoLaudo2.PBT = PBT;
            i.InspecaoLaudo2.NumeroConsultaBIN = NumeroConsultaBIN;
            i.InspecaoLaudo2.DescricaoFotoExtra = DescricaoFotoExtra;
            i.InspecaoLaudo2.Quilometragem = Quilometragem;
            i.InspecaoLaudo2.Recall = Recall;
            i.InspecaoLaudo2.ExigeCVC = ExigeCVC;
            i.InspecaoLaudo2.Usado = Usado;
            i.InspecaoLaudo2.QuantidadeEixos = QuantidadeEixos;

            // Salvando identificação do NumeroLaudo e DigitoVerificador do DETRAN
            i.InspecaoLaudo2.NumeroLaudoDENATRAN = NumeroLaudoDENATRAN;
            i.InspecaoLaudo2.DigitoVerificadorDENATRAN = DigitoVerificadorDENATRAN;

            // Only written when present, so a null never clears a DENATRAN situation already
            // stored on the row.
            if (SituacaoLaudoDENATRAN.HasValue)
                i.InspecaoLaudo2.CodSituacaoLaudoDENATRAN = (int)SituacaoLaudoDENATRAN;
            i.InspecaoLaudo2.ProprietarioDENATRAN = ProprietarioDENATRAN;
            i.InspecaoLaudo2.CPFDENATRAN = CPFDENATRAN;
            i.InspecaoLaudo2.CNPJDENATRAN = CNPJDENATRAN;
            i.InspecaoLaudo2.CEPDENATRAN = CEPDENATRAN;
            if (MunicipioDENATRAN != null)
                i.InspecaoLaudo2.CodMunicipioDENATRAN = MunicipioDENATRAN.Codigo;
            i.InspecaoLaudo2.EnderecoDENATRAN = EnderecoDENATRAN;
            i.InspecaoLaudo2.TelefoneDENATRAN = TelefoneDENATRAN;

            if (ApontamentoVistoria != null) i.InspecaoLaudo2.CodApontamentoVistoriaLaudoSCLV = ApontamentoVistoria.Codigo;

            // Adds one condition row per entry. On update, Grava has already queued the old rows
            // for deletion, so the new set replaces them.
            foreach (var c in Condicoes)
            {
                var condSCLV = new Persistencia.InspecaoLaudoCondicaoVistoria();
                condSCLV.CodCondicaoVistoria = c.Codigo;
                condSCLV.CodGrupoVistoria = c.CodGrupo;
                condSCLV.CodItemVistoria = c.CodItem;
                i.InspecaoLaudoCondicaoVistoria.Add(condSCLV);
            }

            foreach (var s in this.Servicos)
            {
                i.InspecaoLaudo2.InspecaoServico2s.Add(new Persistencia.InspecaoServico2()
                {
                    CodServico = s.Codigo
                });
            }
        }

        /// <summary>
        /// Appends a description to the observation on a new line. For example, 995 existing
        /// characters plus the two-character Windows line break plus 10 new ones gives 1007, which
        /// throws and leaves Observacao unchanged.
        /// </summary>
        public void AcrescentaObservacao(Observacao observacao)
        {
            string acomulado = string.IsNullOrEmpty(Observacao) ? observacao.Descricao : Observacao + Environment.NewLine + observacao.Descricao;
            if (acomulado.Length > 1000)
            {
                throw new Uteis.exception.NegocioException("Observação com mais de 1000 caracteres");
            }
            Observacao = acomulado;
        }

        /// <summary>
        /// A null client passes. Otherwise the owner name is limited to 45 characters and the
        /// address to 81, checked before anything is copied.
        /// </summary>
        private void ValidaCliente(Cliente cliente)
        {
            if (cliente != null)
            {
                if (cliente.Proprietario.Length > 45)
                    throw new Uteis.exception.NegocioException("Proprietário com mais de 45 caracteres");
                if (cliente.Endereco.Length > 81)
                    throw new Uteis.exception.NegocioException("Endereço com mais de 81 caracteres");
            }
        }

        /// <summary>
        /// Copies the client only when its UF and municipality name resolve to a known
        /// municipality. When they do not, MunicipioProprietario becomes null and no other field is
        /// copied.
        /// </summary>
        public override void CopiarCliente(Cliente cliente)
        {
            ValidaCliente(cliente);
            MunicipioProprietario = Negocio.Municipio.BuscarMunicipio(cliente.UF.Sigla, cliente.Municipio);
            if (MunicipioProprietario != null)
            {
                base.CopiarCliente(cliente);
            }
        }

        /// <summary>
        /// A null address passes. Otherwise the street is limited to 40 characters and the district
        /// to 30.
        /// </summary>
        private static void ValidaCEP(Logradouro logradouro)
        {
            if (logradouro != null)
            {
                if (logradouro.Nome.Length > 40)
                {
                    throw new Uteis.exception.NegocioException("Logradouro com mais de 40 caracteres");
                }
                if (logradouro.Bairro.Length > 30)
                {
                    throw new Uteis.exception.NegocioException("Bairro com mais de 30 caracteres");
                }
            }
        }

        /// <summary>
        /// Fills address fields from a postal-code lookup. Each field is overwritten only when the
        /// lookup has a non-empty value, and the street only when manterEndereco is false. Street,
        /// CEP and district pass through AlfanumericoSemAcento.Substituir.
        /// </summary>
        public override void CopiarCEP(Logradouro logradouro, bool manterEndereco)
        {
            ValidaCEP(logradouro);
            if (!manterEndereco && !string.IsNullOrEmpty(logradouro.Nome)) Endereco = AlfanumericoSemAcento.Substituir(logradouro.Nome);
            if (!string.IsNullOrEmpty(logradouro.Cep)) CEP = AlfanumericoSemAcento.Substituir(logradouro.Cep);
            if (!string.IsNullOrEmpty(logradouro.Bairro)) Bairro = AlfanumericoSemAcento.Substituir(logradouro.Bairro);
            if (!string.IsNullOrEmpty(logradouro.Municipio)) Municipio = logradouro.Municipio;

            // UF and MunicipioProprietario change only when the municipality is found. The UF
            // match ignores case by upper-casing both sides.
            var municipio = Negocio.Municipio.BuscarMunicipio(logradouro.Uf, logradouro.Municipio);
            if (municipio != null)
            {
                UF = UF.BuscarTodos().First(u => u.Sigla.ToUpper() == logradouro.Uf.ToUpper());
                MunicipioProprietario = municipio;
            }
        }

        /// <summary>
        /// Clears every vehicle field that CopiarBIN fills, plus Renavam, so nothing from the old
        /// identification survives a correction.
        /// </summary>
        private void CorrigirIdentificacao()
        {
            Renavam = null;
            Marca = null;
            Tipo = null;
            Especie = null;
            Cor = null;
            Combustivel = null;
            Carrocaria = null;
            CategoriaVeiculo = null;
            AnoFabricacao = null;
            AnoModelo = null;
            Potencia = null;
            Cilindrada = null;
            CapacidadePassageiros = null;
            CapacidadeCarga = null;
            CMT = null;
            PBT = null;
            NumeroConsultaBIN = null;
            QuantidadeEixos = null;
            UFVeiculo = null;

            // With order integration on, the order number is also blanked after an identification
            // change.
            if (Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                NumeroOS = "";
            }
        }

        /// <summary>
        /// Switches identification to the given plate, marks the vehicle as used and clears the BIN
        /// data. Codigo zero means this report has never been stored, and that decides which
        /// correction the mobile record receives.
        /// </summary>
        public void CorrigePlaca(NumeroPlaca placa)
        {
            Placa = placa;
            Chassi = null;
            Usado = true;
            CorrigirIdentificacao();
            if (Codigo == 0)
            {
                InspecaoMovelLaudo.CorrigePlaca(placa, true);
            }
            else
            {
                InspecaoMovelLaudo.CorrigePlacaSemPersistir(placa);
            }
        }

        /// <summary>
        /// The chassis counterpart of CorrigePlaca: it clears the plate, marks the vehicle as not
        /// used and uses the same stored-or-not branch.
        /// </summary>
        public void CorrigeChassi(NumeroChassi chassi)
        {
            Placa = null;
            Chassi = chassi;
            Usado = false;
            CorrigirIdentificacao();
            if (Codigo == 0)
            {
                InspecaoMovelLaudo.CorrigeChassi(chassi);
            }
            else
            {
                InspecaoMovelLaudo.CorrigeChassiSemPersistir(chassi);
            }
        }

        /// <summary>
        /// Realiza a gravação do laudo no banco de dados.
        /// </summary>
        protected void Grava()
        {
            // UF and Municipio are derived from the owner municipality before the client is
            // written, so the client record gets them. A null MunicipioProprietario cannot pass
            // this point.
            UF = MunicipioProprietario.UF;
            Municipio = MunicipioProprietario.Nome;

            // Inserir o novo proprietário
            var novoCliente = new Cliente();
            // The client is written before the report, and Persiste then links the report to this
            // client's Codigo.
            novoCliente.Grava(this);

            // A second client record is written only when a DENATRAN owner name was entered.
            if (!String.IsNullOrEmpty(ProprietarioDENATRAN))
            {
                // Inserir o novo destinatário
                var novoDestinatario = new Cliente();
                novoDestinatario.GravaDestinatario(this);
            }

            using (VistoriaProDataContext dbVistoriaPro = new VistoriaProDataContext())
            {
                // Update ou insert
                Persistencia.Inspecao i = dbVistoriaPro.Inspecao.FirstOrDefault(x => x.CodInspecao == Codigo);
                if (i == null)
                {
                    i = new Persistencia.Inspecao();
                    i.InspecaoLaudo2 = new InspecaoLaudo2();
                    dbVistoriaPro.Inspecao.InsertOnSubmit(i);
                    dbVistoriaPro.InspecaoLaudo2s.InsertOnSubmit(i.InspecaoLaudo2);
                }
                else
                {
                    // Deletes the test, service and condition rows of the existing inspection.
                    // Persiste then adds the current lists, so an update never duplicates them.
                    dbVistoriaPro.InspecaoTestes.DeleteAllOnSubmit(i.InspecaoTeste);
                    dbVistoriaPro.InspecaoServico2s.DeleteAllOnSubmit(i.InspecaoLaudo2.InspecaoServico2s);
                    dbVistoriaPro.InspecaoLaudoCondicaoVistorias.DeleteAllOnSubmit(i.InspecaoLaudoCondicaoVistoria);
                }

                // Mapeamento e persistência das alterações
                Persiste(novoCliente, i);
                // All inserts, deletes and updates go to the database in one submit.
                dbVistoriaPro.SubmitChanges();
                // Stores the generated code, so later calls update this same row instead of
                // inserting again.
                Codigo = i.CodInspecao;
            }
        }
        #endregion

        /// <summary>
        /// Saves without the service. It confirms the plate, saves the mobile record with the
        /// conformity result, marks the report as saved locally, fills the typist from the
        /// logged-in portal user when missing, and then calls Grava.
        /// </summary>
        public void SalvarLocalmente()
        {
            InspecaoMovelLaudo.ConfirmaPlaca();
            InspecaoMovelLaudo.SalvarLocalmente(Conforme);

            Situacao = SituacaoLaudo.SalvoLocalmente;
            if (!CodigoUsuarioDigitacao.HasValue)
                CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;

            Grava();
        }

        public byte[] SalvarUGC(bool enviarAceite)
        {
            // Ignora validação de foto, apenas em caso de contingência
            if (InspecaoMovelLaudo.NumeroPassagem == 0)
                InspecaoMovelLaudo.EnviarImagensCaptura();

            // garantir CRLV. sem sinal de lockdown, porque pode ser inspeção digitada
            if (InspecaoMovelLaudo.FotoCRLV == null) InspecaoMovelLaudo.AnexaCRLV(Parametro.FotoSemSinal);

            // The plate is confirmed before the situation is set and the report is written.
            InspecaoMovelLaudo.ConfirmaPlaca();

            // Conforming reports are marked approved and the others rejected, before Grava stores
            // the situation.
            Situacao = Conforme ? SituacaoLaudo.Aprovado : SituacaoLaudo.Reprovado;
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;

            // The report is written locally before the service call, so the local row exists even
            // when the registration throws.
            Grava();

            // Cadastrar a inspeção no UGC
            var vistoriacompleta = MapearUGC();
            // The service returns the assigned report number, its check digit and the report
            // bytes.
            var laudo = WSEnvioUGC.CadastrarLaudoSCLV(vistoriacompleta, Programa.Instancia.CodigoUsuarioPortal, enviarAceite);

            // Atualizar o inspeção com as informações do UGC
            NumeroLaudo = laudo.NumeroLaudo;
            DigitoVerificador = laudo.DigitoVerificador;

            // Gravar chegada do laudo completo
            InspecaoMovelLaudo.JaImpresso();

            // Returns the report document bytes produced by the service.
            return laudo.Laudo;
        }

        /// <summary>
        /// Finds the BIN query for this vehicle and copies it in. A plate-identified vehicle is
        /// searched by this report's Placa, otherwise by the mobile record's chassis, always with
        /// Renavam and the given UF. When nothing is found, every field stays as it was.
        /// </summary>
        public void CopiarBIN(string uf)
        {
            if (string.IsNullOrEmpty(InspecaoMovelLaudo.PlacaLogica) && string.IsNullOrEmpty(InspecaoMovelLaudo.Chassi))
            {
                throw new Uteis.exception.NegocioException("Veículo não identificado!");
            }

            // UF sempre tem que ser informado para encontrar uma consulta do BIN.
            var bin = InspecaoMovelLaudo.IdentificadoPorPlaca ?
                VeiculoBINVistoria.ObterConsultaSCLV(Placa, null, Renavam, uf) :
                VeiculoBINVistoria.ObterConsultaSCLV(null, InspecaoMovelLaudo.Chassi, Renavam, uf);

            if (bin != null)
                CopiarBIN(bin);
        }

        /// <summary>
        /// Copies the vehicle data from a BIN query. First requires each code to exist in the local
        /// lists. The query's code becomes NumeroConsultaBIN, which MapearUGC sends.
        /// </summary>
        public void CopiarBIN(VeiculoBINVistoria bin)
        {
            Marca = MarcaModelo.BuscarTodos().First(m => m.Codigo == bin.MarcaModelo.Codigo);
            Tipo = Negocio.TipoVeiculo.BuscarTodos().First(t => t.Codigo == bin.Tipo.Codigo);
            Especie = Negocio.Especie.BuscarTodos().First(e => e.Codigo == bin.Especie.Codigo);
            Cor = Negocio.Cor.BuscarTodos().First(c => c.Codigo == bin.Cor.Codigo);
            Combustivel = Negocio.Combustivel.BuscarTodos().First(c => c.Codigo == bin.Combustivel.Codigo);
            Carrocaria = Negocio.Carrocaria.BuscarTodos().First(c => c.Codigo == bin.Carrocaria.Codigo);
            CategoriaVeiculo = Negocio.CategoriaVeiculo.BuscarTodos().First(x => x.Codigo == bin.Categoria.Codigo);
            AnoFabricacao = bin.AnoFabricacao;
            AnoModelo = bin.AnoModelo;
            Potencia = bin.Potencia;
            Cilindrada = bin.Cilindrada;
            CapacidadeCarga = bin.CapacidadeCarga;
            CapacidadePassageiros = bin.CapacidadePassageiros;
            CMT = bin.CMT;
            PBT = bin.PBT;
            NumeroConsultaBIN = bin.Codigo;
            QuantidadeEixos = bin.QuantidadeEixos;
            UFVeiculo = bin.UF;
        }

        /// <summary>
        /// Unlike CopiarCEP, there is no length check or accent removal here. The municipality is
        /// matched on the upper-cased UF and on the name with both sides upper-cased, and becomes
        /// null when nothing matches.
        /// </summary>
        public void CopiarCEPDENATRAN(Logradouro logradouro, bool manterEndereco)
        {
            if (!manterEndereco) EnderecoDENATRAN = logradouro.Nome;
            CEPDENATRAN = logradouro.Cep;
            MunicipioDENATRAN = Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.UF.Sigla == logradouro.Uf.ToUpper() && x.Nome.ToUpper() == logradouro.Municipio.ToUpper());
        }

        /// <summary>
        /// Copies a client into the DENATRAN owner fields. The municipality is matched by UF and
        /// name in the same way as CopiarCEPDENATRAN.
        /// </summary>
        public void CopiarClienteDENATRAN(Cliente cliente)
        {
            ProprietarioDENATRAN = cliente.Proprietario;
            CPFDENATRAN = cliente.CPF;
            CNPJDENATRAN = cliente.CNPJ;
            EnderecoDENATRAN = cliente.Endereco;
            CEPDENATRAN = cliente.CEP;
            MunicipioDENATRAN = Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.UF.Sigla == cliente.UF.Sigla.ToUpper() && x.Nome.ToUpper() == cliente.Municipio.ToUpper());
            TelefoneDENATRAN = cliente.Telefone;
        }

        #region Métodos Estáticos
        /// <summary>
        /// Fetches an already issued report document from the service by number and check digit.
        /// </summary>
        public static byte[] ObterLaudo(int numeroLaudo, int digito)
        {
            return WSEnvioUGC.ObterLaudoSCLV(numeroLaudo, digito);
        }

        /// <summary>
        /// Copies the service header fields one to one into the local header type.
        /// </summary>
        private static LaudoCabecalho Mapear(VistoriaPro.PELSATRA.Servicos.UGC.LaudoCabecalhoSCLV e)
        {
            LaudoCabecalho laudo = new LaudoCabecalho();
            laudo.DataHoraEmissao = e.DataHoraEmissao;
            laudo.DataHoraVistoria = e.DataHoraVistoria;
            laudo.DigitoVerificador = e.DigitoVerificador;
            laudo.Numero = e.Numero;
            laudo.Placa = e.Placa;
            laudo.Chassi = e.Chassi;
            laudo.Status = e.Status;

            return laudo;
        }

        /// <summary>
        /// Lists report headers from the service for a plate or chassis within a date and time
        /// range, each mapped with Mapear.
        /// </summary>
        public static List<LaudoCabecalho> Buscar(NumeroPlaca placa, NumeroChassi chassi, DateTime dhInicial, DateTime dhFinal)
        {
            var lista = WSEnvioUGC.ListarLaudoSCLV(placa, chassi, dhInicial, dhFinal);

            return lista.Select(Mapear).ToList();
        }

        /// <summary>
        /// Cancels a report through the service. The user is built with this organ's code, and the
        /// reason is shifted down by one, so local reason 1 becomes service 0.
        /// </summary>
        public static void Desativar(int numeroLaudo, int digitoVerificador, int codigoUsuario, bool cancelarDETRAN, MotivoCancelamento motivo, string observacao)
        {
            var usuario = new UGC.Usuario
            {
                Codigo = codigoUsuario,
                Orgao = new UGC.Orgao
                {
                    Codigo = Orgao.Instancia.Codigo
                }
            };

            WSEnvioUGC.CancelarLaudoSCLV(usuario, numeroLaudo, digitoVerificador, cancelarDETRAN, Programa.Instancia.CodigoUsuarioPortal, (UGC.MotivoCancelamentoInspecao)(motivo - 1), observacao);
        }

        /// <summary>
        /// Loads a full report from the service for editing. It finds the matching mobile record by
        /// passage number and prepares it (organ type, OCR plate, DuplicarSCLV) before the
        /// constructor reads it. It throws when no movement is found.
        /// </summary>
        public static InspecaoLaudoSCLV ObterLaudoCompletoEditar(int numeroLaudo)
        {
            var laudoUGC = WSEnvioUGC.ObterLaudoCompletoSCLV(numeroLaudo);

            var movimentoLaudo = InspecaoMovelLaudo.BuscarInspecaoMovelLaudoPorNumeroPassagem(laudoUGC.InspecaoMovel.Codigo);

            if (movimentoLaudo == null)
            {
                throw new Uteis.exception.NegocioException("Movimento não encontrado na base de dados!");
            }

            movimentoLaudo.TipoOrgao = Orgao.Instancia.Tipo;
            if (laudoUGC.Placa != null)
                movimentoLaudo.PlacaOCR = laudoUGC.Placa.Valor;
            movimentoLaudo.DuplicarSCLV();


            var laudo = new InspecaoLaudoSCLV(laudoUGC, movimentoLaudo);

            return laudo;
        }

        /// <summary>
        /// Retorna um saldo para o serviço de Laudo SCLV,
        /// nulo caso empresa não seja cadastrada em modelo pré-pago.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            // The balance is requested for the report service code configured in the application
            // settings.
            return SaldoEmpresa.ObterSaldoPrePago(Settings.Default.CodigoServicoLaudoSCLV);
        }
        #endregion
    }
}
