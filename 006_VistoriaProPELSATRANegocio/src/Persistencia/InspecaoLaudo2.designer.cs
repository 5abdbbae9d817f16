#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoLaudo2")]
	public class InspecaoLaudo2 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodInspecao;

		private System.Nullable<int> _CodMovimentoLaudo;

		private System.Nullable<System.DateTime> _DataEmissao;

		private System.DateTime _DataVencimento;

		private System.Nullable<int> _NumeroLaudo;

		private System.Nullable<int> _DigitoVerificador;

		private System.Nullable<int> _NumeroVistoriador;

		private int _CodSituacaoLaudo;

		private string _Observacao;

		private string _Placa;

		private string _Chassi;

		private string _Motor;

		private string _Renavam;

		private string _Lacre;

		private int _CodOrigemMotor;

		private int _CodOrigemChassi;

		private System.Nullable<int> _CodMarcaModelo;

		private System.Nullable<int> _CodTipoVeiculo;

		private System.Nullable<int> _CodEspecie;

		private System.Nullable<int> _CodCor;

		private System.Nullable<int> _CodCombustivel;

		private System.Nullable<int> _CodCategoriaVeiculo;

		private System.Nullable<int> _CodCarrocaria;

		private System.Nullable<int> _AnoFabricacao;

		private System.Nullable<int> _AnoModelo;

		private System.Nullable<int> _Potencia;

		private System.Nullable<int> _Cilindrada;

		private System.Nullable<decimal> _CapacidadeCarga;

		private System.Nullable<int> _CapacidadePassageiros;

		private System.Nullable<decimal> _CMT;

		private System.Nullable<decimal> _PBT;

		private System.Nullable<int> _NumeroConsultaBIN;

		private string _DescricaoFotoExtra;

		private System.Nullable<int> _Quilometragem;

		private bool _DificilAcesso;

		private bool _Plaqueta;

		private bool _Recall;

		private string _RG;

		private int _CodMunicipio;

		private string _NumeroEndereco;

		private string _ComplementoEndereco;

		private string _Bairro;

		private System.Nullable<bool> _Usado;

		private string _SiglaUF;

		private System.Nullable<int> _QuantidadeEixos;

		private System.Nullable<int> _NumeroLaudoDENATRAN;

		private System.Nullable<int> _DigitoVerificadorDENATRAN;

		private string _ProprietarioDENATRAN;

		private string _CPFDENATRAN;

		private string _CNPJDENATRAN;

		private string _CEPDENATRAN;

		private string _EnderecoDENATRAN;

		private string _TelefoneDENATRAN;

		private System.Nullable<int> _CodMunicipioDENATRAN;

		private System.Nullable<int> _CodSituacaoLaudoDENATRAN;

		private bool _ExigeCVC;

		private System.Nullable<int> _CodApontamentoVistoriaLaudoSCLV;

		private EntitySet<InspecaoServico2> _InspecaoServico2s;

		private EntityRef<Carrocaria> _Carrocaria;

		private EntityRef<CategoriaVeiculo> _CategoriaVeiculo;

		private EntityRef<Combustivel> _Combustivel;

		private EntityRef<Cor> _Cor;

		private EntityRef<Especie> _Especie;

		private EntityRef<MarcaModelo> _MarcaModelo;

		private EntityRef<Municipio> _Municipio;

		private EntityRef<Municipio> _Municipio1;

		private EntityRef<UF> _UF;

		private EntityRef<TipoVeiculo> _TipoVeiculo;

		private EntityRef<Inspecao> _Inspecao;

		private EntityRef<ApontamentoVistoriaLaudoSCLV> _ApontamentoVistoriaLaudoSCLV;

		public InspecaoLaudo2()
		{
			this._InspecaoServico2s = new EntitySet<InspecaoServico2>(new Action<InspecaoServico2>(this.attach_InspecaoServico2s), new Action<InspecaoServico2>(this.detach_InspecaoServico2s));
			this._Carrocaria = default(EntityRef<Carrocaria>);
			this._CategoriaVeiculo = default(EntityRef<CategoriaVeiculo>);
			this._Combustivel = default(EntityRef<Combustivel>);
			this._Cor = default(EntityRef<Cor>);
			this._Especie = default(EntityRef<Especie>);
			this._MarcaModelo = default(EntityRef<MarcaModelo>);
			this._Municipio = default(EntityRef<Municipio>);
			this._Municipio1 = default(EntityRef<Municipio>);
			this._UF = default(EntityRef<UF>);
			this._TipoVeiculo = default(EntityRef<TipoVeiculo>);
			this._Inspecao = default(EntityRef<Inspecao>);
			this._ApontamentoVistoriaLaudoSCLV = default(EntityRef<ApontamentoVistoriaLaudoSCLV>);
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecao", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodInspecao
		{
			get
			{
				return this._CodInspecao;
			}
			set
			{
				if ((this._CodInspecao != value))
				{
					if (this._Inspecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimentoLaudo", DbType="Int")]
		public System.Nullable<int> CodMovimentoLaudo
		{
			get
			{
				return this._CodMovimentoLaudo;
			}
			set
			{
				if ((this._CodMovimentoLaudo != value))
				{
					this.SendPropertyChanging();
					this._CodMovimentoLaudo = value;
					this.SendPropertyChanged("CodMovimentoLaudo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEmissao", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataEmissao
		{
			get
			{
				return this._DataEmissao;
			}
			set
			{
				if ((this._DataEmissao != value))
				{
					this.SendPropertyChanging();
					this._DataEmissao = value;
					this.SendPropertyChanged("DataEmissao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataVencimento", DbType="DateTime NOT NULL")]
		public System.DateTime DataVencimento
		{
			get
			{
				return this._DataVencimento;
			}
			set
			{
				if ((this._DataVencimento != value))
				{
					this.SendPropertyChanging();
					this._DataVencimento = value;
					this.SendPropertyChanged("DataVencimento");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroLaudo", DbType="Int")]
		public System.Nullable<int> NumeroLaudo
		{
			get
			{
				return this._NumeroLaudo;
			}
			set
			{
				if ((this._NumeroLaudo != value))
				{
					this.SendPropertyChanging();
					this._NumeroLaudo = value;
					this.SendPropertyChanged("NumeroLaudo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DigitoVerificador", DbType="Int")]
		public System.Nullable<int> DigitoVerificador
		{
			get
			{
				return this._DigitoVerificador;
			}
			set
			{
				if ((this._DigitoVerificador != value))
				{
					this.SendPropertyChanging();
					this._DigitoVerificador = value;
					this.SendPropertyChanged("DigitoVerificador");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroVistoriador", DbType="Int")]
		public System.Nullable<int> NumeroVistoriador
		{
			get
			{
				return this._NumeroVistoriador;
			}
			set
			{
				if ((this._NumeroVistoriador != value))
				{
					this.SendPropertyChanging();
					this._NumeroVistoriador = value;
					this.SendPropertyChanged("NumeroVistoriador");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoLaudo", DbType="Int NOT NULL")]
		public int CodSituacaoLaudo
		{
			get
			{
				return this._CodSituacaoLaudo;
			}
			set
			{
				if ((this._CodSituacaoLaudo != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoLaudo = value;
					this.SendPropertyChanged("CodSituacaoLaudo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Observacao", DbType="VarChar(MAX)")]
		public string Observacao
		{
			get
			{
				return this._Observacao;
			}
			set
			{
				if ((this._Observacao != value))
				{
					this.SendPropertyChanging();
					this._Observacao = value;
					this.SendPropertyChanged("Observacao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Placa", DbType="VarChar(7)")]
		public string Placa
		{
			get
			{
				return this._Placa;
			}
			set
			{
				if ((this._Placa != value))
				{
					this.SendPropertyChanging();
					this._Placa = value;
					this.SendPropertyChanged("Placa");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Chassi", DbType="VarChar(21) NOT NULL", CanBeNull=false)]
		public string Chassi
		{
			get
			{
				return this._Chassi;
			}
			set
			{
				if ((this._Chassi != value))
				{
					this.SendPropertyChanging();
					this._Chassi = value;
					this.SendPropertyChanged("Chassi");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Motor", DbType="VarChar(21)")]
		public string Motor
		{
			get
			{
				return this._Motor;
			}
			set
			{
				if ((this._Motor != value))
				{
					this.SendPropertyChanging();
					this._Motor = value;
					this.SendPropertyChanged("Motor");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Renavam", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
		public string Renavam
		{
			get
			{
				return this._Renavam;
			}
			set
			{
				if ((this._Renavam != value))
				{
					this.SendPropertyChanging();
					this._Renavam = value;
					this.SendPropertyChanged("Renavam");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lacre", DbType="VarChar(20)")]
		public string Lacre
		{
			get
			{
				return this._Lacre;
			}
			set
			{
				if ((this._Lacre != value))
				{
					this.SendPropertyChanging();
					this._Lacre = value;
					this.SendPropertyChanged("Lacre");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodOrigemMotor", DbType="Int NOT NULL")]
		public int CodOrigemMotor
		{
			get
			{
				return this._CodOrigemMotor;
			}
			set
			{
				if ((this._CodOrigemMotor != value))
				{
					this.SendPropertyChanging();
					this._CodOrigemMotor = value;
					this.SendPropertyChanged("CodOrigemMotor");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodOrigemChassi", DbType="Int NOT NULL")]
		public int CodOrigemChassi
		{
			get
			{
				return this._CodOrigemChassi;
			}
			set
			{
				if ((this._CodOrigemChassi != value))
				{
					this.SendPropertyChanging();
					this._CodOrigemChassi = value;
					this.SendPropertyChanged("CodOrigemChassi");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMarcaModelo", DbType="Int")]
		public System.Nullable<int> CodMarcaModelo
		{
			get
			{
				return this._CodMarcaModelo;
			}
			set
			{
				if ((this._CodMarcaModelo != value))
				{
					if (this._MarcaModelo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMarcaModelo = value;
					this.SendPropertyChanged("CodMarcaModelo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoVeiculo", DbType="Int")]
		public System.Nullable<int> CodTipoVeiculo
		{
			get
			{
				return this._CodTipoVeiculo;
			}
			set
			{
				if ((this._CodTipoVeiculo != value))
				{
					if (this._TipoVeiculo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodTipoVeiculo = value;
					this.SendPropertyChanged("CodTipoVeiculo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEspecie", DbType="Int")]
		public System.Nullable<int> CodEspecie
		{
			get
			{
				return this._CodEspecie;
			}
			set
			{
				if ((this._CodEspecie != value))
				{
					if (this._Especie.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodEspecie = value;
					this.SendPropertyChanged("CodEspecie");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCor", DbType="Int")]
		public System.Nullable<int> CodCor
		{
			get
			{
				return this._CodCor;
			}
			set
			{
				if ((this._CodCor != value))
				{
					if (this._Cor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCor = value;
					this.SendPropertyChanged("CodCor");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCombustivel", DbType="Int")]
		public System.Nullable<int> CodCombustivel
		{
			get
			{
				return this._CodCombustivel;
			}
			set
			{
				if ((this._CodCombustivel != value))
				{
					if (this._Combustivel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCombustivel = value;
					this.SendPropertyChanged("CodCombustivel");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCategoriaVeiculo", DbType="Int")]
		public System.Nullable<int> CodCategoriaVeiculo
		{
			get
			{
				return this._CodCategoriaVeiculo;
			}
			set
			{
				if ((this._CodCategoriaVeiculo != value))
				{
					if (this._CategoriaVeiculo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCategoriaVeiculo = value;
					this.SendPropertyChanged("CodCategoriaVeiculo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCarrocaria", DbType="Int")]
		public System.Nullable<int> CodCarrocaria
		{
			get
			{
				return this._CodCarrocaria;
			}
			set
			{
				if ((this._CodCarrocaria != value))
				{
					if (this._Carrocaria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCarrocaria = value;
					this.SendPropertyChanged("CodCarrocaria");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnoFabricacao", DbType="Int")]
		public System.Nullable<int> AnoFabricacao
		{
			get
			{
				return this._AnoFabricacao;
			}
			set
			{
				if ((this._AnoFabricacao != value))
				{
					this.SendPropertyChanging();
					this._AnoFabricacao = value;
					this.SendPropertyChanged("AnoFabricacao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnoModelo", DbType="Int")]
		public System.Nullable<int> AnoModelo
		{
			get
			{
				return this._AnoModelo;
			}
			set
			{
				if ((this._AnoModelo != value))
				{
					this.SendPropertyChanging();
					this._AnoModelo = value;
					this.SendPropertyChanged("AnoModelo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Potencia", DbType="Int")]
		public System.Nullable<int> Potencia
		{
			get
			{
				return this._Potencia;
			}
			set
			{
				if ((this._Potencia != value))
				{
					this.SendPropertyChanging();
					this._Potencia = value;
					this.SendPropertyChanged("Potencia");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cilindrada", DbType="Int")]
		public System.Nullable<int> Cilindrada
		{
			get
			{
				return this._Cilindrada;
			}
			set
			{
				if ((this._Cilindrada != value))
				{
					this.SendPropertyChanging();
					this._Cilindrada = value;
					this.SendPropertyChanged("Cilindrada");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CapacidadeCarga", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> CapacidadeCarga
		{
			get
			{
				return this._CapacidadeCarga;
			}
			set
			{
				if ((this._CapacidadeCarga != value))
				{
					this.SendPropertyChanging();
					this._CapacidadeCarga = value;
					this.SendPropertyChanged("CapacidadeCarga");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CapacidadePassageiros", DbType="Int")]
		public System.Nullable<int> CapacidadePassageiros
		{
			get
			{
				return this._CapacidadePassageiros;
			}
			set
			{
				if ((this._CapacidadePassageiros != value))
				{
					this.SendPropertyChanging();
					this._CapacidadePassageiros = value;
					this.SendPropertyChanged("CapacidadePassageiros");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMT", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> CMT
		{
			get
			{
				return this._CMT;
			}
			set
			{
				if ((this._CMT != value))
				{
					this.SendPropertyChanging();
					this._CMT = value;
					this.SendPropertyChanged("CMT");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PBT", DbType="Decimal(9,2)")]
		public System.Nullable<decimal> PBT
		{
			get
			{
				return this._PBT;
			}
			set
			{
				if ((this._PBT != value))
				{
					this.SendPropertyChanging();
					this._PBT = value;
					this.SendPropertyChanged("PBT");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroConsultaBIN", DbType="Int")]
		public System.Nullable<int> NumeroConsultaBIN
		{
			get
			{
				return this._NumeroConsultaBIN;
			}
			set
			{
				if ((this._NumeroConsultaBIN != value))
				{
					this.SendPropertyChanging();
					this._NumeroConsultaBIN = value;
					this.SendPropertyChanged("NumeroConsultaBIN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescricaoFotoExtra", DbType="VarChar(15)")]
		public string DescricaoFotoExtra
		{
			get
			{
				return this._DescricaoFotoExtra;
			}
			set
			{
				if ((this._DescricaoFotoExtra != value))
				{
					this.SendPropertyChanging();
					this._DescricaoFotoExtra = value;
					this.SendPropertyChanged("DescricaoFotoExtra");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quilometragem", DbType="Int")]
		public System.Nullable<int> Quilometragem
		{
			get
			{
				return this._Quilometragem;
			}
			set
			{
				if ((this._Quilometragem != value))
				{
					this.SendPropertyChanging();
					this._Quilometragem = value;
					this.SendPropertyChanged("Quilometragem");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DificilAcesso", DbType="Bit NOT NULL")]
		public bool DificilAcesso
		{
			get
			{
				return this._DificilAcesso;
			}
			set
			{
				if ((this._DificilAcesso != value))
				{
					this.SendPropertyChanging();
					this._DificilAcesso = value;
					this.SendPropertyChanged("DificilAcesso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Plaqueta", DbType="Bit NOT NULL")]
		public bool Plaqueta
		{
			get
			{
				return this._Plaqueta;
			}
			set
			{
				if ((this._Plaqueta != value))
				{
					this.SendPropertyChanging();
					this._Plaqueta = value;
					this.SendPropertyChanged("Plaqueta");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recall", DbType="Bit NOT NULL")]
		public bool Recall
		{
			get
			{
				return this._Recall;
			}
			set
			{
				if ((this._Recall != value))
				{
					this.SendPropertyChanging();
					this._Recall = value;
					this.SendPropertyChanged("Recall");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RG", DbType="VarChar(15)")]
		public string RG
		{
			get
			{
				return this._RG;
			}
			set
			{
				if ((this._RG != value))
				{
					this.SendPropertyChanging();
					this._RG = value;
					this.SendPropertyChanged("RG");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipio", DbType="Int NOT NULL")]
		public int CodMunicipio
		{
			get
			{
				return this._CodMunicipio;
			}
			set
			{
				if ((this._CodMunicipio != value))
				{
					if (this._Municipio.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMunicipio = value;
					this.SendPropertyChanged("CodMunicipio");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroEndereco", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string NumeroEndereco
		{
			get
			{
				return this._NumeroEndereco;
			}
			set
			{
				if ((this._NumeroEndereco != value))
				{
					this.SendPropertyChanging();
					this._NumeroEndereco = value;
					this.SendPropertyChanged("NumeroEndereco");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComplementoEndereco", DbType="VarChar(20)")]
		public string ComplementoEndereco
		{
			get
			{
				return this._ComplementoEndereco;
			}
			set
			{
				if ((this._ComplementoEndereco != value))
				{
					this.SendPropertyChanging();
					this._ComplementoEndereco = value;
					this.SendPropertyChanged("ComplementoEndereco");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bairro", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string Bairro
		{
			get
			{
				return this._Bairro;
			}
			set
			{
				if ((this._Bairro != value))
				{
					this.SendPropertyChanging();
					this._Bairro = value;
					this.SendPropertyChanged("Bairro");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Usado", DbType="Bit")]
		public System.Nullable<bool> Usado
		{
			get
			{
				return this._Usado;
			}
			set
			{
				if ((this._Usado != value))
				{
					this.SendPropertyChanging();
					this._Usado = value;
					this.SendPropertyChanged("Usado");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiglaUF", DbType="Char(2)")]
		public string SiglaUF
		{
			get
			{
				return this._SiglaUF;
			}
			set
			{
				if ((this._SiglaUF != value))
				{
					if (this._UF.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SiglaUF = value;
					this.SendPropertyChanged("SiglaUF");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantidadeEixos", DbType="Int")]
		public System.Nullable<int> QuantidadeEixos
		{
			get
			{
				return this._QuantidadeEixos;
			}
			set
			{
				if ((this._QuantidadeEixos != value))
				{
					this.SendPropertyChanging();
					this._QuantidadeEixos = value;
					this.SendPropertyChanged("QuantidadeEixos");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroLaudoDENATRAN", DbType="Int")]
		public System.Nullable<int> NumeroLaudoDENATRAN
		{
			get
			{
				return this._NumeroLaudoDENATRAN;
			}
			set
			{
				if ((this._NumeroLaudoDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._NumeroLaudoDENATRAN = value;
					this.SendPropertyChanged("NumeroLaudoDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DigitoVerificadorDENATRAN", DbType="Int")]
		public System.Nullable<int> DigitoVerificadorDENATRAN
		{
			get
			{
				return this._DigitoVerificadorDENATRAN;
			}
			set
			{
				if ((this._DigitoVerificadorDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._DigitoVerificadorDENATRAN = value;
					this.SendPropertyChanged("DigitoVerificadorDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProprietarioDENATRAN", DbType="VarChar(200)")]
		public string ProprietarioDENATRAN
		{
			get
			{
				return this._ProprietarioDENATRAN;
			}
			set
			{
				if ((this._ProprietarioDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._ProprietarioDENATRAN = value;
					this.SendPropertyChanged("ProprietarioDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPFDENATRAN", DbType="Char(11)")]
		public string CPFDENATRAN
		{
			get
			{
				return this._CPFDENATRAN;
			}
			set
			{
				if ((this._CPFDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._CPFDENATRAN = value;
					this.SendPropertyChanged("CPFDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNPJDENATRAN", DbType="Char(14)")]
		public string CNPJDENATRAN
		{
			get
			{
				return this._CNPJDENATRAN;
			}
			set
			{
				if ((this._CNPJDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._CNPJDENATRAN = value;
					this.SendPropertyChanged("CNPJDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CEPDENATRAN", DbType="Char(8)")]
		public string CEPDENATRAN
		{
			get
			{
				return this._CEPDENATRAN;
			}
			set
			{
				if ((this._CEPDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._CEPDENATRAN = value;
					this.SendPropertyChanged("CEPDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnderecoDENATRAN", DbType="VarChar(200)")]
		public string EnderecoDENATRAN
		{
			get
			{
				return this._EnderecoDENATRAN;
			}
			set
			{
				if ((this._EnderecoDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._EnderecoDENATRAN = value;
					this.SendPropertyChanged("EnderecoDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelefoneDENATRAN", DbType="VarChar(11)")]
		public string TelefoneDENATRAN
		{
			get
			{
				return this._TelefoneDENATRAN;
			}
			set
			{
				if ((this._TelefoneDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._TelefoneDENATRAN = value;
					this.SendPropertyChanged("TelefoneDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipioDENATRAN", DbType="Int")]
		public System.Nullable<int> CodMunicipioDENATRAN
		{
			get
			{
				return this._CodMunicipioDENATRAN;
			}
			set
			{
				if ((this._CodMunicipioDENATRAN != value))
				{
					if (this._Municipio1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodMunicipioDENATRAN = value;
					this.SendPropertyChanged("CodMunicipioDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoLaudoDENATRAN", DbType="Int")]
		public System.Nullable<int> CodSituacaoLaudoDENATRAN
		{
			get
			{
				return this._CodSituacaoLaudoDENATRAN;
			}
			set
			{
				if ((this._CodSituacaoLaudoDENATRAN != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoLaudoDENATRAN = value;
					this.SendPropertyChanged("CodSituacaoLaudoDENATRAN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExigeCVC", DbType="Bit NOT NULL")]
		public bool ExigeCVC
		{
			get
			{
				return this._ExigeCVC;
			}
			set
			{
				if ((this._ExigeCVC != value))
				{
					this.SendPropertyChanging();
					this._ExigeCVC = value;
					this.SendPropertyChanged("ExigeCVC");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodApontamentoVistoriaLaudoSCLV", DbType="Int")]
		public System.Nullable<int> CodApontamentoVistoriaLaudoSCLV
		{
			get
			{
				return this._CodApontamentoVistoriaLaudoSCLV;
			}
			set
			{
				if ((this._CodApontamentoVistoriaLaudoSCLV != value))
				{
					if (this._ApontamentoVistoriaLaudoSCLV.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodApontamentoVistoriaLaudoSCLV = value;
					this.SendPropertyChanged("CodApontamentoVistoriaLaudoSCLV");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoLaudo2_InspecaoServico2", Storage="_InspecaoServico2s", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoServico2> InspecaoServico2s
		{
			get
			{
				return this._InspecaoServico2s;
			}
			set
			{
				this._InspecaoServico2s.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carrocaria_InspecaoLaudo2", Storage="_Carrocaria", ThisKey="CodCarrocaria", OtherKey="CodCarrocaria", IsForeignKey=true)]
		public Carrocaria Carrocaria
		{
			get
			{
				return this._Carrocaria.Entity;
			}
			set
			{
				Carrocaria previousValue = this._Carrocaria.Entity;
				if (((previousValue != value) 
							|| (this._Carrocaria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Carrocaria.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._Carrocaria.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodCarrocaria = value.CodCarrocaria;
					}
					else
					{
						this._CodCarrocaria = default(Nullable<int>);
					}
					this.SendPropertyChanged("Carrocaria");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CategoriaVeiculo_InspecaoLaudo2", Storage="_CategoriaVeiculo", ThisKey="CodCategoriaVeiculo", OtherKey="CodCategoriaVeiculo", IsForeignKey=true)]
		public CategoriaVeiculo CategoriaVeiculo
		{
			get
			{
				return this._CategoriaVeiculo.Entity;
			}
			set
			{
				CategoriaVeiculo previousValue = this._CategoriaVeiculo.Entity;
				if (((previousValue != value) 
							|| (this._CategoriaVeiculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CategoriaVeiculo.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._CategoriaVeiculo.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodCategoriaVeiculo = value.CodCategoriaVeiculo;
					}
					else
					{
						this._CodCategoriaVeiculo = default(Nullable<int>);
					}
					this.SendPropertyChanged("CategoriaVeiculo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Combustivel_InspecaoLaudo2", Storage="_Combustivel", ThisKey="CodCombustivel", OtherKey="CodCombustivel", IsForeignKey=true)]
		public Combustivel Combustivel
		{
			get
			{
				return this._Combustivel.Entity;
			}
			set
			{
				Combustivel previousValue = this._Combustivel.Entity;
				if (((previousValue != value) 
							|| (this._Combustivel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Combustivel.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._Combustivel.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodCombustivel = value.CodCombustivel;
					}
					else
					{
						this._CodCombustivel = default(Nullable<int>);
					}
					this.SendPropertyChanged("Combustivel");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cor_InspecaoLaudo2", Storage="_Cor", ThisKey="CodCor", OtherKey="CodCor", IsForeignKey=true)]
		public Cor Cor
		{
			get
			{
				return this._Cor.Entity;
			}
			set
			{
				Cor previousValue = this._Cor.Entity;
				if (((previousValue != value) 
							|| (this._Cor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cor.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._Cor.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodCor = value.CodCor;
					}
					else
					{
						this._CodCor = default(Nullable<int>);
					}
					this.SendPropertyChanged("Cor");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Especie_InspecaoLaudo2", Storage="_Especie", ThisKey="CodEspecie", OtherKey="CodEspecie", IsForeignKey=true)]
		public Especie Especie
		{
			get
			{
				return this._Especie.Entity;
			}
			set
			{
				Especie previousValue = this._Especie.Entity;
				if (((previousValue != value) 
							|| (this._Especie.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Especie.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._Especie.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodEspecie = value.CodEspecie;
					}
					else
					{
						this._CodEspecie = default(Nullable<int>);
					}
					this.SendPropertyChanged("Especie");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MarcaModelo_InspecaoLaudo2", Storage="_MarcaModelo", ThisKey="CodMarcaModelo", OtherKey="CodMarcaModelo", IsForeignKey=true)]
		public MarcaModelo MarcaModelo
		{
			get
			{
				return this._MarcaModelo.Entity;
			}
			set
			{
				MarcaModelo previousValue = this._MarcaModelo.Entity;
				if (((previousValue != value) 
							|| (this._MarcaModelo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MarcaModelo.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._MarcaModelo.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodMarcaModelo = value.CodMarcaModelo;
					}
					else
					{
						this._CodMarcaModelo = default(Nullable<int>);
					}
					this.SendPropertyChanged("MarcaModelo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudo2", Storage="_Municipio", ThisKey="CodMunicipio", OtherKey="CodMunicipio", IsForeignKey=true)]
		public Municipio Municipio
		{
			get
			{
				return this._Municipio.Entity;
			}
			set
			{
				Municipio previousValue = this._Municipio.Entity;
				if (((previousValue != value) 
							|| (this._Municipio.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Municipio.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._Municipio.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodMunicipio = value.CodMunicipio;
					}
					else
					{
						this._CodMunicipio = default(int);
					}
					this.SendPropertyChanged("Municipio");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudo21", Storage="_Municipio1", ThisKey="CodMunicipioDENATRAN", OtherKey="CodMunicipio", IsForeignKey=true)]
		public Municipio Municipio1
		{
			get
			{
				return this._Municipio1.Entity;
			}
			set
			{
				Municipio previousValue = this._Municipio1.Entity;
				if (((previousValue != value) 
							|| (this._Municipio1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Municipio1.Entity = null;
						previousValue.InspecaoLaudo2s1.Remove(this);
					}
					this._Municipio1.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s1.Add(this);
						this._CodMunicipioDENATRAN = value.CodMunicipio;
					}
					else
					{
						this._CodMunicipioDENATRAN = default(Nullable<int>);
					}
					this.SendPropertyChanged("Municipio1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UF_InspecaoLaudo2", Storage="_UF", ThisKey="SiglaUF", OtherKey="SiglaUF", IsForeignKey=true)]
		public UF UF
		{
			get
			{
				return this._UF.Entity;
			}
			set
			{
				UF previousValue = this._UF.Entity;
				if (((previousValue != value) 
							|| (this._UF.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UF.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._UF.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._SiglaUF = value.SiglaUF;
					}
					else
					{
						this._SiglaUF = default(string);
					}
					this.SendPropertyChanged("UF");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_InspecaoLaudo2", Storage="_TipoVeiculo", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo", IsForeignKey=true)]
		public TipoVeiculo TipoVeiculo
		{
			get
			{
				return this._TipoVeiculo.Entity;
			}
			set
			{
				TipoVeiculo previousValue = this._TipoVeiculo.Entity;
				if (((previousValue != value) 
							|| (this._TipoVeiculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TipoVeiculo.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._TipoVeiculo.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodTipoVeiculo = value.CodTipoVeiculo;
					}
					else
					{
						this._CodTipoVeiculo = default(Nullable<int>);
					}
					this.SendPropertyChanged("TipoVeiculo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLaudo2", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
				if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Inspecao.Entity = null;
						previousValue.InspecaoLaudo2 = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2 = this;
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("Inspecao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ApontamentoVistoriaLaudoSCLV_InspecaoLaudo2", Storage="_ApontamentoVistoriaLaudoSCLV", ThisKey="CodApontamentoVistoriaLaudoSCLV", OtherKey="CodApontamentoVistoriaLaudoSCLV", IsForeignKey=true)]
		public ApontamentoVistoriaLaudoSCLV ApontamentoVistoriaLaudoSCLV
		{
			get
			{
				return this._ApontamentoVistoriaLaudoSCLV.Entity;
			}
			set
			{
				ApontamentoVistoriaLaudoSCLV previousValue = this._ApontamentoVistoriaLaudoSCLV.Entity;
				if (((previousValue != value) 
							|| (this._ApontamentoVistoriaLaudoSCLV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ApontamentoVistoriaLaudoSCLV.Entity = null;
						previousValue.InspecaoLaudo2s.Remove(this);
					}
					this._ApontamentoVistoriaLaudoSCLV.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo2s.Add(this);
						this._CodApontamentoVistoriaLaudoSCLV = value.CodApontamentoVistoriaLaudoSCLV;
					}
					else
					{
						this._CodApontamentoVistoriaLaudoSCLV = default(Nullable<int>);
					}
					this.SendPropertyChanged("ApontamentoVistoriaLaudoSCLV");
				}
			}
		}
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_InspecaoServico2s(InspecaoServico2 entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoLaudo2 = this;
		}
		
		private void detach_InspecaoServico2s(InspecaoServico2 entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoLaudo2 = null;
		}
	}
}
#pragma warning restore 1591
