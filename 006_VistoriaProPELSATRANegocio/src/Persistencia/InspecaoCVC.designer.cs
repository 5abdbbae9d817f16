namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCVC")]
	public partial class InspecaoCVC : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private int _CodMovimentoISV;
		
		private decimal _Comprimento;
		
		private System.Nullable<System.DateTime> _DataEmissao;
		
		private System.Nullable<System.DateTime> _DataVencimento;
		
		private System.Nullable<int> _NumeroCVC;
		
		private System.Nullable<int> _DigitoVerificadorCVC;
		
		private int _CodSituacaoCVC;
		
		private System.Nullable<int> _CodUsuarioInspetor;
		
		private System.Nullable<int> _CodUsuarioResposavelTecnico;
		
		private string _Observacao;
		
		private int _CodCidade;
		
		private System.Nullable<int> _NumeroConsultaBIN;
		
		private System.Nullable<int> _NumeroCSV;
		
		private bool _InspecionadoForaBahia;
		
		private EntityRef<Usuario> _Usuario;
		
		private EntityRef<Usuario> _Usuario1;
		
		private EntityRef<Inspecao> _Inspecao;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCodInspecaoChanging(int value);
    partial void OnCodInspecaoChanged();
    partial void OnCodMovimentoISVChanging(int value);
    partial void OnCodMovimentoISVChanged();
    partial void OnComprimentoChanging(decimal value);
    partial void OnComprimentoChanged();
    partial void OnDataEmissaoChanging(System.Nullable<System.DateTime> value);
    partial void OnDataEmissaoChanged();
    partial void OnDataVencimentoChanging(System.Nullable<System.DateTime> value);
    partial void OnDataVencimentoChanged();
    partial void OnNumeroCVCChanging(System.Nullable<int> value);
    partial void OnNumeroCVCChanged();
    partial void OnDigitoVerificadorCVCChanging(System.Nullable<int> value);
    partial void OnDigitoVerificadorCVCChanged();
    partial void OnCodSituacaoCVCChanging(int value);
    partial void OnCodSituacaoCVCChanged();
    partial void OnCodUsuarioInspetorChanging(System.Nullable<int> value);
    partial void OnCodUsuarioInspetorChanged();
    partial void OnCodUsuarioResposavelTecnicoChanging(System.Nullable<int> value);
    partial void OnCodUsuarioResposavelTecnicoChanged();
    partial void OnObservacaoChanging(string value);
    partial void OnObservacaoChanged();
    partial void OnCodCidadeChanging(int value);
    partial void OnCodCidadeChanged();
    partial void OnNumeroConsultaBINChanging(System.Nullable<int> value);
    partial void OnNumeroConsultaBINChanged();
    partial void OnNumeroCSVChanging(System.Nullable<int> value);
    partial void OnNumeroCSVChanged();
    partial void OnInspecionadoForaBahiaChanging(bool value);
    partial void OnInspecionadoForaBahiaChanged();
    #endregion
		
		public InspecaoCVC()
		{
			this._Usuario = default(EntityRef<Usuario>);
			this._Usuario1 = default(EntityRef<Usuario>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimentoISV", DbType="Int NOT NULL")]
		public int CodMovimentoISV
		{
			get
			{
				return this._CodMovimentoISV;
			}
			set
			{
				if ((this._CodMovimentoISV != value))
				{
					this.OnCodMovimentoISVChanging(value);
					this.SendPropertyChanging();
					this._CodMovimentoISV = value;
					this.SendPropertyChanged("CodMovimentoISV");
					this.OnCodMovimentoISVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comprimento", DbType="Decimal(9,3) NOT NULL")]
		public decimal Comprimento
		{
			get
			{
				return this._Comprimento;
			}
			set
			{
				if ((this._Comprimento != value))
				{
					this.OnComprimentoChanging(value);
					this.SendPropertyChanging();
					this._Comprimento = value;
					this.SendPropertyChanged("Comprimento");
					this.OnComprimentoChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataVencimento", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataVencimento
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCVC", DbType="Int")]
		public System.Nullable<int> NumeroCVC
		{
			get
			{
				return this._NumeroCVC;
			}
			set
			{
				if ((this._NumeroCVC != value))
				{
					this.OnNumeroCVCChanging(value);
					this.SendPropertyChanging();
					this._NumeroCVC = value;
					this.SendPropertyChanged("NumeroCVC");
					this.OnNumeroCVCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DigitoVerificadorCVC", DbType="Int")]
		public System.Nullable<int> DigitoVerificadorCVC
		{
			get
			{
				return this._DigitoVerificadorCVC;
			}
			set
			{
				if ((this._DigitoVerificadorCVC != value))
				{
					this.OnDigitoVerificadorCVCChanging(value);
					this.SendPropertyChanging();
					this._DigitoVerificadorCVC = value;
					this.SendPropertyChanged("DigitoVerificadorCVC");
					this.OnDigitoVerificadorCVCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoCVC", DbType="Int NOT NULL")]
		public int CodSituacaoCVC
		{
			get
			{
				return this._CodSituacaoCVC;
			}
			set
			{
				if ((this._CodSituacaoCVC != value))
				{
					this.OnCodSituacaoCVCChanging(value);
					this.SendPropertyChanging();
					this._CodSituacaoCVC = value;
					this.SendPropertyChanged("CodSituacaoCVC");
					this.OnCodSituacaoCVCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioInspetor", DbType="Int")]
		public System.Nullable<int> CodUsuarioInspetor
		{
			get
			{
				return this._CodUsuarioInspetor;
			}
			set
			{
				if ((this._CodUsuarioInspetor != value))
				{
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodUsuarioInspetorChanging(value);
					this.SendPropertyChanging();
					this._CodUsuarioInspetor = value;
					this.SendPropertyChanged("CodUsuarioInspetor");
					this.OnCodUsuarioInspetorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioResposavelTecnico", DbType="Int")]
		public System.Nullable<int> CodUsuarioResposavelTecnico
		{
			get
			{
				return this._CodUsuarioResposavelTecnico;
			}
			set
			{
				if ((this._CodUsuarioResposavelTecnico != value))
				{
					if (this._Usuario1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodUsuarioResposavelTecnicoChanging(value);
					this.SendPropertyChanging();
					this._CodUsuarioResposavelTecnico = value;
					this.SendPropertyChanged("CodUsuarioResposavelTecnico");
					this.OnCodUsuarioResposavelTecnicoChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCidade", DbType="Int NOT NULL")]
		public int CodCidade
		{
			get
			{
				return this._CodCidade;
			}
			set
			{
				if ((this._CodCidade != value))
				{
					this.OnCodCidadeChanging(value);
					this.SendPropertyChanging();
					this._CodCidade = value;
					this.SendPropertyChanged("CodCidade");
					this.OnCodCidadeChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCSV", DbType="Int")]
		public System.Nullable<int> NumeroCSV
		{
			get
			{
				return this._NumeroCSV;
			}
			set
			{
				if ((this._NumeroCSV != value))
				{
					this.OnNumeroCSVChanging(value);
					this.SendPropertyChanging();
					this._NumeroCSV = value;
					this.SendPropertyChanged("NumeroCSV");
					this.OnNumeroCSVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InspecionadoForaBahia", DbType="Bit NOT NULL")]
		public bool InspecionadoForaBahia
		{
			get
			{
				return this._InspecionadoForaBahia;
			}
			set
			{
				if ((this._InspecionadoForaBahia != value))
				{
					this.OnInspecionadoForaBahiaChanging(value);
					this.SendPropertyChanging();
					this._InspecionadoForaBahia = value;
					this.SendPropertyChanged("InspecionadoForaBahia");
					this.OnInspecionadoForaBahiaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCVC", Storage="_Usuario", ThisKey="CodUsuarioInspetor", OtherKey="CodUsuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario.Entity = null;
						previousValue.InspecaoCVCs.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.InspecaoCVCs.Add(this);
						this._CodUsuarioInspetor = value.CodUsuario;
					}
					else
					{
						this._CodUsuarioInspetor = default(Nullable<int>);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCVC1", Storage="_Usuario1", ThisKey="CodUsuarioResposavelTecnico", OtherKey="CodUsuario", IsForeignKey=true)]
		public Usuario Usuario1
		{
			get
			{
				return this._Usuario1.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario1.Entity;
				if (((previousValue != value) 
							|| (this._Usuario1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario1.Entity = null;
						previousValue.InspecaoCVCs1.Remove(this);
					}
					this._Usuario1.Entity = value;
					if ((value != null))
					{
						value.InspecaoCVCs1.Add(this);
						this._CodUsuarioResposavelTecnico = value.CodUsuario;
					}
					else
					{
						this._CodUsuarioResposavelTecnico = default(Nullable<int>);
					}
					this.SendPropertyChanged("Usuario1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCVC", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoCVC = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoCVC = this;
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
