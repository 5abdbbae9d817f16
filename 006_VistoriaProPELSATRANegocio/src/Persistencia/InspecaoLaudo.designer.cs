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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoLaudo")]
	public partial class InspecaoLaudo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private System.Nullable<int> _CodMovimentoLaudo;
		
		private System.Nullable<System.DateTime> _DataEmissao;
		
		private System.DateTime _DataVencimento;
		
		private System.Nullable<int> _NumeroLaudo;
		
		private System.Nullable<int> _NumeroVistoriador;
		
		private System.Nullable<int> _DigitoVerificador;
		
		private int _CodSituacaoLaudo;
		
		private int _CodMunicipio;
		
		private int _CodMunicipioDestino;
		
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
		
		private string _NumeroCambio;
		
		private string _NumeroCarroceria;
		
		private string _NumeroEixo;
		
		private EntityRef<Carrocaria> _Carrocaria;
		
		private EntityRef<CategoriaVeiculo> _CategoriaVeiculo;
		
		private EntityRef<Combustivel> _Combustivel;
		
		private EntityRef<Cor> _Cor;
		
		private EntityRef<Especie> _Especie;
		
		private EntityRef<MarcaModelo> _MarcaModelo;
		
		private EntityRef<Municipio> _Municipio;
		
		private EntityRef<Municipio> _Municipio1;
		
		private EntityRef<TipoVeiculo> _TipoVeiculo;
		
		private EntityRef<Inspecao> _Inspecao;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCodInspecaoChanging(int value);
    partial void OnCodInspecaoChanged();
    partial void OnCodMovimentoLaudoChanging(System.Nullable<int> value);
    partial void OnCodMovimentoLaudoChanged();
    partial void OnDataEmissaoChanging(System.Nullable<System.DateTime> value);
    partial void OnDataEmissaoChanged();
    partial void OnDataVencimentoChanging(System.DateTime value);
    partial void OnDataVencimentoChanged();
    partial void OnNumeroLaudoChanging(System.Nullable<int> value);
    partial void OnNumeroLaudoChanged();
    partial void OnNumeroVistoriadorChanging(System.Nullable<int> value);
    partial void OnNumeroVistoriadorChanged();
    partial void OnDigitoVerificadorChanging(System.Nullable<int> value);
    partial void OnDigitoVerificadorChanged();
    partial void OnCodSituacaoLaudoChanging(int value);
    partial void OnCodSituacaoLaudoChanged();
    partial void OnCodMunicipioChanging(int value);
    partial void OnCodMunicipioChanged();
    partial void OnCodMunicipioDestinoChanging(int value);
    partial void OnCodMunicipioDestinoChanged();
    partial void OnObservacaoChanging(string value);
    partial void OnObservacaoChanged();
    partial void OnPlacaChanging(string value);
    partial void OnPlacaChanged();
    partial void OnChassiChanging(string value);
    partial void OnChassiChanged();
    partial void OnMotorChanging(string value);
    partial void OnMotorChanged();
    partial void OnRenavamChanging(string value);
    partial void OnRenavamChanged();
    partial void OnLacreChanging(string value);
    partial void OnLacreChanged();
    partial void OnCodOrigemMotorChanging(int value);
    partial void OnCodOrigemMotorChanged();
    partial void OnCodOrigemChassiChanging(int value);
    partial void OnCodOrigemChassiChanged();
    partial void OnCodMarcaModeloChanging(System.Nullable<int> value);
    partial void OnCodMarcaModeloChanged();
    partial void OnCodTipoVeiculoChanging(System.Nullable<int> value);
    partial void OnCodTipoVeiculoChanged();
    partial void OnCodEspecieChanging(System.Nullable<int> value);
    partial void OnCodEspecieChanged();
    partial void OnCodCorChanging(System.Nullable<int> value);
    partial void OnCodCorChanged();
    partial void OnCodCombustivelChanging(System.Nullable<int> value);
    partial void OnCodCombustivelChanged();
    partial void OnCodCategoriaVeiculoChanging(System.Nullable<int> value);
    partial void OnCodCategoriaVeiculoChanged();
    partial void OnCodCarrocariaChanging(System.Nullable<int> value);
    partial void OnCodCarrocariaChanged();
    partial void OnAnoFabricacaoChanging(System.Nullable<int> value);
    partial void OnAnoFabricacaoChanged();
    partial void OnAnoModeloChanging(System.Nullable<int> value);
    partial void OnAnoModeloChanged();
    partial void OnPotenciaChanging(System.Nullable<int> value);
    partial void OnPotenciaChanged();
    partial void OnCilindradaChanging(System.Nullable<int> value);
    partial void OnCilindradaChanged();
    partial void OnCapacidadeCargaChanging(System.Nullable<decimal> value);
    partial void OnCapacidadeCargaChanged();
    partial void OnCapacidadePassageirosChanging(System.Nullable<int> value);
    partial void OnCapacidadePassageirosChanged();
    partial void OnCMTChanging(System.Nullable<decimal> value);
    partial void OnCMTChanged();
    partial void OnPBTChanging(System.Nullable<decimal> value);
    partial void OnPBTChanged();
    partial void OnNumeroConsultaBINChanging(System.Nullable<int> value);
    partial void OnNumeroConsultaBINChanged();
    partial void OnDescricaoFotoExtraChanging(string value);
    partial void OnDescricaoFotoExtraChanged();
    partial void OnQuilometragemChanging(System.Nullable<int> value);
    partial void OnQuilometragemChanged();
    partial void OnDificilAcessoChanging(bool value);
    partial void OnDificilAcessoChanged();
    partial void OnPlaquetaChanging(bool value);
    partial void OnPlaquetaChanged();
    partial void OnRecallChanging(bool value);
    partial void OnRecallChanged();
    partial void OnNumeroCambioChanging(string value);
    partial void OnNumeroCambioChanged();
    partial void OnNumeroCarroceriaChanging(string value);
    partial void OnNumeroCarroceriaChanged();
    partial void OnNumeroEixoChanging(string value);
    partial void OnNumeroEixoChanged();
    #endregion
		
		public InspecaoLaudo()
		{
			this._Carrocaria = default(EntityRef<Carrocaria>);
			this._CategoriaVeiculo = default(EntityRef<CategoriaVeiculo>);
			this._Combustivel = default(EntityRef<Combustivel>);
			this._Cor = default(EntityRef<Cor>);
			this._Especie = default(EntityRef<Especie>);
			this._MarcaModelo = default(EntityRef<MarcaModelo>);
			this._Municipio = default(EntityRef<Municipio>);
			this._Municipio1 = default(EntityRef<Municipio>);
			this._TipoVeiculo = default(EntityRef<TipoVeiculo>);
			this._Inspecao = default(EntityRef<Inspecao>);
			OnCreated();
		}
		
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
					this.OnCodInspecaoChanging(value);
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
					this.OnCodInspecaoChanged();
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
					this.OnCodMovimentoLaudoChanging(value);
					this.SendPropertyChanging();
					this._CodMovimentoLaudo = value;
					this.SendPropertyChanged("CodMovimentoLaudo");
					this.OnCodMovimentoLaudoChanged();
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
					this.OnDataEmissaoChanging(value);
					this.SendPropertyChanging();
					this._DataEmissao = value;
					this.SendPropertyChanged("DataEmissao");
					this.OnDataEmissaoChanged();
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
					this.OnDataVencimentoChanging(value);
					this.SendPropertyChanging();
					this._DataVencimento = value;
					this.SendPropertyChanged("DataVencimento");
					this.OnDataVencimentoChanged();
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
					this.OnNumeroLaudoChanging(value);
					this.SendPropertyChanging();
					this._NumeroLaudo = value;
					this.SendPropertyChanged("NumeroLaudo");
					this.OnNumeroLaudoChanged();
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
					this.OnNumeroVistoriadorChanging(value);
					this.SendPropertyChanging();
					this._NumeroVistoriador = value;
					this.SendPropertyChanged("NumeroVistoriador");
					this.OnNumeroVistoriadorChanged();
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
					this.OnDigitoVerificadorChanging(value);
					this.SendPropertyChanging();
					this._DigitoVerificador = value;
					this.SendPropertyChanged("DigitoVerificador");
					this.OnDigitoVerificadorChanged();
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
					this.OnCodSituacaoLaudoChanging(value);
					this.SendPropertyChanging();
					this._CodSituacaoLaudo = value;
					this.SendPropertyChanged("CodSituacaoLaudo");
					this.OnCodSituacaoLaudoChanged();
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
					this.OnCodMunicipioChanging(value);
					this.SendPropertyChanging();
					this._CodMunicipio = value;
					this.SendPropertyChanged("CodMunicipio");
					this.OnCodMunicipioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipioDestino", DbType="Int NOT NULL")]
		public int CodMunicipioDestino
		{
			get
			{
				return this._CodMunicipioDestino;
			}
			set
			{
				if ((this._CodMunicipioDestino != value))
				{
					if (this._Municipio1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodMunicipioDestinoChanging(value);
					this.SendPropertyChanging();
					this._CodMunicipioDestino = value;
					this.SendPropertyChanged("CodMunicipioDestino");
					this.OnCodMunicipioDestinoChanged();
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
					this.OnObservacaoChanging(value);
					this.SendPropertyChanging();
					this._Observacao = value;
					this.SendPropertyChanged("Observacao");
					this.OnObservacaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Placa", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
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
					this.OnPlacaChanging(value);
					this.SendPropertyChanging();
					this._Placa = value;
					this.SendPropertyChanged("Placa");
					this.OnPlacaChanged();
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
					this.OnChassiChanging(value);
					this.SendPropertyChanging();
					this._Chassi = value;
					this.SendPropertyChanged("Chassi");
					this.OnChassiChanged();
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
					this.OnMotorChanging(value);
					this.SendPropertyChanging();
					this._Motor = value;
					this.SendPropertyChanged("Motor");
					this.OnMotorChanged();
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
					this.OnRenavamChanging(value);
					this.SendPropertyChanging();
					this._Renavam = value;
					this.SendPropertyChanged("Renavam");
					this.OnRenavamChanged();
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
					this.OnLacreChanging(value);
					this.SendPropertyChanging();
					this._Lacre = value;
					this.SendPropertyChanged("Lacre");
					this.OnLacreChanged();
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
					this.OnCodOrigemMotorChanging(value);
					this.SendPropertyChanging();
					this._CodOrigemMotor = value;
					this.SendPropertyChanged("CodOrigemMotor");
					this.OnCodOrigemMotorChanged();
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
					this.OnCodOrigemChassiChanging(value);
					this.SendPropertyChanging();
					this._CodOrigemChassi = value;
					this.SendPropertyChanged("CodOrigemChassi");
					this.OnCodOrigemChassiChanged();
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
					this.OnCodMarcaModeloChanging(value);
					this.SendPropertyChanging();
					this._CodMarcaModelo = value;
					this.SendPropertyChanged("CodMarcaModelo");
					this.OnCodMarcaModeloChanged();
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
					this.OnCodTipoVeiculoChanging(value);
					this.SendPropertyChanging();
					this._CodTipoVeiculo = value;
					this.SendPropertyChanged("CodTipoVeiculo");
					this.OnCodTipoVeiculoChanged();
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
					this.OnCodEspecieChanging(value);
					this.SendPropertyChanging();
					this._CodEspecie = value;
					this.SendPropertyChanged("CodEspecie");
					this.OnCodEspecieChanged();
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
					this.OnCodCorChanging(value);
					this.SendPropertyChanging();
					this._CodCor = value;
					this.SendPropertyChanged("CodCor");
					this.OnCodCorChanged();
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
					this.OnCodCombustivelChanging(value);
					this.SendPropertyChanging();
					this._CodCombustivel = value;
					this.SendPropertyChanged("CodCombustivel");
					this.OnCodCombustivelChanged();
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
					this.OnCodCategoriaVeiculoChanging(value);
					this.SendPropertyChanging();
					this._CodCategoriaVeiculo = value;
					this.SendPropertyChanged("CodCategoriaVeiculo");
					this.OnCodCategoriaVeiculoChanged();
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
					this.OnCodCarrocariaChanging(value);
					this.SendPropertyChanging();
					this._CodCarrocaria = value;
					this.SendPropertyChanged("CodCarrocaria");
					this.OnCodCarrocariaChanged();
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
					this.OnAnoFabricacaoChanging(value);
					this.SendPropertyChanging();
					this._AnoFabricacao = value;
					this.SendPropertyChanged("AnoFabricacao");
					this.OnAnoFabricacaoChanged();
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
					this.OnAnoModeloChanging(value);
					this.SendPropertyChanging();
					this._AnoModelo = value;
					this.SendPropertyChanged("AnoModelo");
					this.OnAnoModeloChanged();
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
					this.OnPotenciaChanging(value);
					this.SendPropertyChanging();
					this._Potencia = value;
					this.SendPropertyChanged("Potencia");
					this.OnPotenciaChanged();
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
					this.OnCilindradaChanging(value);
					this.SendPropertyChanging();
					this._Cilindrada = value;
					this.SendPropertyChanged("Cilindrada");
					this.OnCilindradaChanged();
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
					this.OnCapacidadeCargaChanging(value);
					this.SendPropertyChanging();
					this._CapacidadeCarga = value;
					this.SendPropertyChanged("CapacidadeCarga");
					this.OnCapacidadeCargaChanged();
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
					this.OnCapacidadePassageirosChanging(value);
					this.SendPropertyChanging();
					this._CapacidadePassageiros = value;
					this.SendPropertyChanged("CapacidadePassageiros");
					this.OnCapacidadePassageirosChanged();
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
					this.OnCMTChanging(value);
					this.SendPropertyChanging();
					this._CMT = value;
					this.SendPropertyChanged("CMT");
					this.OnCMTChanged();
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
					this.OnPBTChanging(value);
					this.SendPropertyChanging();
					this._PBT = value;
					this.SendPropertyChanged("PBT");
					this.OnPBTChanged();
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
					this.OnNumeroConsultaBINChanging(value);
					this.SendPropertyChanging();
					this._NumeroConsultaBIN = value;
					this.SendPropertyChanged("NumeroConsultaBIN");
					this.OnNumeroConsultaBINChanged();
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
					this.OnDescricaoFotoExtraChanging(value);
					this.SendPropertyChanging();
					this._DescricaoFotoExtra = value;
					this.SendPropertyChanged("DescricaoFotoExtra");
					this.OnDescricaoFotoExtraChanged();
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
					this.OnQuilometragemChanging(value);
					this.SendPropertyChanging();
					this._Quilometragem = value;
					this.SendPropertyChanged("Quilometragem");
					this.OnQuilometragemChanged();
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
					this.OnDificilAcessoChanging(value);
					this.SendPropertyChanging();
					this._DificilAcesso = value;
					this.SendPropertyChanged("DificilAcesso");
					this.OnDificilAcessoChanged();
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
					this.OnPlaquetaChanging(value);
					this.SendPropertyChanging();
					this._Plaqueta = value;
					this.SendPropertyChanged("Plaqueta");
					this.OnPlaquetaChanged();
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
					this.OnRecallChanging(value);
					this.SendPropertyChanging();
					this._Recall = value;
					this.SendPropertyChanged("Recall");
					this.OnRecallChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCambio", DbType="VarChar(21)")]
		public string NumeroCambio
		{
			get
			{
				return this._NumeroCambio;
			}
			set
			{
				if ((this._NumeroCambio != value))
				{
					this.OnNumeroCambioChanging(value);
					this.SendPropertyChanging();
					this._NumeroCambio = value;
					this.SendPropertyChanged("NumeroCambio");
					this.OnNumeroCambioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCarroceria", DbType="VarChar(21)")]
		public string NumeroCarroceria
		{
			get
			{
				return this._NumeroCarroceria;
			}
			set
			{
				if ((this._NumeroCarroceria != value))
				{
					this.OnNumeroCarroceriaChanging(value);
					this.SendPropertyChanging();
					this._NumeroCarroceria = value;
					this.SendPropertyChanged("NumeroCarroceria");
					this.OnNumeroCarroceriaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroEixo", DbType="VarChar(21)")]
		public string NumeroEixo
		{
			get
			{
				return this._NumeroEixo;
			}
			set
			{
				if ((this._NumeroEixo != value))
				{
					this.OnNumeroEixoChanging(value);
					this.SendPropertyChanging();
					this._NumeroEixo = value;
					this.SendPropertyChanged("NumeroEixo");
					this.OnNumeroEixoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carrocaria_InspecaoLaudo", Storage="_Carrocaria", ThisKey="CodCarrocaria", OtherKey="CodCarrocaria", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos.Remove(this);
					}
					this._Carrocaria.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CategoriaVeiculo_InspecaoLaudo", Storage="_CategoriaVeiculo", ThisKey="CodCategoriaVeiculo", OtherKey="CodCategoriaVeiculo", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos.Remove(this);
					}
					this._CategoriaVeiculo.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Combustivel_InspecaoLaudo", Storage="_Combustivel", ThisKey="CodCombustivel", OtherKey="CodCombustivel", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos.Remove(this);
					}
					this._Combustivel.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cor_InspecaoLaudo", Storage="_Cor", ThisKey="CodCor", OtherKey="CodCor", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos.Remove(this);
					}
					this._Cor.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Especie_InspecaoLaudo", Storage="_Especie", ThisKey="CodEspecie", OtherKey="CodEspecie", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos.Remove(this);
					}
					this._Especie.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MarcaModelo_InspecaoLaudo", Storage="_MarcaModelo", ThisKey="CodMarcaModelo", OtherKey="CodMarcaModelo", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos.Remove(this);
					}
					this._MarcaModelo.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudo", Storage="_Municipio", ThisKey="CodMunicipio", OtherKey="CodMunicipio", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos.Remove(this);
					}
					this._Municipio.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudo1", Storage="_Municipio1", ThisKey="CodMunicipioDestino", OtherKey="CodMunicipio", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos1.Remove(this);
					}
					this._Municipio1.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos1.Add(this);
						this._CodMunicipioDestino = value.CodMunicipio;
					}
					else
					{
						this._CodMunicipioDestino = default(int);
					}
					this.SendPropertyChanged("Municipio1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_InspecaoLaudo", Storage="_TipoVeiculo", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo", IsForeignKey=true)]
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
						previousValue.InspecaoLaudos.Remove(this);
					}
					this._TipoVeiculo.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLaudo", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoLaudo = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudo = this;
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
