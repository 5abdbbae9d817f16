/*
 * Models a vehicle inspection report on top of the shared Inspecao data, and moves it between the
 * local database, the vehicle lookup (BIN) and the remote WSEnvioUGC service. The constructor
 * either reloads the stored report tied to a mobile capture or starts a new one with defaults. A
 * new report then copies data from a recent non-conforming report for the same plate. Grava saves
 * the client and then the inspection rows in one DataContext submit, which sets Codigo. SalvarUGC
 * saves first, sends the report through ConverteUGC, then writes the returned number and digit
 * back to the same row with GravaNumeroLaudo. Static members only wrap service calls for fetching,
 * listing, cancelling and balance queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Uteis.exception;
using System.Transactions;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed class InspecaoLaudo : PELSATRA.Negocio.Inspecao
    {
        /// <summary>
        /// Mobile capture this report belongs to. It supplies the lookup keys in the constructor,
        /// the inspection date and plate in Novo, the codes written by Persiste, and the plate and
        /// image calls made when saving.
        /// </summary>
        public InspecaoMovelLaudo InspecaoMovelLaudo { get; set; }

        /// <summary>
        /// Novo sets this to the current time; SalvarUGC replaces it with the emission time the
        /// service returns.
        /// </summary>
        public DateTime? DataEmissao { get; set; }
        /// <summary>
        /// Novo sets this to 30 days after DataInspecao; it is stored and sent unchanged.
        /// </summary>
        public DateTime DataVencimento { get; set; }
        /// <summary>
        /// Matched and stored through NumeroDENATRAN; ConverteUGC reads NumeroDENATRAN.Value, so
        /// sending needs an inspector with that number set.
        /// </summary>
        public Usuario Vistoriador { get; set; }
        /// <summary>
        /// Null until SalvarUGC copies the number from the service reply; GravaNumeroLaudo then
        /// stores it together with DigitoVerificador.
        /// </summary>
        public int? NumeroLaudo { get; set; }
        public int? DigitoVerificador { get; set; }
        /// <summary>
        /// Stored as its integer value. ConverteUGC sends the integer minus 2, so a local value of
        /// 4 reaches the service as 2.
        /// </summary>
        public Enums.SituacaoLaudo Situacao { get; set; }

        /// <summary>
        /// Grava derives UF and Municipio from this, so it must be non-null before any save.
        /// CopiarCliente and CopiarCEP reassign it.
        /// </summary>
        public Municipio Origem { get; set; }
        public Municipio Destino { get; set; }
        
        /// <summary>
        /// Declared with new, so it hides the base member: code holding this object as Inspecao
        /// reads the base value, not this one.
        /// </summary>
        public new String Observacao { get; set; }
        /// <summary>
        /// Key used by CopiarInspecaoAnterior to find an earlier report; CorrigePlaca replaces it
        /// and clears the vehicle data bound to the old plate.
        /// </summary>
        public NumeroPlaca Placa { get; set; }
        public UGC.Comum.Negocio.Dominio.NumeroRENAVAM Renavam { get; set; }
        
        public String Lacre { get; set; }
        public UGC.Comum.Negocio.Dominio.NumeroChassi Chassi { get; set; }
        /// <summary>
        /// Stored as its integer value; ConverteUGC sends the integer minus 1 to the service enum.
        /// </summary>
        public Enums.OrigemChassi OrigemChassi { get; set; }
        public String Motor { get; set; }
        public Enums.OrigemMotor OrigemMotor { get; set; }

        public String NumeroEixo { get; set; }
        public String NumeroCambio { get; set; }
        public String NumeroCarroceria { get; set; }
        public Boolean DificilAcesso { get; set; }
        public Boolean Plaqueta { get; set; }

        public MarcaModelo Marca { get; set; }
        public TipoVeiculo Tipo { get; set; }
        public Especie Especie { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public Carrocaria Carrocaria { get; set; }
        public CategoriaVeiculo CategoriaVeiculo { get; set; }
        public Int32? AnoFabricacao { get; set; }
        public Int32? AnoModelo { get; set; }
        public Int32? Potencia { get; set; }
        public Int32? Cilindrada { get; set; }
        public Int32? CapacidadePassageiros { get; set; }
        public Decimal? CapacidadeCarga { get; set; }
        public Decimal? CMT { get; set; }
        public Decimal? PBT { get; set; }
        /// <summary>
        /// Set by CopiarBIN and cleared by CorrigePlaca. ConverteUGC reads .Value, so a report
        /// cannot be sent until a BIN result has been copied.
        /// </summary>
        public Int32? NumeroConsultaBIN { get; set; }
        
        /// <summary>
        /// Novo fills this from the DescricaoFotoExtraPadrao setting.
        /// </summary>
        public String DescricaoFotoExtra { get; set; }
        
        /// <summary>
        /// Sent as 0 when null, while Persiste stores the null as is.
        /// </summary>
        public Int32? Quilometragem { get; set; }
        public Boolean Recall { get; set; }

        #region Propriedades auxiliares Origem Motor/Chassi
            /// <summary>
            /// Each flag reads as "OrigemMotor equals this value". Assigning true selects the value
            /// and assigning false changes nothing, so a set of flags bound together acts as one
            /// choice.
            /// </summary>
            public Boolean MotorOriginal { get { return OrigemMotor == Enums.OrigemMotor.Original; } set { if (value) OrigemMotor = Enums.OrigemMotor.Original; } }
            public Boolean MotorRemarcado { get { return OrigemMotor == Enums.OrigemMotor.Remarcado; } set { if (value) OrigemMotor = Enums.OrigemMotor.Remarcado; } }
            public Boolean MotorSubstituido { get { return OrigemMotor == Enums.OrigemMotor.Substituido; } set { if (value) OrigemMotor = Enums.OrigemMotor.Substituido; } }
            public Boolean MotorVestigioAdulteracao { get { return OrigemMotor == Enums.OrigemMotor.VestigioAdulteracao; } set { if (value) OrigemMotor = Enums.OrigemMotor.VestigioAdulteracao; } }

            /// <summary>
            /// Same pattern as the motor flags, applied to OrigemChassi; only three of its values
            /// have a flag here.
            /// </summary>
            public Boolean ChassiOriginal { get { return OrigemChassi == Enums.OrigemChassi.Original; } set { if (value) OrigemChassi = Enums.OrigemChassi.Original; } }
            public Boolean ChassiRemarcado { get { return OrigemChassi == Enums.OrigemChassi.Remarcado; } set { if (value) OrigemChassi = Enums.OrigemChassi.Remarcado; } }
            public Boolean ChassiVestigioAdulteracao { get { return OrigemChassi == Enums.OrigemChassi.VestigioAdulteracao; } set { if (value) OrigemChassi = Enums.OrigemChassi.VestigioAdulteracao; } }
        #endregion

        /// <summary>
        /// Checklist conditions. Carrega rebuilds the list, Persiste adds one row per item, and
        /// ConverteUGC sends each as a group, item and condition code triple.
        /// </summary>
        public List<CondicaoVistoria> Condicoes { get; set; }

        public InspecaoLaudo(InspecaoMovelLaudo inspecaoMovel)
        {
            this.InspecaoMovelLaudo = inspecaoMovel;
            using (PELSATRA.Negocio.Persistencia.VistoriaProDataContext db = new PELSATRA.Negocio.Persistencia.VistoriaProDataContext())
            {
                Persistencia.InspecaoLaudo i = null;

                    // A capture with a movement code is matched by that code; otherwise the match
                    // goes through the parent inspection's mobile capture code. FirstOrDefault
                    // takes the first row when more than one match.
                    if (inspecaoMovel.CodigoMovimento.HasValue)
                        i = db.InspecaoLaudos.FirstOrDefault(x => x.CodMovimentoLaudo == inspecaoMovel.CodigoMovimento);
                    else
                        i = db.InspecaoLaudos.FirstOrDefault(x => x.Inspecao.CodInspecaoMovel == inspecaoMovel.Codigo);
                    
                if (i != null)
                    Carrega(i);
                else
                {
                    Novo();
                    CopiarInspecaoAnterior();
                }
            }
        }

        /// <summary>
        /// Builds the report from an InspecaoLaudoSCLV by copying its fields. Origem comes from
        /// MunicipioDENATRAN and Destino from MunicipioProprietario. NumeroLaudo, DigitoVerificador
        /// and NumeroConsultaBIN are not copied and stay null.
        /// </summary>
        public InspecaoLaudo(InspecaoLaudoSCLV e)
        {
            this.InspecaoMovelLaudo = e.InspecaoMovelLaudo;
            
            this.DataEmissao = e.DataEmissao;
            this.DataVencimento = e.DataVencimento;
            this.Vistoriador = e.Vistoriador;
            this.Situacao = e.Situacao;

            this.Origem = e.MunicipioDENATRAN;
            this.Destino = e.MunicipioProprietario;

            this.Observacao = e.Observacao;
            this.Placa = e.Placa;
            this.Renavam = e.Renavam;
            this.Lacre = e.Lacre;
            this.Chassi = e.Chassi;
            this.OrigemChassi = e.OrigemChassi;
            this.Motor = e.Motor;
            this.OrigemMotor = e.OrigemMotor;
            this.DificilAcesso = e.DificilAcesso;
            this.Plaqueta = e.Plaqueta;
            this.Marca = e.Marca;
            this.Tipo = e.Tipo;
            this.Especie = e.Especie;
            this.Cor = e.Cor;
            this.Combustivel = e.Combustivel;
            this.Carrocaria = e.Carrocaria;
            this.CategoriaVeiculo = e.CategoriaVeiculo;
            this.AnoFabricacao = e.AnoFabricacao;
            this.AnoModelo = e.AnoModelo;
            this.Potencia = e.Potencia;
            this.Cilindrada = e.Cilindrada;
            this.CapacidadePassageiros = e.CapacidadePassageiros;
            this.CapacidadeCarga = e.CapacidadeCarga;
            this.CMT = e.CMT;
            this.PBT = e.PBT;
            this.DescricaoFotoExtra = e.DescricaoFotoExtra;
            this.Quilometragem = e.Quilometragem;
            this.Recall = e.Recall;
            this.Todos = e.Todos;
            this.Condicoes = e.Condicoes;
            
            this.NumeroNF = e.NumeroNF;
            this.NumeroOS = e.NumeroOS;
            this.DataInspecao = e.DataInspecao;
            this.Proprietario = e.ProprietarioDENATRAN;
            this.CPF = e.CPFDENATRAN;
            this.CNPJ = e.CNPJDENATRAN;
            this.Endereco = e.EnderecoDENATRAN;
            // Municipio and UF are read from MunicipioDENATRAN, so a null value there throws a
            // NullReferenceException here.
            this.Municipio = e.MunicipioDENATRAN.Nome;
            this.UF = e.MunicipioDENATRAN.UF;
            this.CEP = e.CEPDENATRAN;
            this.Telefone = e.TelefoneDENATRAN;
            this.Conforme = e.Conforme;
        }

        /// <summary>
        /// Fills the object from a stored row. The base Carrega first loads the shared Inspecao
        /// data from the parent row. Inspector and municipalities use FirstOrDefault and become
        /// null when missing. The coded vehicle references use First and throw when a stored code
        /// is absent from the catalog.
        /// </summary>
        private void Carrega(Persistencia.InspecaoLaudo i)
        {
            this.Carrega(i.Inspecao);

            // With no stored capture code, the capture passed to the constructor is kept, because
            // it was assigned before Carrega ran.
            if (i.Inspecao.CodInspecaoMovel.HasValue)
                this.InspecaoMovelLaudo = new InspecaoMovelLaudo(i.Inspecao.CodInspecaoMovel.Value);

            this.DataEmissao = i.DataEmissao;
            this.DataVencimento = i.DataVencimento;
            this.Vistoriador = Usuario.BuscarTodos().FirstOrDefault(u => u.NumeroDENATRAN == i.NumeroVistoriador);
            this.NumeroLaudo = i.NumeroLaudo;
            this.DigitoVerificador = i.DigitoVerificador;

            // Stored integers are cast straight back to the enums without range checks.
            this.Situacao = (Enums.SituacaoLaudo)i.CodSituacaoLaudo;
            this.Origem = PELSATRA.Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodMunicipio);
            this.Destino = PELSATRA.Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodMunicipioDestino);

            this.Observacao = i.Observacao;
            this.Placa = i.Placa;
            this.Renavam = i.Renavam;
            this.Lacre = i.Lacre;
            this.Chassi = i.Chassi;
            this.OrigemChassi = (Enums.OrigemChassi)i.CodOrigemChassi;
            this.Motor = i.Motor;
            this.OrigemMotor = (Enums.OrigemMotor)i.CodOrigemMotor;
            this.NumeroCambio = i.NumeroCambio;
            this.NumeroCarroceria = i.NumeroCarroceria;
            this.NumeroEixo = i.NumeroEixo;
            this.DificilAcesso = i.DificilAcesso;
            this.Plaqueta = i.Plaqueta;

            // Each reference is resolved only when its code is present, so a null column leaves
            // the property null rather than failing the lookup.
            if (i.CodMarcaModelo != null) this.Marca = MarcaModelo.BuscarTodos().First(m => m.Codigo == i.CodMarcaModelo.Value);
            if (i.CodTipoVeiculo != null) this.Tipo = TipoVeiculo.BuscarTodos().First(t => t.Codigo == i.CodTipoVeiculo.Value);
            if (i.CodEspecie != null) this.Especie = Especie.BuscarTodos().First(c => c.Codigo == i.CodEspecie.Value);
            if (i.CodCor != null) this.Cor = Cor.BuscarTodos().First(c => c.Codigo == i.CodCor.Value);
            if (i.CodCombustivel != null) this.Combustivel = Combustivel.BuscarTodos().First(c => c.Codigo == i.CodCombustivel.Value);
            if (i.CodCarrocaria != null) this.Carrocaria = Carrocaria.BuscarTodos().First(c => c.Codigo == i.CodCarrocaria.Value);
            if (i.CodCategoriaVeiculo != null) this.CategoriaVeiculo = CategoriaVeiculo.BuscarTodos().First(c => i.CodCategoriaVeiculo != null && c.Codigo == i.CodCategoriaVeiculo.Value);

            this.AnoFabricacao = i.AnoFabricacao;
            this.AnoModelo = i.AnoModelo;
            this.Potencia = i.Potencia;
            this.Cilindrada = i.Cilindrada;
            this.CapacidadePassageiros = i.CapacidadePassageiros;
            this.CapacidadeCarga = i.CapacidadeCarga;
            this.CMT = i.CMT;
            this.PBT = i.PBT;
            this.NumeroConsultaBIN = i.NumeroConsultaBIN;
            this.DescricaoFotoExtra = i.DescricaoFotoExtra;
            this.Quilometragem = i.Quilometragem;
            this.Recall = i.Recall;

            // A new list is built on every load, so items never pile up from an earlier call.
            this.Condicoes = new List<CondicaoVistoria>();
            foreach (Negocio.Persistencia.InspecaoLaudoCondicaoVistoria condicao in i.Inspecao.InspecaoLaudoCondicaoVistoria)
            {
                this.Condicoes.Add(new CondicaoVistoria(condicao));
            }
        }

        private void CarregaAnterior(Persistencia.InspecaoLaudo i)
        {
            var todos = this.Todos;
            var data = this.DataInspecao;

            this.Carrega(i.Inspecao);

            this.Observacao = i.Observacao;

            // Resetting Codigo makes the copy count as unsaved. Grava looks the row up by Codigo
            // and CorrigePlaca checks Codigo == 0, so the earlier report's row is not reused.
            this.Codigo = 0;
            this.Todos = todos;
            this.DataInspecao = data;

            // The copied NF and OS numbers are kept only when OS integration at emission is
            // enabled; otherwise they are blanked.
            if (!Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                NumeroNF = "";
                NumeroOS = "";
            }
        }

        /// <summary>
        /// Maps the report to the service DTO. Tipo, Carrocaria, CategoriaVeiculo, Cor,
        /// Combustivel, Especie, Marca, Chassi, Origem, Destino, UF, Vistoriador,
        /// CodigoUsuarioDigitacao, NumeroConsultaBIN, PBT and Potencia are dereferenced or read
        /// with .Value. Any of them null throws before the call.
        /// </summary>
        private Servicos.UGC.InspecaoVistoria ConverteUGC()
        {
            // The type is reloaded from the catalog to reach its Grupo. When the group's
            // ValidaMotor is false, the configured not-applicable text is sent instead of Motor.
            TipoVeiculo tipo = TipoVeiculo.BuscarTodos().First(x => x.Codigo == this.Tipo.Codigo);
            string motor = tipo.Grupo.ValidaMotor ? this.Motor : Properties.Settings.Default.TextoMotorNaoAplicavel;
            string lacre = String.IsNullOrEmpty(this.Lacre) ? String.Empty : this.Lacre;
            string observacao = String.IsNullOrEmpty(this.Observacao) ? String.Empty : this.Observacao;
            // Unlike lacre and observacao, this blanks NumeroNF on the object itself, so it
            // persists after the call.
            if (this.NumeroNF == null) this.NumeroNF = string.Empty;
            // Enum offsets: OrigemChassi and OrigemMotor are sent minus 1, Situacao minus 2, and
            // MotivoCancelamento in Desativar minus 1. For example, OrigemMotor 1 becomes service
            // value 0.
            var inspecao = new Servicos.UGC.InspecaoVistoria
            {
                Carrocaria = new Servicos.UGC.Carrocaria { Codigo = this.Carrocaria.Codigo },
                CategoriaVeiculo = new Servicos.UGC.CategoriaVeiculo { Codigo = this.CategoriaVeiculo.Codigo },
                CEP = this.CEP,
                Chassi = new Servicos.UGC.NumeroChassi { Valor = Chassi.Valor },
                CidadeDestino = new Servicos.UGC.Cidade { Codigo = Destino.Codigo },
                CidadeOrigem = new Servicos.UGC.Cidade { Codigo = Origem.Codigo },
                CNPJ = this.CNPJ,
                Combustivel = new Servicos.UGC.Combustivel { Codigo = this.Combustivel.Codigo },
                CondicoesCodigo = Condicoes.Select(condicao => new Servicos.UGC.CondicaoVistoriaCodigo { CodGrupoVistoria = condicao.CodGrupo, CodItemVistoria = condicao.CodItem, CodCondicaoVistoria = condicao.Codigo }).ToArray(),
                Conforme = this.Conforme,
                ConsultaBIN = new Servicos.UGC.ConsultaVeiculo { Codigo = NumeroConsultaBIN.Value },
                Cor = new Servicos.UGC.Cor { Codigo = this.Cor.Codigo },
                CPF = this.CPF,
                DataInspecao = this.DataInspecao,
                DataVencimento = DataVencimento,
                DescricaoFotoExtra = DescricaoFotoExtra,
                DificilAcesso = DificilAcesso,
                Email = Email,
                Endereco = this.Endereco,
                Especie = new Servicos.UGC.Especie { Codigo = this.Especie.Codigo },
                Fax = this.Fax,
                Lacre = lacre,
                Marca = new Servicos.UGC.MarcaModelo { Codigo = this.Marca.Codigo },
                Motor = motor,

                InspecaoMovel = this.InspecaoMovelLaudo.MapearUGC(),

                Municipio = this.Municipio,
                NumeroNF = this.NumeroNF,
                NumeroOS = this.NumeroOS,
                NumeroOSIntegracao = this.NumeroOSIntegracao,
                Observacao = observacao,
                UsuarioDigitacao = new Servicos.UGC.UsuarioPortal { Codigo = this.CodigoUsuarioDigitacao.Value },
                OrigemChassi = (Servicos.UGC.OrigemChassi)((int)this.OrigemChassi - 1),
                OrigemMotor = (Servicos.UGC.OrigemMotor)((int)this.OrigemMotor - 1),
                PBT = PBT.Value,
                Placa = new Servicos.UGC.NumeroPlaca { Valor = (String)Placa },
                Plaqueta = Plaqueta,
                Potencia = Potencia.Value,
                Proprietario = this.Proprietario,
                NomeCondutor = this.NomeCondutor,
                Quilometragem = Quilometragem ?? 0,
                Recall = Recall,
                Renavam = new Servicos.UGC.NumeroRENAVAM { Valor = (String)Renavam },
                Situacao = (Servicos.UGC.SituacaoLaudo)((int)Situacao - 2),
                Telefone = Telefone,
                Tipo = new Servicos.UGC.TipoVeiculo { Codigo = Tipo.Codigo },
                UF = new Servicos.UGC.UF { Sigla = this.UF.Sigla },
                Vistoriador = new Servicos.UGC.Usuario { Codigo = this.Vistoriador.NumeroDENATRAN.Value },
                NumeroCambio = NumeroCambio,
                NumeroCarroceria = NumeroCarroceria,
                NumeroEixo = NumeroEixo
            };

            // Optional numbers are assigned only when present; otherwise the DTO keeps its own
            // defaults. The capture code is sent only when positive.
            if (AnoFabricacao.HasValue) inspecao.AnoFabricacao = AnoFabricacao.Value;
            if (AnoModelo.HasValue) inspecao.AnoModelo = AnoModelo.Value;
            if (CapacidadeCarga.HasValue) inspecao.CapacidadeCarga = CapacidadeCarga.Value;
            if (CapacidadePassageiros.HasValue) inspecao.CapacidadePassageiros = CapacidadePassageiros.Value;
            if (Cilindrada.HasValue) inspecao.Cilindrada = Cilindrada.Value;
            if (CMT.HasValue) inspecao.CMT = CMT.Value;
            if (this.InspecaoMovelLaudo.Codigo > 0) inspecao.CodInspecaoMovel = this.InspecaoMovelLaudo.Codigo;
            
            return inspecao;
        }

        /// <summary>
        /// Defaults for a new report: conforming, dated from the capture's acquisition time, and
        /// valid for 30 days. Origem and Destino are both the organization's own municipality, and
        /// First throws if that code is not in the catalog. Motor and chassis start as Original.
        /// </summary>
        private void Novo()
        {
            this.Conforme = true;
            // Must be set before DataVencimento, which is derived from it, and before
            // CopiarInspecaoAnterior, which searches back 30 days from it.
            this.DataInspecao = this.InspecaoMovelLaudo.DataHoraAquisicaoLocal;
            this.DataEmissao = DateTime.Now;
            DataVencimento = DataInspecao.AddDays(30);
            this.UF = PELSATRA.Negocio.Orgao.Instancia.Municipio.UF;
            this.Municipio = PELSATRA.Negocio.Orgao.Instancia.Municipio.Nome;
            this.Origem = PELSATRA.Negocio.Municipio.BuscarTodos().First(x => x.Codigo == PELSATRA.Negocio.Orgao.Instancia.Municipio.Codigo);
            this.Destino = PELSATRA.Negocio.Municipio.BuscarTodos().First(x => x.Codigo == PELSATRA.Negocio.Orgao.Instancia.Municipio.Codigo);
            this.Placa = this.InspecaoMovelLaudo.PlacaLogica;
            this.OrigemMotor = Enums.OrigemMotor.Original;
            this.OrigemChassi = Enums.OrigemChassi.Original;
            this.Todos = new List<InspecaoTeste>();
            this.DescricaoFotoExtra = PELSATRA.Negocio.Properties.Settings.Default.DescricaoFotoExtraPadrao;
        }

        /// <summary>
        /// Copies the object onto the row graph. The base Persiste(i) runs first, then the client
        /// key, then every laudo column. A null Vistoriador leaves the stored inspector number
        /// untouched. Origem and Destino must be non-null.
        /// </summary>
        private void Persiste(Cliente cliente, Persistencia.Inspecao i)
        {
            Persiste(i);
            i.CodCliente = cliente.Codigo;
            // Links the row to the capture by both movement code and capture code; the constructor
            // can later find it by either one.
            i.InspecaoLaudo.CodMovimentoLaudo = this.InspecaoMovelLaudo.CodigoMovimento;
            i.InspecaoLaudo.Inspecao.CodInspecaoMovel = this.InspecaoMovelLaudo.Codigo;
            i.InspecaoLaudo.DataEmissao = this.DataEmissao;
            i.InspecaoLaudo.DataVencimento = this.DataVencimento;
            if (this.Vistoriador != null)
                i.InspecaoLaudo.NumeroVistoriador = this.Vistoriador.NumeroDENATRAN;
            i.InspecaoLaudo.NumeroLaudo = NumeroLaudo;
            i.InspecaoLaudo.DigitoVerificador = DigitoVerificador;

            i.InspecaoLaudo.CodSituacaoLaudo = (int)this.Situacao;
            i.InspecaoLaudo.CodMunicipio = this.Origem.Codigo;
            i.InspecaoLaudo.CodMunicipioDestino = this.Destino.Codigo;
            i.InspecaoLaudo.Observacao = this.Observacao;
            i.InspecaoLaudo.Placa = this.Placa;
            i.InspecaoLaudo.Renavam = this.Renavam;
            i.InspecaoLaudo.Lacre = this.Lacre;
            i.InspecaoLaudo.Chassi = this.Chassi;
            i.InspecaoLaudo.CodOrigemChassi = (Int32)this.OrigemChassi;
            i.InspecaoLaudo.Motor = Motor;
            i.InspecaoLaudo.CodOrigemMotor = (Int32)this.OrigemMotor;
            i.InspecaoLaudo.NumeroCambio = NumeroCambio;
            i.InspecaoLaudo.NumeroCarroceria = NumeroCarroceria;
            i.InspecaoLaudo.NumeroEixo = NumeroEixo;
            i.InspecaoLaudo.DificilAcesso = DificilAcesso;
            i.InspecaoLaudo.Plaqueta = Plaqueta;

            // Null references store null codes, so CorrigePlaca's cleared fields are saved as
            // empty.
            if (Marca == null) i.InspecaoLaudo.CodMarcaModelo = null; else i.InspecaoLaudo.CodMarcaModelo = Marca.Codigo;
            if (Tipo == null) i.InspecaoLaudo.CodTipoVeiculo = null; else i.InspecaoLaudo.CodTipoVeiculo = Tipo.Codigo;
            if (Especie == null) i.InspecaoLaudo.CodEspecie = null; else i.InspecaoLaudo.CodEspecie = Especie.Codigo;
            if (Cor == null) i.InspecaoLaudo.CodCor = null; else i.InspecaoLaudo.CodCor = Cor.Codigo;
            if (Combustivel == null) i.InspecaoLaudo.CodCombustivel = null; else i.InspecaoLaudo.CodCombustivel = Combustivel.Codigo;
            if (Carrocaria == null) i.InspecaoLaudo.CodCarrocaria = null; else i.InspecaoLaudo.CodCarrocaria = Carrocaria.Codigo;
            if (CategoriaVeiculo == null) i.InspecaoLaudo.CodCategoriaVeiculo = null; else i.InspecaoLaudo.CodCategoriaVeiculo = CategoriaVeiculo.Codigo;
            i.InspecaoLaudo.AnoFabricacao = AnoFabricacao;
            i.InspecaoLaudo.AnoModelo = AnoModelo;
            i.InspecaoLaudo.Potencia = Potencia;
            i.InspecaoLaudo.Cilindrada = Cilindrada;
            i.InspecaoLaudo.CapacidadeCarga = CapacidadeCarga;
            i.InspecaoLaudo.CapacidadePassageiros = CapacidadePassageiros;
            i.InspecaoLaudo.CMT = CMT;
            i.InspecaoLaudo.PBT = PBT;
            i.InspecaoLaudo.NumeroConsultaBIN = NumeroConsultaBIN;
            i.InspecaoLaudo.DescricaoFotoExtra = DescricaoFotoExtra;
            i.InspecaoLaudo.Quilometragem = Quilometragem;
            i.InspecaoLaudo.Recall = Recall;

            // Only appends. Grava queues deletion of the old condition rows on update, so the
            // saved set matches Condicoes instead of adding to the old one.
            foreach (CondicaoVistoria condicao in Condicoes)
            {
                Negocio.Persistencia.InspecaoLaudoCondicaoVistoria c = new Negocio.Persistencia.InspecaoLaudoCondicaoVistoria();
                c.CodCondicaoVistoria = condicao.Codigo;
                c.CodGrupoVistoria = condicao.CodGrupo;
                c.CodItemVistoria = condicao.CodItem;
                i.InspecaoLaudoCondicaoVistoria.Add(c);
            }
        }

        /// <summary>
        /// Appends on a new line, keeping the total within 1000 characters. With 995 characters
        /// stored, a two-character Environment.NewLine and a 10-character text, the total is 1007.
        /// The call throws NegocioException and leaves Observacao unchanged.
        /// </summary>
        public void AcrescentaObservacao(Observacao observacao)
        {
            string obsNova = String.IsNullOrEmpty(this.Observacao) ? observacao.Descricao : this.Observacao + Environment.NewLine + observacao.Descricao;
            if (obsNova.Length > 1000)
            {
                throw new Uteis.exception.NegocioException("Observação com mais de 1000 caracteres");
            }
            else
            {
                this.Observacao = obsNova;
            }
        }

        /// <summary>
        /// Finds the most recent (highest CodInspecao) non-conforming report for the same plate
        /// dated within the 30 days before DataInspecao, and copies it through CarregaAnterior.
        /// CarregouAnterior is reset first, so it reports only the result of this call.
        /// </summary>
        public void CopiarInspecaoAnterior()
        {
            CarregouAnterior = false;
            using (PELSATRA.Negocio.Persistencia.VistoriaProDataContext db = new PELSATRA.Negocio.Persistencia.VistoriaProDataContext())
            {
                var anterior = db.InspecaoLaudos.Where(i =>
                                i.Placa == this.Placa &&
                                i.Inspecao.Conforme == false &&
                                i.Inspecao.DataInspecao > this.DataInspecao.AddDays(-30.0))
                                .OrderByDescending(i => i.CodInspecao)
                                .FirstOrDefault();

                if (anterior != null)
                {
                    this.CarregaAnterior(anterior);
                    CarregouAnterior = true;
                }
            }
        }
                
        /// <summary>
        /// Origem takes the lookup result even when it is null. The base client copy runs only when
        /// the client's municipality exists in the catalog.
        /// </summary>
        public override void CopiarCliente(Cliente cliente)
        {
            this.Origem = PELSATRA.Negocio.Municipio.BuscarMunicipio(cliente.UF.Sigla, cliente.Municipio);
            if (Origem != null)
                base.CopiarCliente(cliente);
        }

        /// <summary>
        /// The base copy runs first, then the municipality is matched on the current UF and a
        /// case-insensitive name; with no match, Origem stays as it was.
        /// </summary>
        public override void CopiarCEP(Logradouro logradouro, Boolean manterEndereco)
        {
            base.CopiarCEP(logradouro, manterEndereco);
            Municipio m = PELSATRA.Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.UF.Sigla == this.UF.Sigla && x.Nome.ToUpper() == logradouro.Municipio.ToUpper());
            if (m != null)
            {
                this.Origem = m;
            }
        }

        /// <summary>
        /// Changing the plate invalidates everything fetched for the old one. Renavam, catalog
        /// references and BIN numbers are cleared, and NumeroConsultaBIN becomes null, so
        /// ConverteUGC fails until CopiarBIN runs again. An unsaved report (Codigo 0) corrects the
        /// capture with persistence; a saved one corrects it without.
        /// </summary>
        public void CorrigePlaca(NumeroPlaca placa)
        {
            this.Placa = placa;
            this.Renavam = null;
            this.Marca = null;
            this.Tipo = null;
            this.Especie = null;
            this.Cor = null;
            this.Combustivel = null;
            this.Carrocaria = null;
            this.CategoriaVeiculo = null;
            this.AnoFabricacao = null;
            this.AnoModelo = null;
            this.Potencia = null;
            this.Cilindrada = null;
            this.CapacidadePassageiros = null;
            this.CapacidadeCarga = null;
            this.CMT = null;
            this.PBT = null;
            this.NumeroConsultaBIN = null;
            
            if (this.Codigo == 0)
            {
                this.InspecaoMovelLaudo.CorrigePlaca(placa, true);
            }
            else
            {
                this.InspecaoMovelLaudo.CorrigePlacaSemPersistir(placa);
            }

            // With OS integration enabled, the OS number is blanked along with the plate change.
            if (Negocio.Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                NumeroOS = "";
            }
        }

        /// <summary>
        /// UF and Municipio are derived from Origem, then the client is saved so Persiste can store
        /// its code. In one DataContext, a missing row becomes a new parent and laudo pair queued
        /// for insert. An existing row has its tests and conditions queued for deletion before
        /// Persiste writes the current values. Everything goes out in one SubmitChanges.
        /// </summary>
        protected void Grava()
        {
            this.UF = Origem.UF;
            this.Municipio = Origem.Nome;

            Cliente c = new Cliente();
            c.Grava((PELSATRA.Negocio.Inspecao)this);

            using (PELSATRA.Negocio.Persistencia.VistoriaProDataContext db = new PELSATRA.Negocio.Persistencia.VistoriaProDataContext())
            {
                var i = db.Inspecao.FirstOrDefault(x => x.CodInspecao == this.Codigo);
                if (i == null)
                {
                    i = new PELSATRA.Negocio.Persistencia.Inspecao();
                    i.InspecaoLaudo = new PELSATRA.Negocio.Persistencia.InspecaoLaudo();

                    db.Inspecao.InsertOnSubmit(i);
                    db.InspecaoLaudos.InsertOnSubmit(i.InspecaoLaudo);
                }
                else
                {
                    db.InspecaoTestes.DeleteAllOnSubmit(i.InspecaoTeste);
                    db.InspecaoLaudoCondicaoVistorias.DeleteAllOnSubmit(i.InspecaoLaudoCondicaoVistoria);
                }

                Persiste(c, i);
                db.SubmitChanges();

                // Read after SubmitChanges so a newly inserted row's key is available.
                // GravaNumeroLaudo and CorrigePlaca depend on it.
                this.Codigo = i.CodInspecao;
            }
        }

        /// <summary>
        /// Confirms the plate and saves the capture locally before writing the report. The report
        /// is marked SalvoLocalmente and the typing user defaults to the portal user.
        /// </summary>
        public void SalvarLocalmente()
        {
            InspecaoMovelLaudo.ConfirmaPlaca();
            this.InspecaoMovelLaudo.SalvarLocalmente(Conforme);
            this.Situacao = Negocio.Enums.SituacaoLaudo.SalvoLocalmente;

            if (!this.CodigoUsuarioDigitacao.HasValue)
                this.CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;

            this.Grava();
        }

        /// <summary>
        /// Order matters. Capture images are sent when the pass number is 0, and the plate is
        /// confirmed. The status is set from Conforme and the report is saved before the service
        /// call. If the call throws, the saved row keeps Aprovada or Reprovada with no report
        /// number. Afterwards the returned number, digit and emission time are written back, and
        /// the report bytes are returned.
        /// </summary>
        public Byte[] SalvarUGC(Negocio.AnaliseProcede analise)
        {
            if (this.InspecaoMovelLaudo.NumeroPassagem == 0) this.InspecaoMovelLaudo.EnviarImagensCaptura();
            this.InspecaoMovelLaudo.ConfirmaPlaca();
            this.Situacao = (Conforme ? Enums.SituacaoLaudo.Aprovada : Enums.SituacaoLaudo.Reprovada);

            // ConverteUGC reads CodigoUsuarioDigitacao.Value, so it is filled here before the
            // send.
            if (!this.CodigoUsuarioDigitacao.HasValue)
                this.CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;

            this.Grava();
                        
            Servicos.UGC.LaudoRetornoDENATRAN retorno = this.EnviaDENATRAN(analise);
            // A returned Status equal to "IA" overrides the approval status with Bloqueado before
            // it is stored.
            if (retorno.Status == "IA") this.Situacao = PELSATRA.Negocio.Enums.SituacaoLaudo.Bloqueado;

            this.NumeroLaudo = retorno.NumeroLaudo;
            this.DigitoVerificador = retorno.DigitoVerificador;
            this.DataEmissao = retorno.DataHoraEmissao;

            this.GravaNumeroLaudo();

            return retorno.Laudo;
        }

        /// <summary>
        /// Updates only number, digit, status and emission date on the row with this Codigo;
        /// nothing happens when no row matches.
        /// </summary>
        private void GravaNumeroLaudo()
        {
            using (PELSATRA.Negocio.Persistencia.VistoriaProDataContext db = new PELSATRA.Negocio.Persistencia.VistoriaProDataContext())
            {
                var i = db.InspecaoLaudos.FirstOrDefault(x => x.CodInspecao == this.Codigo);
                if (i != null)
                {
                    i.NumeroLaudo = NumeroLaudo;
                    i.DigitoVerificador = DigitoVerificador;
                    i.CodSituacaoLaudo = (Int32)Situacao;
                    i.DataEmissao = DataEmissao;
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Looks up the vehicle by plate and Renavam, and copies the result only when the lookup
        /// returns one.
        /// </summary>
        public void CopiarBIN()
        {
            VeiculoBINVistoria v = VeiculoBINVistoria.ObterConsultaBIN(this.Placa, this.Renavam);
            if (v != null) this.CopiarBIN(v);
        }

        #region Metodos Auxiliares BIN

        /// <summary>
        /// Resolves each BIN code through the local catalog with First, which throws for a code the
        /// catalog lacks. An exception leaves the references assigned before it in place. Setting
        /// NumeroConsultaBIN here is what later lets ConverteUGC send the report.
        /// </summary>
        public void CopiarBIN(VeiculoBINVistoria bin)
        {
            this.Marca = MarcaModelo.BuscarTodos().First(m => m.Codigo == bin.MarcaModelo.Codigo);
            this.Tipo = TipoVeiculo.BuscarTodos().First(t => t.Codigo == bin.Tipo.Codigo);
            this.Especie = Especie.BuscarTodos().First(e => e.Codigo == bin.Especie.Codigo);
            this.Cor = Cor.BuscarTodos().First(c => c.Codigo == bin.Cor.Codigo);
            this.Combustivel = Combustivel.BuscarTodos().First(c => c.Codigo == bin.Combustivel.Codigo);
            this.Carrocaria = Carrocaria.BuscarTodos().First(c => c.Codigo == bin.Carrocaria.Codigo);
            this.CategoriaVeiculo = CategoriaVeiculo.BuscarTodos().First(x => x.Codigo == bin.Categoria.Codigo);

            this.AnoFabricacao = bin.AnoFabricacao;
            this.AnoModelo = bin.AnoModelo;
            this.Potencia = bin.Potencia;
            this.Cilindrada = bin.Cilindrada;
            this.CapacidadeCarga = bin.CapacidadeCarga;
            this.CapacidadePassageiros = bin.CapacidadePassageiros;
            this.CMT = bin.CMT;
            this.PBT = bin.PBT;
            this.NumeroConsultaBIN = bin.Codigo;

            this.NumeroCambio = bin.NumeroCambio;
            this.NumeroCarroceria = bin.NumeroCarroceria;
            this.NumeroEixo = bin.NumeroEixo;
        }
        
        #endregion

        #region Envio Laudo Denatran
        /// <summary>
        /// Converts the report and registers it with the service under the portal user. The
        /// analysis's CodigoLaudo is passed when an analysis is given, null otherwise.
        /// </summary>
        public Servicos.UGC.LaudoRetornoDENATRAN EnviaDENATRAN(Negocio.AnaliseProcede analise)
        {
            return Servicos.WSEnvioUGC.CadastrarLaudo(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal, analise == null ? default(int?) : analise.CodigoLaudo);
        }

        /// <summary>
        /// Returns the report document bytes the service holds for this number and check digit.
        /// </summary>
        public static Byte[] ObterLaudo(Int32 numeroLaudo, Int32 digitoVerificador)
        {
            return Servicos.WSEnvioUGC.ObterLaudo(numeroLaudo, digitoVerificador);
        }

        public static Byte[] ObterAnexoLaudo(Int32 numeroLaudo, Int32 digitoVerificador)
        {
            return Servicos.WSEnvioUGC.ObterAnexoLaudo(numeroLaudo, digitoVerificador);
        }

        /// <summary>
        /// Formats the plate's latest report as text. The number is padded to 9 digits and the
        /// digit to 2, so 12345 and 7 give "000012345-07". The service status code is turned into a
        /// description through two lookups; with no report, a fixed message is returned.
        /// </summary>
        public static String ObterUltimoLaudo(NumeroPlaca placa)
        {
            Servicos.UGC.LaudoCabecalhoDENATRAN ultimo = Servicos.WSEnvioUGC.ObterUltimoLaudo(placa);
            if (ultimo == null)
                return "Nenhum laudo emitido na ECV!";

            LaudoCabecalho l = new LaudoCabecalho
            {
                DataHoraEmissao = ultimo.DataHoraEmissao,
                DataHoraVistoria = ultimo.DataHoraVistoria,
                DigitoVerificador = ultimo.DigitoVerificador,
                Numero = ultimo.Numero,
                Placa = ultimo.Placa,
                Status = ultimo.Status
            };

            string situacao = Enums.Enums.SituacoesLaudo()[Enums.Enums.SiglasUGCSituacaoLaudo()[l.Status]];

            return String.Format("{0}-{1} emitido em {2} ({3})", l.Numero.ToString().PadLeft(9, '0'), l.DigitoVerificador.ToString().PadLeft(2, '0'), l.DataHoraEmissao.ToShortDateString(), situacao);
        }

        /// <summary>
        /// Copies the service's report headers in the date range into local LaudoCabecalho objects.
        /// </summary>
        public static List<LaudoCabecalho> Buscar(NumeroPlaca placa, DateTime dhInicial, DateTime dhFinal)
        {
            var lista = Servicos.WSEnvioUGC.ListarLaudo(placa, dhInicial, dhFinal);
            return lista.Select(x => new LaudoCabecalho { DataHoraEmissao = x.DataHoraEmissao, DataHoraVistoria = x.DataHoraVistoria, DigitoVerificador = x.DigitoVerificador, Numero = x.Numero, Placa = x.Placa, Status = x.Status }).ToList();
        }

        /// <summary>
        /// Cancels a report identified only by number and check digit; the user carries the
        /// organization's code. The motive is sent as its integer minus 1.
        /// </summary>
        public static void Desativar(Int32 numeroLaudo, Int32 digitoVerificador, Int32 codigoUsuario, Enums.MotivoCancelamento motivo, String observacao)
        {
            Servicos.UGC.InspecaoVistoria cancelada = new Servicos.UGC.InspecaoVistoria { NumeroLaudo = numeroLaudo, DigitoVerificador = digitoVerificador };
            Servicos.UGC.Usuario usuario = new Servicos.UGC.Usuario { Codigo = codigoUsuario, Orgao = new Servicos.UGC.Orgao { Codigo = PELSATRA.Negocio.Orgao.Instancia.Codigo } };
            Servicos.WSEnvioUGC.CancelarLaudo(usuario, cancelada, Programa.Instancia.CodigoUsuarioPortal, (Servicos.UGC.MotivoCancelamentoInspecao)((int)motivo - 1), observacao);
        }

        /// <summary>
        /// Balance query for the service code configured in CodigoServicoLaudoSISCSV.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            return SaldoEmpresa.ObterSaldoPrePago(Properties.Settings.Default.CodigoServicoLaudoSISCSV);
        }
        #endregion
    }
}
