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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoLaudoSP")]
	public partial class InspecaoLaudoSP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private System.Nullable<int> _CodMovimentoLaudo;
		
		private System.Nullable<System.DateTime> _DataEmissao;
		
		private System.DateTime _DataVencimento;
		
		private string _NumeroLaudo;
		
		private int _CodSituacaoLaudoSP;
		
		private int _CodCidadeOrigem;
		
		private int _CodCidadeDestino;
		
		private string _Observacao;
		
		private string _Lacre;
		
		private string _LacreOpcional;
		
		private string _BlankDianteiro;
		
		private string _BlankTraseiro;
		
		private string _BlankOpcional;
		
		private System.Nullable<int> _NumeroConsultaBIN;
		
		private string _TipoConsultaBIN;
		
		private string _RENAVAM;
		
		private string _CPFCNPJ;
		
		private int _CodServicoSP;
		
		private string _CPFVistoriador;
		
		private EntityRef<Municipio> _Municipio;
		
		private EntityRef<Inspecao> _Inspecao;

		partial void OnCreated();
		partial void OnCodInspecaoChanging(int value);
		partial void OnCodInspecaoChanged();
		partial void OnCodMovimentoLaudoChanging(System.Nullable<int> value);
		partial void OnCodMovimentoLaudoChanged();
		partial void OnDataEmissaoChanging(System.Nullable<System.DateTime> value);
		partial void OnDataEmissaoChanged();
		partial void OnDataVencimentoChanging(System.DateTime value);
		partial void OnDataVencimentoChanged();
		partial void OnNumeroLaudoChanging(string value);
		partial void OnNumeroLaudoChanged();
		partial void OnCodSituacaoLaudoSPChanging(int value);
		partial void OnCodSituacaoLaudoSPChanged();
		partial void OnCodCidadeOrigemChanging(int value);
		partial void OnCodCidadeOrigemChanged();
		partial void OnCodCidadeDestinoChanging(int value);
		partial void OnCodCidadeDestinoChanged();
		partial void OnObservacaoChanging(string value);
		partial void OnObservacaoChanged();
		partial void OnLacreChanging(string value);
		partial void OnLacreChanged();
		partial void OnLacreOpcionalChanging(string value);
		partial void OnLacreOpcionalChanged();
		partial void OnBlankDianteiroChanging(string value);
		partial void OnBlankDianteiroChanged();
		partial void OnBlankTraseiroChanging(string value);
		partial void OnBlankTraseiroChanged();
		partial void OnBlankOpcionalChanging(string value);
		partial void OnBlankOpcionalChanged();
		partial void OnNumeroConsultaBINChanging(System.Nullable<int> value);
		partial void OnNumeroConsultaBINChanged();
		partial void OnTipoConsultaBINChanging(string value);
		partial void OnTipoConsultaBINChanged();
		partial void OnRENAVAMChanging(string value);
		partial void OnRENAVAMChanged();
		partial void OnCPFCNPJChanging(string value);
		partial void OnCPFCNPJChanged();
		partial void OnCodServicoSPChanging(int value);
		partial void OnCodServicoSPChanged();
		partial void OnCPFVistoriadorChanging(string value);
		partial void OnCPFVistoriadorChanged();

		public InspecaoLaudoSP()
		{
			this._Municipio = default(EntityRef<Municipio>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroLaudo", DbType="VarChar(50)")]
		public string NumeroLaudo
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoLaudoSP", DbType="Int NOT NULL")]
		public int CodSituacaoLaudoSP
		{
			get
			{
				return this._CodSituacaoLaudoSP;
			}
			set
			{
				if ((this._CodSituacaoLaudoSP != value))
				{
					this.OnCodSituacaoLaudoSPChanging(value);
					this.SendPropertyChanging();
					this._CodSituacaoLaudoSP = value;
					this.SendPropertyChanged("CodSituacaoLaudoSP");
					this.OnCodSituacaoLaudoSPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCidadeOrigem", DbType="Int NOT NULL")]
		public int CodCidadeOrigem
		{
			get
			{
				return this._CodCidadeOrigem;
			}
			set
			{
				if ((this._CodCidadeOrigem != value))
				{
					this.OnCodCidadeOrigemChanging(value);
					this.SendPropertyChanging();
					this._CodCidadeOrigem = value;
					this.SendPropertyChanged("CodCidadeOrigem");
					this.OnCodCidadeOrigemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCidadeDestino", DbType="Int NOT NULL")]
		public int CodCidadeDestino
		{
			get
			{
				return this._CodCidadeDestino;
			}
			set
			{
				if ((this._CodCidadeDestino != value))
				{
					if (this._Municipio.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodCidadeDestinoChanging(value);
					this.SendPropertyChanging();
					this._CodCidadeDestino = value;
					this.SendPropertyChanged("CodCidadeDestino");
					this.OnCodCidadeDestinoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Observacao", DbType="VarChar(1000)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lacre", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LacreOpcional", DbType="VarChar(50)")]
		public string LacreOpcional
		{
			get
			{
				return this._LacreOpcional;
			}
			set
			{
				if ((this._LacreOpcional != value))
				{
					this.OnLacreOpcionalChanging(value);
					this.SendPropertyChanging();
					this._LacreOpcional = value;
					this.SendPropertyChanged("LacreOpcional");
					this.OnLacreOpcionalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BlankDianteiro", DbType="VarChar(50)")]
		public string BlankDianteiro
		{
			get
			{
				return this._BlankDianteiro;
			}
			set
			{
				if ((this._BlankDianteiro != value))
				{
					this.OnBlankDianteiroChanging(value);
					this.SendPropertyChanging();
					this._BlankDianteiro = value;
					this.SendPropertyChanged("BlankDianteiro");
					this.OnBlankDianteiroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BlankTraseiro", DbType="VarChar(50)")]
		public string BlankTraseiro
		{
			get
			{
				return this._BlankTraseiro;
			}
			set
			{
				if ((this._BlankTraseiro != value))
				{
					this.OnBlankTraseiroChanging(value);
					this.SendPropertyChanging();
					this._BlankTraseiro = value;
					this.SendPropertyChanged("BlankTraseiro");
					this.OnBlankTraseiroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BlankOpcional", DbType="VarChar(50)")]
		public string BlankOpcional
		{
			get
			{
				return this._BlankOpcional;
			}
			set
			{
				if ((this._BlankOpcional != value))
				{
					this.OnBlankOpcionalChanging(value);
					this.SendPropertyChanging();
					this._BlankOpcional = value;
					this.SendPropertyChanged("BlankOpcional");
					this.OnBlankOpcionalChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoConsultaBIN", DbType="VarChar(50)")]
		public string TipoConsultaBIN
		{
			get
			{
				return this._TipoConsultaBIN;
			}
			set
			{
				if ((this._TipoConsultaBIN != value))
				{
					this.OnTipoConsultaBINChanging(value);
					this.SendPropertyChanging();
					this._TipoConsultaBIN = value;
					this.SendPropertyChanged("TipoConsultaBIN");
					this.OnTipoConsultaBINChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RENAVAM", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
		public string RENAVAM
		{
			get
			{
				return this._RENAVAM;
			}
			set
			{
				if ((this._RENAVAM != value))
				{
					this.OnRENAVAMChanging(value);
					this.SendPropertyChanging();
					this._RENAVAM = value;
					this.SendPropertyChanged("RENAVAM");
					this.OnRENAVAMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPFCNPJ", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string CPFCNPJ
		{
			get
			{
				return this._CPFCNPJ;
			}
			set
			{
				if ((this._CPFCNPJ != value))
				{
					this.OnCPFCNPJChanging(value);
					this.SendPropertyChanging();
					this._CPFCNPJ = value;
					this.SendPropertyChanged("CPFCNPJ");
					this.OnCPFCNPJChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodServicoSP", DbType="Int NOT NULL")]
		public int CodServicoSP
		{
			get
			{
				return this._CodServicoSP;
			}
			set
			{
				if ((this._CodServicoSP != value))
				{
					this.OnCodServicoSPChanging(value);
					this.SendPropertyChanging();
					this._CodServicoSP = value;
					this.SendPropertyChanged("CodServicoSP");
					this.OnCodServicoSPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPFVistoriador", DbType="VarChar(11)")]
		public string CPFVistoriador
		{
			get
			{
				return this._CPFVistoriador;
			}
			set
			{
				if ((this._CPFVistoriador != value))
				{
					this.OnCPFVistoriadorChanging(value);
					this.SendPropertyChanging();
					this._CPFVistoriador = value;
					this.SendPropertyChanged("CPFVistoriador");
					this.OnCPFVistoriadorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_InspecaoLaudoSP", Storage="_Municipio", ThisKey="CodCidadeDestino", OtherKey="CodMunicipio", IsForeignKey=true)]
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
						previousValue.InspecaoLaudoSPs.Remove(this);
					}
					this._Municipio.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudoSPs.Add(this);
						this._CodCidadeDestino = value.CodMunicipio;
					}
					else
					{
						this._CodCidadeDestino = default(int);
					}
					this.SendPropertyChanged("Municipio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLaudoSP", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoLaudoSP = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoLaudoSP = this;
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
