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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCSV")]
	public class InspecaoCSV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private int _CodMovimentoISV;
		
		private System.DateTime _DataEmissao;
		
		private System.DateTime _DataVencimento;
		
		private System.Nullable<int> _NumeroAutorizacao;
		
		private System.Nullable<int> _NumeroCSV;
		
		private System.Nullable<int> _DigitoVerificadorCSV;
		
		private int _CodTipoCSV;
		
		private string _Observacao;
		
		private int _CodSituacaoCSV;
		
		private System.Nullable<int> _CodUsuarioInspetor;
		
		private System.Nullable<int> _CodUsuarioResposavelTecnico;

		private System.Nullable<int> _NumeroCSVOriginal;

		private System.Nullable<int> _CodInspecaoCI;

		private System.Nullable<int> _NumeroConsultaBIN;

		private System.Nullable<int> _NumeroCITV;

		private System.Nullable<int> _NumeroNaoConformidade;
		
		private string _RENAVAM;

		private System.Data.Linq.Binary _DianteiraANTT;

		private System.Data.Linq.Binary _TraseiraANTT;

		private System.Nullable<int> _CodCheckList;

		private EntitySet<InspecaoEscopo> _InspecaoEscopos;

		private EntityRef<InspecaoCSVCI> _InspecaoCSVCI;

		private EntityRef<Checklist> _Checklist;

		private EntityRef<Usuario> _Usuario;

		private EntityRef<Usuario> _Usuario1;

		private EntityRef<Inspecao> _Inspecao;

		public InspecaoCSV()
		{
			this._InspecaoEscopos = new EntitySet<InspecaoEscopo>(new Action<InspecaoEscopo>(this.attach_InspecaoEscopos), new Action<InspecaoEscopo>(this.detach_InspecaoEscopos));
			this._InspecaoCSVCI = default(EntityRef<InspecaoCSVCI>);
			this._Checklist = default(EntityRef<Checklist>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEmissao", DbType="DateTime NOT NULL")]
		public System.DateTime DataEmissao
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroAutorizacao", DbType="Int")]
		public System.Nullable<int> NumeroAutorizacao
		{
			get
			{
				return this._NumeroAutorizacao;
			}
			set
			{
				if ((this._NumeroAutorizacao != value))
				{
					this.SendPropertyChanging();
					this._NumeroAutorizacao = value;
					this.SendPropertyChanged("NumeroAutorizacao");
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
					this.SendPropertyChanging();
					this._NumeroCSV = value;
					this.SendPropertyChanged("NumeroCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DigitoVerificadorCSV", DbType="Int")]
		public System.Nullable<int> DigitoVerificadorCSV
		{
			get
			{
				return this._DigitoVerificadorCSV;
			}
			set
			{
				if ((this._DigitoVerificadorCSV != value))
				{
					this.SendPropertyChanging();
					this._DigitoVerificadorCSV = value;
					this.SendPropertyChanged("DigitoVerificadorCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoCSV", DbType="Int NOT NULL")]
		public int CodTipoCSV
		{
			get
			{
				return this._CodTipoCSV;
			}
			set
			{
				if ((this._CodTipoCSV != value))
				{
					this.SendPropertyChanging();
					this._CodTipoCSV = value;
					this.SendPropertyChanged("CodTipoCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Observacao", DbType="Text", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoCSV", DbType="Int NOT NULL")]
		public int CodSituacaoCSV
		{
			get
			{
				return this._CodSituacaoCSV;
			}
			set
			{
				if ((this._CodSituacaoCSV != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoCSV = value;
					this.SendPropertyChanged("CodSituacaoCSV");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCSVOriginal", DbType="Int")]
		public System.Nullable<int> NumeroCSVOriginal
		{
			get
			{
				return this._NumeroCSVOriginal;
			}
			set
			{
				if ((this._NumeroCSVOriginal != value))
				{
					this.SendPropertyChanging();
					this._NumeroCSVOriginal = value;
					this.SendPropertyChanged("NumeroCSVOriginal");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoCI", DbType="Int")]
		public System.Nullable<int> CodInspecaoCI
		{
			get
			{
				return this._CodInspecaoCI;
			}
			set
			{
				if ((this._CodInspecaoCI != value))
				{
					this.SendPropertyChanging();
					this._CodInspecaoCI = value;
					this.SendPropertyChanged("CodInspecaoCI");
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCITV", DbType="Int")]
		public System.Nullable<int> NumeroCITV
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroNaoConformidade", DbType="Int")]
		public System.Nullable<int> NumeroNaoConformidade
		{
			get
			{
				return this._NumeroNaoConformidade;
			}
			set
			{
				if ((this._NumeroNaoConformidade != value))
				{
					this.SendPropertyChanging();
					this._NumeroNaoConformidade = value;
					this.SendPropertyChanged("NumeroNaoConformidade");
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
					this.SendPropertyChanging();
					this._RENAVAM = value;
					this.SendPropertyChanged("RENAVAM");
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
					this.SendPropertyChanging();
					this._DianteiraANTT = value;
					this.SendPropertyChanged("DianteiraANTT");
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
					this.SendPropertyChanging();
					this._TraseiraANTT = value;
					this.SendPropertyChanged("TraseiraANTT");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCheckList", DbType="Int")]
		public System.Nullable<int> CodCheckList
		{
			get
			{
				return this._CodCheckList;
			}
			set
			{
				if ((this._CodCheckList != value))
				{
					if (this._Checklist.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCheckList = value;
					this.SendPropertyChanged("CodCheckList");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSV_InspecaoEscopo", Storage="_InspecaoEscopos", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoEscopo> InspecaoEscopos
		{
			get
			{
				return this._InspecaoEscopos;
			}
			set
			{
				this._InspecaoEscopos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSV_InspecaoCSVCI", Storage="_InspecaoCSVCI", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCSVCI InspecaoCSVCI
		{
			get
			{
				return this._InspecaoCSVCI.Entity;
			}
			set
			{
				InspecaoCSVCI previousValue = this._InspecaoCSVCI.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCSVCI.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSVCI.Entity = null;
						previousValue.InspecaoCSV = null;
					}
					this._InspecaoCSVCI.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSV = this;
					}
					this.SendPropertyChanged("InspecaoCSVCI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_InspecaoCSV", Storage="_Checklist", ThisKey="CodCheckList", OtherKey="CodCheckList", IsForeignKey=true)]
		public Checklist Checklist
		{
			get
			{
				return this._Checklist.Entity;
			}
			set
			{
				Checklist previousValue = this._Checklist.Entity;
				if (((previousValue != value) 
							|| (this._Checklist.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Checklist.Entity = null;
						previousValue.InspecaoCSV.Remove(this);
					}
					this._Checklist.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSV.Add(this);
						this._CodCheckList = value.CodCheckList;
					}
					else
					{
						this._CodCheckList = default(Nullable<int>);
					}
					this.SendPropertyChanged("Checklist");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCSV", Storage="_Usuario", ThisKey="CodUsuarioInspetor", OtherKey="CodUsuario", IsForeignKey=true)]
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
						previousValue.InspecaoCSVs.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVs.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCSV1", Storage="_Usuario1", ThisKey="CodUsuarioResposavelTecnico", OtherKey="CodUsuario", IsForeignKey=true)]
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
						previousValue.InspecaoCSVs1.Remove(this);
					}
					this._Usuario1.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVs1.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCSV", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.InspecaoCSV = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSV = this;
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
				
		private void attach_InspecaoEscopos(InspecaoEscopo entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSV = this;
		}
		
		private void detach_InspecaoEscopos(InspecaoEscopo entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSV = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CondicaoVistoria")]
	public class CondicaoVistoria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodGrupoVistoria;
		
		private int _CodItemVistoria;
		
		private int _CodCondicaoVistoria;
		
		private string _Descricao;
		
		private bool _Aprovado;
		
		private bool _Reprovado;
		
		private bool _NaoAplicado;
		
		private bool _Ativo;
		
		private string _Sigla;
		
		private System.Nullable<int> _CodDETRANSP;

		private bool _AprovadoComRestricao;

		private bool _SuspeitaAdulteracao;

		private EntitySet<InspecaoLaudoCondicaoVistoria> _InspecaoLaudoCondicaoVistorias;

		private EntitySet<InspecaoMovelCondicao> _InspecaoMovelCondicaos;

		private EntityRef<ItemVistoria> _ItemVistoria;

		public CondicaoVistoria()
		{
			this._InspecaoLaudoCondicaoVistorias = new EntitySet<InspecaoLaudoCondicaoVistoria>(new Action<InspecaoLaudoCondicaoVistoria>(this.attach_InspecaoLaudoCondicaoVistorias), new Action<InspecaoLaudoCondicaoVistoria>(this.detach_InspecaoLaudoCondicaoVistorias));
			this._InspecaoMovelCondicaos = new EntitySet<InspecaoMovelCondicao>(new Action<InspecaoMovelCondicao>(this.attach_InspecaoMovelCondicaos), new Action<InspecaoMovelCondicao>(this.detach_InspecaoMovelCondicaos));
			this._ItemVistoria = default(EntityRef<ItemVistoria>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoVistoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodGrupoVistoria
		{
			get
			{
				return this._CodGrupoVistoria;
			}
			set
			{
				if ((this._CodGrupoVistoria != value))
				{
					if (this._ItemVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoVistoria = value;
					this.SendPropertyChanged("CodGrupoVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodItemVistoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodItemVistoria
		{
			get
			{
				return this._CodItemVistoria;
			}
			set
			{
				if ((this._CodItemVistoria != value))
				{
					if (this._ItemVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodItemVistoria = value;
					this.SendPropertyChanged("CodItemVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCondicaoVistoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodCondicaoVistoria
		{
			get
			{
				return this._CodCondicaoVistoria;
			}
			set
			{
				if ((this._CodCondicaoVistoria != value))
				{
					this.SendPropertyChanging();
					this._CodCondicaoVistoria = value;
					this.SendPropertyChanged("CodCondicaoVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string Descricao
		{
			get
			{
				return this._Descricao;
			}
			set
			{
				if ((this._Descricao != value))
				{
					this.SendPropertyChanging();
					this._Descricao = value;
					this.SendPropertyChanged("Descricao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Aprovado", DbType="Bit NOT NULL")]
		public bool Aprovado
		{
			get
			{
				return this._Aprovado;
			}
			set
			{
				if ((this._Aprovado != value))
				{
					this.SendPropertyChanging();
					this._Aprovado = value;
					this.SendPropertyChanged("Aprovado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reprovado", DbType="Bit NOT NULL")]
		public bool Reprovado
		{
			get
			{
				return this._Reprovado;
			}
			set
			{
				if ((this._Reprovado != value))
				{
					this.SendPropertyChanging();
					this._Reprovado = value;
					this.SendPropertyChanged("Reprovado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NaoAplicado", DbType="Bit NOT NULL")]
		public bool NaoAplicado
		{
			get
			{
				return this._NaoAplicado;
			}
			set
			{
				if ((this._NaoAplicado != value))
				{
					this.SendPropertyChanging();
					this._NaoAplicado = value;
					this.SendPropertyChanged("NaoAplicado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ativo", DbType="Bit NOT NULL")]
		public bool Ativo
		{
			get
			{
				return this._Ativo;
			}
			set
			{
				if ((this._Ativo != value))
				{
					this.SendPropertyChanging();
					this._Ativo = value;
					this.SendPropertyChanged("Ativo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sigla", DbType="VarChar(20)")]
		public string Sigla
		{
			get
			{
				return this._Sigla;
			}
			set
			{
				if ((this._Sigla != value))
				{
					this.SendPropertyChanging();
					this._Sigla = value;
					this.SendPropertyChanged("Sigla");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodDETRANSP", DbType="Int")]
		public System.Nullable<int> CodDETRANSP
		{
			get
			{
				return this._CodDETRANSP;
			}
			set
			{
				if ((this._CodDETRANSP != value))
				{
					this.SendPropertyChanging();
					this._CodDETRANSP = value;
					this.SendPropertyChanged("CodDETRANSP");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AprovadoComRestricao", DbType="Bit NOT NULL")]
		public bool AprovadoComRestricao
		{
			get
			{
				return this._AprovadoComRestricao;
			}
			set
			{
				if ((this._AprovadoComRestricao != value))
				{
					this.SendPropertyChanging();
					this._AprovadoComRestricao = value;
					this.SendPropertyChanged("AprovadoComRestricao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuspeitaAdulteracao", DbType="Bit NOT NULL")]
		public bool SuspeitaAdulteracao
		{
			get
			{
				return this._SuspeitaAdulteracao;
			}
			set
			{
				if ((this._SuspeitaAdulteracao != value))
				{
					this.SendPropertyChanging();
					this._SuspeitaAdulteracao = value;
					this.SendPropertyChanged("SuspeitaAdulteracao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CondicaoVistoria_InspecaoLaudoCondicaoVistoria", Storage="_InspecaoLaudoCondicaoVistorias", ThisKey="CodGrupoVistoria,CodItemVistoria,CodCondicaoVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria,CodCondicaoVistoria")]
		public EntitySet<InspecaoLaudoCondicaoVistoria> InspecaoLaudoCondicaoVistorias
		{
			get
			{
				return this._InspecaoLaudoCondicaoVistorias;
			}
			set
			{
				this._InspecaoLaudoCondicaoVistorias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CondicaoVistoria_InspecaoMovelCondicao", Storage="_InspecaoMovelCondicaos", ThisKey="CodGrupoVistoria,CodItemVistoria,CodCondicaoVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria,CodCondicaoVistoria")]
		public EntitySet<InspecaoMovelCondicao> InspecaoMovelCondicaos
		{
			get
			{
				return this._InspecaoMovelCondicaos;
			}
			set
			{
				this._InspecaoMovelCondicaos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ItemVistoria_CondicaoVistoria", Storage="_ItemVistoria", ThisKey="CodGrupoVistoria,CodItemVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria", IsForeignKey=true)]
		public ItemVistoria ItemVistoria
		{
			get
			{
				return this._ItemVistoria.Entity;
			}
			set
			{
				ItemVistoria previousValue = this._ItemVistoria.Entity;
				if (((previousValue != value) 
							|| (this._ItemVistoria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ItemVistoria.Entity = null;
						previousValue.CondicaoVistorias.Remove(this);
					}
					this._ItemVistoria.Entity = value;
					if ((value != null))
					{
						value.CondicaoVistorias.Add(this);
						this._CodGrupoVistoria = value.CodGrupoVistoria;
						this._CodItemVistoria = value.CodItemVistoria;
					}
					else
					{
						this._CodGrupoVistoria = default(int);
						this._CodItemVistoria = default(int);
					}
					this.SendPropertyChanged("ItemVistoria");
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
				
		private void attach_InspecaoLaudoCondicaoVistorias(InspecaoLaudoCondicaoVistoria entity)
		{
			this.SendPropertyChanging();
			entity.CondicaoVistoria = this;
		}
		
		private void detach_InspecaoLaudoCondicaoVistorias(InspecaoLaudoCondicaoVistoria entity)
		{
			this.SendPropertyChanging();
			entity.CondicaoVistoria = null;
		}
		
		private void attach_InspecaoMovelCondicaos(InspecaoMovelCondicao entity)
		{
			this.SendPropertyChanging();
			entity.CondicaoVistoria = this;
		}
		
		private void detach_InspecaoMovelCondicaos(InspecaoMovelCondicao entity)
		{
			this.SendPropertyChanging();
			entity.CondicaoVistoria = null;
		}
	}
}
#pragma warning restore 1591
