namespace VistoriaPro.PELSATRA.Negocio.Persistencia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Tabela de relacionamento de dados entre a tabela de dados específicos enviados na consulta ao Serpro e a inspeção
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCSVSerproDadosEspecificos")]
	public partial class InspecaoCSVSerproDadosEspecifico : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodInspecaoCSVSerproDadosEspecifico;

		private int _CodInspecao;

		private int _CodDadosEspecificoCSV;

		private string _Valor;

		private EntityRef<DadosEspecificoCSV> _DadosEspecificoCSV;

		private EntityRef<InspecaoCSVSerpro> _InspecaoCSVSerpro;

	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnCodInspecaoCSVSerproDadosEspecificoChanging(int value);
	partial void OnCodInspecaoCSVSerproDadosEspecificoChanged();
	partial void OnCodInspecaoChanging(int value);
	partial void OnCodInspecaoChanged();
	partial void OnCodDadosEspecificoCSVChanging(int value);
	partial void OnCodDadosEspecificoCSVChanged();
	partial void OnValorChanging(string value);
	partial void OnValorChanged();
	#endregion

		public InspecaoCSVSerproDadosEspecifico()
		{
			this._DadosEspecificoCSV = default(EntityRef<DadosEspecificoCSV>);
			this._InspecaoCSVSerpro = default(EntityRef<InspecaoCSVSerpro>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoCSVSerproDadosEspecifico", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodInspecaoCSVSerproDadosEspecifico
		{
			get
			{
				return this._CodInspecaoCSVSerproDadosEspecifico;
			}
			set
			{
				if ((this._CodInspecaoCSVSerproDadosEspecifico != value))
				{
					this.OnCodInspecaoCSVSerproDadosEspecificoChanging(value);
					this.SendPropertyChanging();
					this._CodInspecaoCSVSerproDadosEspecifico = value;
					this.SendPropertyChanged("CodInspecaoCSVSerproDadosEspecifico");
					this.OnCodInspecaoCSVSerproDadosEspecificoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecao", DbType="Int NOT NULL")]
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
					if (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue)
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodDadosEspecificoCSV", DbType="Int NOT NULL")]
		public int CodDadosEspecificoCSV
		{
			get
			{
				return this._CodDadosEspecificoCSV;
			}
			set
			{
				if ((this._CodDadosEspecificoCSV != value))
				{
					if (this._DadosEspecificoCSV.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodDadosEspecificoCSVChanging(value);
					this.SendPropertyChanging();
					this._CodDadosEspecificoCSV = value;
					this.SendPropertyChanged("CodDadosEspecificoCSV");
					this.OnCodDadosEspecificoCSVChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valor", DbType="VarChar(255)")]
		public string Valor
		{
			get
			{
				return this._Valor;
			}
			set
			{
				if ((this._Valor != value))
				{
					this.OnValorChanging(value);
					this.SendPropertyChanging();
					this._Valor = value;
					this.SendPropertyChanged("Valor");
					this.OnValorChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DadosEspecificoCSV_InspecaoCSVSerproDadosEspecifico", Storage="_DadosEspecificoCSV", ThisKey="CodDadosEspecificoCSV", OtherKey="CodDadosEspecificoCSV", IsForeignKey=true)]
		public DadosEspecificoCSV DadosEspecificoCSV
		{
			get
			{
				return this._DadosEspecificoCSV.Entity;
			}
			set
			{
				DadosEspecificoCSV previousValue = this._DadosEspecificoCSV.Entity;
				if (((previousValue != value) 
							|| (this._DadosEspecificoCSV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DadosEspecificoCSV.Entity = null;
						previousValue.InspecaoCSVSerproDadosEspecificos.Remove(this);
					}
					this._DadosEspecificoCSV.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVSerproDadosEspecificos.Add(this);
						this._CodDadosEspecificoCSV = value.CodDadosEspecificoCSV;
					}
					else
					{
						this._CodDadosEspecificoCSV = default(int);
					}
					this.SendPropertyChanged("DadosEspecificoCSV");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerpro_InspecaoCSVSerproDadosEspecifico", Storage="_InspecaoCSVSerpro", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true)]
		public InspecaoCSVSerpro InspecaoCSVSerpro
		{
			get
			{
				return this._InspecaoCSVSerpro.Entity;
			}
			set
			{
				InspecaoCSVSerpro previousValue = this._InspecaoCSVSerpro.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSVSerpro.Entity = null;
						previousValue.InspecaoCSVSerproDadosEspecificos.Remove(this);
					}
					this._InspecaoCSVSerpro.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVSerproDadosEspecificos.Add(this);
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoCSVSerpro");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCSVSerpro")]
	public partial class InspecaoCSVSerpro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodInspecao;

		private System.Nullable<int> _CodMovimentoCSV;

		private System.Nullable<int> _CodTipoCSV;

		private System.Nullable<int> _CodSituacaoCSV;

		private System.Nullable<System.DateTime> _DataVencimento;

		private string _NumeroCSV;

		private string _Observacao;

		private string _RENAVAM;

		private System.Data.Linq.Binary _DianteiraANTT;

		private System.Data.Linq.Binary _TraseiraANTT;

		private bool _Prossiga;

		private EntitySet<InspecaoCSVSerproEscopoCSV> _InspecaoCSVSerproEscopoCSVs;

		private EntitySet<InspecaoCSVSerproDadosEspecifico> _InspecaoCSVSerproDadosEspecificos;

		private EntityRef<InspecaoCSVSerproCI> _InspecaoCSVSerproCI;

		private EntitySet<InspecaoCI> _InspecaoCIs;

		private EntityRef<Inspecao> _Inspecao;

	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnCodInspecaoChanging(int value);
	partial void OnCodInspecaoChanged();
	partial void OnCodMovimentoCSVChanging(System.Nullable<int> value);
	partial void OnCodMovimentoCSVChanged();
	partial void OnCodTipoCSVChanging(System.Nullable<int> value);
	partial void OnCodTipoCSVChanged();
	partial void OnCodSituacaoCSVChanging(System.Nullable<int> value);
	partial void OnCodSituacaoCSVChanged();
	partial void OnDataVencimentoChanging(System.Nullable<System.DateTime> value);
	partial void OnDataVencimentoChanged();
	partial void OnNumeroCSVChanging(string value);
	partial void OnNumeroCSVChanged();
	partial void OnObservacaoChanging(string value);
	partial void OnObservacaoChanged();
	partial void OnRENAVAMChanging(string value);
	partial void OnRENAVAMChanged();
	partial void OnDianteiraANTTChanging(System.Data.Linq.Binary value);
	partial void OnDianteiraANTTChanged();
	partial void OnTraseiraANTTChanging(System.Data.Linq.Binary value);
	partial void OnTraseiraANTTChanged();
	partial void OnProssigaChanging(bool value);
	partial void OnProssigaChanged();
	#endregion

		public InspecaoCSVSerpro()
		{
			this._InspecaoCSVSerproEscopoCSVs = new EntitySet<InspecaoCSVSerproEscopoCSV>(new Action<InspecaoCSVSerproEscopoCSV>(this.attach_InspecaoCSVSerproEscopoCSVs), new Action<InspecaoCSVSerproEscopoCSV>(this.detach_InspecaoCSVSerproEscopoCSVs));
			this._InspecaoCSVSerproDadosEspecificos = new EntitySet<InspecaoCSVSerproDadosEspecifico>(new Action<InspecaoCSVSerproDadosEspecifico>(this.attach_InspecaoCSVSerproDadosEspecificos), new Action<InspecaoCSVSerproDadosEspecifico>(this.detach_InspecaoCSVSerproDadosEspecificos));
			this._InspecaoCSVSerproCI = default(EntityRef<InspecaoCSVSerproCI>);
			this._InspecaoCIs = new EntitySet<InspecaoCI>(new Action<InspecaoCI>(this.attach_InspecaoCIs), new Action<InspecaoCI>(this.detach_InspecaoCIs));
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimentoCSV", DbType="Int")]
		public System.Nullable<int> CodMovimentoCSV
		{
			get
			{
				return this._CodMovimentoCSV;
			}
			set
			{
				if ((this._CodMovimentoCSV != value))
				{
					this.OnCodMovimentoCSVChanging(value);
					this.SendPropertyChanging();
					this._CodMovimentoCSV = value;
					this.SendPropertyChanged("CodMovimentoCSV");
					this.OnCodMovimentoCSVChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoCSV", DbType="Int")]
		public System.Nullable<int> CodTipoCSV
		{
			get
			{
				return this._CodTipoCSV;
			}
			set
			{
				if ((this._CodTipoCSV != value))
				{
					this.OnCodTipoCSVChanging(value);
					this.SendPropertyChanging();
					this._CodTipoCSV = value;
					this.SendPropertyChanged("CodTipoCSV");
					this.OnCodTipoCSVChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoCSV", DbType="Int")]
		public System.Nullable<int> CodSituacaoCSV
		{
			get
			{
				return this._CodSituacaoCSV;
			}
			set
			{
				if ((this._CodSituacaoCSV != value))
				{
					this.OnCodSituacaoCSVChanging(value);
					this.SendPropertyChanging();
					this._CodSituacaoCSV = value;
					this.SendPropertyChanged("CodSituacaoCSV");
					this.OnCodSituacaoCSVChanged();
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCSV", DbType="VarChar(20)")]
		public string NumeroCSV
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Observacao", DbType="VarChar(2000)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RENAVAM", DbType="VarChar(11)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DianteiraANTT", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary DianteiraANTT
		{
			get
			{
				return this._DianteiraANTT;
			}
			set
			{
				if ((this._DianteiraANTT != value))
				{
					this.OnDianteiraANTTChanging(value);
					this.SendPropertyChanging();
					this._DianteiraANTT = value;
					this.SendPropertyChanged("DianteiraANTT");
					this.OnDianteiraANTTChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TraseiraANTT", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary TraseiraANTT
		{
			get
			{
				return this._TraseiraANTT;
			}
			set
			{
				if ((this._TraseiraANTT != value))
				{
					this.OnTraseiraANTTChanging(value);
					this.SendPropertyChanging();
					this._TraseiraANTT = value;
					this.SendPropertyChanged("TraseiraANTT");
					this.OnTraseiraANTTChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prossiga", DbType="Bit NOT NULL")]
		public bool Prossiga
		{
			get
			{
				return this._Prossiga;
			}
			set
			{
				if ((this._Prossiga != value))
				{
					this.OnProssigaChanging(value);
					this.SendPropertyChanging();
					this._Prossiga = value;
					this.SendPropertyChanged("Prossiga");
					this.OnProssigaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerpro_InspecaoCSVSerproEscopoCSV", Storage="_InspecaoCSVSerproEscopoCSVs", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoCSVSerproEscopoCSV> InspecaoCSVSerproEscopoCSVs
		{
			get
			{
				return this._InspecaoCSVSerproEscopoCSVs;
			}
			set
			{
				this._InspecaoCSVSerproEscopoCSVs.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerpro_InspecaoCSVSerproDadosEspecifico", Storage="_InspecaoCSVSerproDadosEspecificos", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoCSVSerproDadosEspecifico> InspecaoCSVSerproDadosEspecificos
		{
			get
			{
				return this._InspecaoCSVSerproDadosEspecificos;
			}
			set
			{
				this._InspecaoCSVSerproDadosEspecificos.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerpro_InspecaoCSVSerproCI", Storage="_InspecaoCSVSerproCI", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCSVSerproCI InspecaoCSVSerproCI
		{
			get
			{
				return this._InspecaoCSVSerproCI.Entity;
			}
			set
			{
				InspecaoCSVSerproCI previousValue = this._InspecaoCSVSerproCI.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCSVSerproCI.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSVSerproCI.Entity = null;
						previousValue.InspecaoCSVSerpro = null;
					}
					this._InspecaoCSVSerproCI.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVSerpro = this;
					}
					this.SendPropertyChanged("InspecaoCSVSerproCI");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerpro_InspecaoCI", Storage="_InspecaoCIs", ThisKey="CodInspecao", OtherKey="CodInspecaoCSVSerpro")]
		public EntitySet<InspecaoCI> InspecaoCIs
		{
			get
			{
				return this._InspecaoCIs;
			}
			set
			{
				this._InspecaoCIs.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCSVSerpro", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoCSVSerpro = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVSerpro = this;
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

		private void attach_InspecaoCSVSerproEscopoCSVs(InspecaoCSVSerproEscopoCSV entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVSerpro = this;
		}

		private void detach_InspecaoCSVSerproEscopoCSVs(InspecaoCSVSerproEscopoCSV entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVSerpro = null;
		}

		private void attach_InspecaoCSVSerproDadosEspecificos(InspecaoCSVSerproDadosEspecifico entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVSerpro = this;
		}

		private void detach_InspecaoCSVSerproDadosEspecificos(InspecaoCSVSerproDadosEspecifico entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVSerpro = null;
		}

		private void attach_InspecaoCIs(InspecaoCI entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVSerpro = this;
		}

		private void detach_InspecaoCIs(InspecaoCI entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVSerpro = null;
		}
	}
}
#pragma warning restore 1591
