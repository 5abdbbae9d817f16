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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCIDERMG")]
	public class InspecaoCIDERMG : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private System.Nullable<int> _CodMovimentoCIDERMG;
		
		private int _CodSituacaoCIDERMG;
		
		private string _RG;
		
		private System.Nullable<int> _NumeroLaudo;
		
		private System.Nullable<int> _DigitoVerificador;
		
		private string _RENAVAM;
		
		private string _Observacao;
		
		private string _NumeroEndereco;
		
		private string _ComplementoEndreceo;
		
		private string _Bairro;
		
		private string _InscricaoEstadual;
		
		private string _InscricaoMunicipal;
		
		private decimal _ValorNF;
		
		private string _URL;
		
		private System.Nullable<int> _CodResponsavelTecnico;
		
		private System.Nullable<int> _CodInspetor;
		
		private EntityRef<Usuario> _Usuario;
		
		private EntityRef<Usuario> _Usuario1;
		
		private EntityRef<Inspecao> _Inspecao;

		public InspecaoCIDERMG()
		{
			this._Usuario = default(EntityRef<Usuario>);
			this._Usuario1 = default(EntityRef<Usuario>);
			this._Inspecao = default(EntityRef<Inspecao>);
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
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimentoCIDERMG", DbType="Int")]
		public System.Nullable<int> CodMovimentoCIDERMG
		{
			get
			{
				return this._CodMovimentoCIDERMG;
			}
			set
			{
				if ((this._CodMovimentoCIDERMG != value))
				{
					this.SendPropertyChanging();
					this._CodMovimentoCIDERMG = value;
					this.SendPropertyChanged("CodMovimentoCIDERMG");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoCIDERMG", DbType="Int NOT NULL")]
		public int CodSituacaoCIDERMG
		{
			get
			{
				return this._CodSituacaoCIDERMG;
			}
			set
			{
				if ((this._CodSituacaoCIDERMG != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoCIDERMG = value;
					this.SendPropertyChanged("CodSituacaoCIDERMG");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RG", DbType="VarChar(12)")]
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
					this.SendPropertyChanging();
					this._RENAVAM = value;
					this.SendPropertyChanged("RENAVAM");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroEndereco", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComplementoEndreceo", DbType="VarChar(100)")]
		public string ComplementoEndreceo
		{
			get
			{
				return this._ComplementoEndreceo;
			}
			set
			{
				if ((this._ComplementoEndreceo != value))
				{
					this.SendPropertyChanging();
					this._ComplementoEndreceo = value;
					this.SendPropertyChanged("ComplementoEndreceo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bairro", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InscricaoEstadual", DbType="VarChar(15)")]
		public string InscricaoEstadual
		{
			get
			{
				return this._InscricaoEstadual;
			}
			set
			{
				if ((this._InscricaoEstadual != value))
				{
					this.SendPropertyChanging();
					this._InscricaoEstadual = value;
					this.SendPropertyChanged("InscricaoEstadual");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InscricaoMunicipal", DbType="VarChar(15)")]
		public string InscricaoMunicipal
		{
			get
			{
				return this._InscricaoMunicipal;
			}
			set
			{
				if ((this._InscricaoMunicipal != value))
				{
					this.SendPropertyChanging();
					this._InscricaoMunicipal = value;
					this.SendPropertyChanged("InscricaoMunicipal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValorNF", DbType="Decimal(9,2) NOT NULL")]
		public decimal ValorNF
		{
			get
			{
				return this._ValorNF;
			}
			set
			{
				if ((this._ValorNF != value))
				{
					this.SendPropertyChanging();
					this._ValorNF = value;
					this.SendPropertyChanged("ValorNF");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_URL", DbType="VarChar(MAX)")]
		public string URL
		{
			get
			{
				return this._URL;
			}
			set
			{
				if ((this._URL != value))
				{
					this.SendPropertyChanging();
					this._URL = value;
					this.SendPropertyChanged("URL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodResponsavelTecnico", DbType="Int")]
		public System.Nullable<int> CodResponsavelTecnico
		{
			get
			{
				return this._CodResponsavelTecnico;
			}
			set
			{
				if ((this._CodResponsavelTecnico != value))
				{
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodResponsavelTecnico = value;
					this.SendPropertyChanged("CodResponsavelTecnico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspetor", DbType="Int")]
		public System.Nullable<int> CodInspetor
		{
			get
			{
				return this._CodInspetor;
			}
			set
			{
				if ((this._CodInspetor != value))
				{
					if (this._Usuario1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspetor = value;
					this.SendPropertyChanged("CodInspetor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCIDERMG", Storage="_Usuario", ThisKey="CodResponsavelTecnico", OtherKey="CodUsuario", IsForeignKey=true)]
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
						previousValue.InspecaoCIDERMGs.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.InspecaoCIDERMGs.Add(this);
						this._CodResponsavelTecnico = value.CodUsuario;
					}
					else
					{
						this._CodResponsavelTecnico = default(Nullable<int>);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCIDERMG1", Storage="_Usuario1", ThisKey="CodInspetor", OtherKey="CodUsuario", IsForeignKey=true)]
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
						previousValue.InspecaoCIDERMGs1.Remove(this);
					}
					this._Usuario1.Entity = value;
					if ((value != null))
					{
						value.InspecaoCIDERMGs1.Add(this);
						this._CodInspetor = value.CodUsuario;
					}
					else
					{
						this._CodInspetor = default(Nullable<int>);
					}
					this.SendPropertyChanged("Usuario1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCIDERMG", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoCIDERMG = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoCIDERMG = this;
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCITV")]
	public class InspecaoCITV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private int _NumeroCITV;
		
		private string _TipoEixo;
		
		private string _ClasseServico;
		
		private string _ClasseCarga;
		
		private string _TipoCaixa;
		
		private string _LimitadorVelocidadeMarca;
		
		private string _LimitadorVelocidadeNumero;
		
		private EntityRef<Inspecao> _Inspecao;

		public InspecaoCITV()
		{
			this._Inspecao = default(EntityRef<Inspecao>);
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
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCITV", DbType="Int NOT NULL")]
		public int NumeroCITV
		{
			get
			{
				return this._NumeroCITV;
			}
			set
			{
				if ((this._NumeroCITV != value))
				{
					this.SendPropertyChanging();
					this._NumeroCITV = value;
					this.SendPropertyChanged("NumeroCITV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoEixo", DbType="VarChar(50)")]
		public string TipoEixo
		{
			get
			{
				return this._TipoEixo;
			}
			set
			{
				if ((this._TipoEixo != value))
				{
					this.SendPropertyChanging();
					this._TipoEixo = value;
					this.SendPropertyChanged("TipoEixo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClasseServico", DbType="VarChar(50)")]
		public string ClasseServico
		{
			get
			{
				return this._ClasseServico;
			}
			set
			{
				if ((this._ClasseServico != value))
				{
					this.SendPropertyChanging();
					this._ClasseServico = value;
					this.SendPropertyChanged("ClasseServico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClasseCarga", DbType="VarChar(50)")]
		public string ClasseCarga
		{
			get
			{
				return this._ClasseCarga;
			}
			set
			{
				if ((this._ClasseCarga != value))
				{
					this.SendPropertyChanging();
					this._ClasseCarga = value;
					this.SendPropertyChanged("ClasseCarga");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoCaixa", DbType="VarChar(50)")]
		public string TipoCaixa
		{
			get
			{
				return this._TipoCaixa;
			}
			set
			{
				if ((this._TipoCaixa != value))
				{
					this.SendPropertyChanging();
					this._TipoCaixa = value;
					this.SendPropertyChanged("TipoCaixa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitadorVelocidadeMarca", DbType="VarChar(50)")]
		public string LimitadorVelocidadeMarca
		{
			get
			{
				return this._LimitadorVelocidadeMarca;
			}
			set
			{
				if ((this._LimitadorVelocidadeMarca != value))
				{
					this.SendPropertyChanging();
					this._LimitadorVelocidadeMarca = value;
					this.SendPropertyChanged("LimitadorVelocidadeMarca");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitadorVelocidadeNumero", DbType="VarChar(50)")]
		public string LimitadorVelocidadeNumero
		{
			get
			{
				return this._LimitadorVelocidadeNumero;
			}
			set
			{
				if ((this._LimitadorVelocidadeNumero != value))
				{
					this.SendPropertyChanging();
					this._LimitadorVelocidadeNumero = value;
					this.SendPropertyChanged("LimitadorVelocidadeNumero");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCITV", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoCITV = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoCITV = this;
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCPSV")]
	public class InspecaoCPSV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private int _CodMovimentoISV;
		
		private decimal _Comprimento;
		
		private System.Nullable<System.DateTime> _DataEmissao;
		
		private System.Nullable<System.DateTime> _DataVencimento;
		
		private System.Nullable<int> _NumeroCPSV;
		
		private System.Nullable<int> _DigitoVerificadorCPSV;
		
		private int _CodSituacaoCPSV;
		
		private System.Nullable<int> _CodUsuarioInspetor;
		
		private System.Nullable<int> _CodUsuarioResposavelTecnico;
		
		private string _Observacao;
		
		private int _CodCidade;
		
		private System.Nullable<int> _NumeroConsultaBIN;
		
		private EntityRef<Usuario> _Usuario;
		
		private EntityRef<Usuario> _Usuario1;
		
		private EntityRef<Inspecao> _Inspecao;

		public InspecaoCPSV()
		{
			this._Usuario = default(EntityRef<Usuario>);
			this._Usuario1 = default(EntityRef<Usuario>);
			this._Inspecao = default(EntityRef<Inspecao>);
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
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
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
					this.SendPropertyChanging();
					this._CodMovimentoISV = value;
					this.SendPropertyChanged("CodMovimentoISV");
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
					this.SendPropertyChanging();
					this._Comprimento = value;
					this.SendPropertyChanged("Comprimento");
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
					this.SendPropertyChanging();
					this._DataVencimento = value;
					this.SendPropertyChanged("DataVencimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCPSV", DbType="Int")]
		public System.Nullable<int> NumeroCPSV
		{
			get
			{
				return this._NumeroCPSV;
			}
			set
			{
				if ((this._NumeroCPSV != value))
				{
					this.SendPropertyChanging();
					this._NumeroCPSV = value;
					this.SendPropertyChanged("NumeroCPSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DigitoVerificadorCPSV", DbType="Int")]
		public System.Nullable<int> DigitoVerificadorCPSV
		{
			get
			{
				return this._DigitoVerificadorCPSV;
			}
			set
			{
				if ((this._DigitoVerificadorCPSV != value))
				{
					this.SendPropertyChanging();
					this._DigitoVerificadorCPSV = value;
					this.SendPropertyChanged("DigitoVerificadorCPSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoCPSV", DbType="Int NOT NULL")]
		public int CodSituacaoCPSV
		{
			get
			{
				return this._CodSituacaoCPSV;
			}
			set
			{
				if ((this._CodSituacaoCPSV != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoCPSV = value;
					this.SendPropertyChanged("CodSituacaoCPSV");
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
					this.SendPropertyChanging();
					this._CodUsuarioInspetor = value;
					this.SendPropertyChanged("CodUsuarioInspetor");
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
					this.SendPropertyChanging();
					this._CodUsuarioResposavelTecnico = value;
					this.SendPropertyChanged("CodUsuarioResposavelTecnico");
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
					this.SendPropertyChanging();
					this._CodCidade = value;
					this.SendPropertyChanged("CodCidade");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCPSV", Storage="_Usuario", ThisKey="CodUsuarioInspetor", OtherKey="CodUsuario", IsForeignKey=true)]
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
						previousValue.InspecaoCPSVs.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.InspecaoCPSVs.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCPSV1", Storage="_Usuario1", ThisKey="CodUsuarioResposavelTecnico", OtherKey="CodUsuario", IsForeignKey=true)]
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
						previousValue.InspecaoCPSVs1.Remove(this);
					}
					this._Usuario1.Entity = value;
					if ((value != null))
					{
						value.InspecaoCPSVs1.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCPSV", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoCPSV = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoCPSV = this;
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
