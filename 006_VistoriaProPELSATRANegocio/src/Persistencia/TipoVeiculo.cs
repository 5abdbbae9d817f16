/*
 * Maps dbo.TipoVeiculo as an entity that is a child of Categoria and GrupoTipoVeiculo and the
 * parent of six child collections, all joined on CodTipoVeiculo. Scalar setters act only on a
 * changed value and wrap the write in PropertyChanging and PropertyChanged, so a DataContext can
 * capture the original values. The two foreign-key columns lock once their EntityRef is loaded or
 * assigned. From then on they change only through the Categoria and GrupoTipoVeiculo properties,
 * which also move this object between those parents' TipoVeiculos collections. The child
 * collections use attach/detach callbacks that set or clear each child's TipoVeiculo reference.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TipoVeiculo")]
	public partial class TipoVeiculo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-name args object is shared by every instance's PropertyChanging events, so
		/// listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodTipoVeiculo;
		
		private int _CodCategoria;
		
		private string _Nome;
		
		private int _CodGrupoTipoVeiculo;
		
		/// <summary>
		/// Like the other three Bit NOT NULL flags, this field is false on a new instance until it
		/// is set or loaded.
		/// </summary>
		private bool _PossuiCombustivel;
		
		private bool _InspecionaLinhaMecanizada;
		
		private bool _InspecionaDesequilibrioSuspensao;

		private bool _UsaGLP;
		
		private EntitySet<EscopoAcreditacaoTipoVeiculo> _EscopoAcreditacaoTipoVeiculos;
		
		private EntitySet<EscopoEspecieTipoVeiculo> _EscopoEspecieTipoVeiculos;
		
		private EntitySet<InspecaoLaudo> _InspecaoLaudos;
		
		private EntitySet<ItemVistoriaTipoVeiculoSP> _ItemVistoriaTipoVeiculoSPs;
		
		private EntitySet<InspecaoVeiculo> _InspecaoVeiculos;
		
		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;
		
		private EntityRef<Categoria> _Categoria;
		
		private EntityRef<GrupoTipoVeiculo> _GrupoTipoVeiculo;
		
		/// <summary>
		/// For each property, the Changing hook receives the incoming value while the field is
		/// unchanged, and the Changed hook runs after the events. Hooks with no implementation are
		/// removed along with their calls.
		/// </summary>
		partial void OnCreated();
		partial void OnCodTipoVeiculoChanging(int value);
		partial void OnCodTipoVeiculoChanged();
		partial void OnCodCategoriaChanging(int value);
		partial void OnCodCategoriaChanged();
		partial void OnNomeChanging(string value);
		partial void OnNomeChanged();
		partial void OnCodGrupoTipoVeiculoChanging(int value);
		partial void OnCodGrupoTipoVeiculoChanged();
		partial void OnPossuiCombustivelChanging(bool value);
		partial void OnPossuiCombustivelChanged();
		partial void OnInspecionaLinhaMecanizadaChanging(bool value);
		partial void OnInspecionaLinhaMecanizadaChanged();
		partial void OnInspecionaDesequilibrioSuspensaoChanging(bool value);
		partial void OnInspecionaDesequilibrioSuspensaoChanged();
		partial void OnUsaGLPChanging(bool value);
		partial void OnUsaGLPChanged();
		
		public TipoVeiculo()
		{
			// All six sets get their attach/detach callbacks before OnCreated, so children added
			// from that hook onward already have their back-reference maintained.
			this._EscopoAcreditacaoTipoVeiculos = new EntitySet<EscopoAcreditacaoTipoVeiculo>(new Action<EscopoAcreditacaoTipoVeiculo>(this.attach_EscopoAcreditacaoTipoVeiculos), new Action<EscopoAcreditacaoTipoVeiculo>(this.detach_EscopoAcreditacaoTipoVeiculos));
			this._EscopoEspecieTipoVeiculos = new EntitySet<EscopoEspecieTipoVeiculo>(new Action<EscopoEspecieTipoVeiculo>(this.attach_EscopoEspecieTipoVeiculos), new Action<EscopoEspecieTipoVeiculo>(this.detach_EscopoEspecieTipoVeiculos));
			this._InspecaoLaudos = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos));
			this._ItemVistoriaTipoVeiculoSPs = new EntitySet<ItemVistoriaTipoVeiculoSP>(new Action<ItemVistoriaTipoVeiculoSP>(this.attach_ItemVistoriaTipoVeiculoSPs), new Action<ItemVistoriaTipoVeiculoSP>(this.detach_ItemVistoriaTipoVeiculoSPs));
			this._InspecaoVeiculos = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculos), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculos));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
			// Both parent references start empty, so CodCategoria and CodGrupoTipoVeiculo can be
			// set directly on a new object until a parent is assigned or loaded.
			this._Categoria = default(EntityRef<Categoria>);
			this._GrupoTipoVeiculo = default(EntityRef<GrupoTipoVeiculo>);
			OnCreated();
		}
		
		/// <summary>
		/// Primary key and the ThisKey of all six child associations. No EntityRef depends on it,
		/// so its setter has no guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoVeiculo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTipoVeiculo
		{
			get
			{
				return this._CodTipoVeiculo;
			}
			set
			{
				if ((this._CodTipoVeiculo != value))
				{
					this.OnCodTipoVeiculoChanging(value);
					this.SendPropertyChanging();
					this._CodTipoVeiculo = value;
					this.SendPropertyChanged("CodTipoVeiculo");
					this.OnCodTipoVeiculoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCategoria", DbType="Int NOT NULL")]
		public int CodCategoria
		{
			get
			{
				return this._CodCategoria;
			}
			set
			{
				if ((this._CodCategoria != value))
				{
					// Changing CodCategoria after Categoria is loaded or assigned would leave the
					// key and the reference naming different rows, so the setter throws
					// ForeignKeyReferenceAlreadyHasValueException before any hook or event runs.
					if (this._Categoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodCategoriaChanging(value);
					this.SendPropertyChanging();
					this._CodCategoria = value;
					this.SendPropertyChanged("CodCategoria");
					this.OnCodCategoriaChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as VarChar(40) NOT NULL; the setter neither limits the length nor rejects null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				if ((this._Nome != value))
				{
					this.OnNomeChanging(value);
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
					this.OnNomeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoTipoVeiculo", DbType="Int NOT NULL")]
		public int CodGrupoTipoVeiculo
		{
			get
			{
				return this._CodGrupoTipoVeiculo;
			}
			set
			{
				if ((this._CodGrupoTipoVeiculo != value))
				{
					// The same guard as CodCategoria, here against the GrupoTipoVeiculo reference.
					if (this._GrupoTipoVeiculo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodGrupoTipoVeiculoChanging(value);
					this.SendPropertyChanging();
					this._CodGrupoTipoVeiculo = value;
					this.SendPropertyChanged("CodGrupoTipoVeiculo");
					this.OnCodGrupoTipoVeiculoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PossuiCombustivel", DbType="Bit NOT NULL")]
		public bool PossuiCombustivel
		{
			get
			{
				return this._PossuiCombustivel;
			}
			set
			{
				if ((this._PossuiCombustivel != value))
				{
					this.OnPossuiCombustivelChanging(value);
					this.SendPropertyChanging();
					this._PossuiCombustivel = value;
					this.SendPropertyChanged("PossuiCombustivel");
					this.OnPossuiCombustivelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InspecionaLinhaMecanizada", DbType="Bit NOT NULL")]
		public bool InspecionaLinhaMecanizada
		{
			get
			{
				return this._InspecionaLinhaMecanizada;
			}
			set
			{
				if ((this._InspecionaLinhaMecanizada != value))
				{
					this.OnInspecionaLinhaMecanizadaChanging(value);
					this.SendPropertyChanging();
					this._InspecionaLinhaMecanizada = value;
					this.SendPropertyChanged("InspecionaLinhaMecanizada");
					this.OnInspecionaLinhaMecanizadaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InspecionaDesequilibrioSuspensao", DbType="Bit NOT NULL")]
		public bool InspecionaDesequilibrioSuspensao
		{
			get
			{
				return this._InspecionaDesequilibrioSuspensao;
			}
			set
			{
				if ((this._InspecionaDesequilibrioSuspensao != value))
				{
					this.OnInspecionaDesequilibrioSuspensaoChanging(value);
					this.SendPropertyChanging();
					this._InspecionaDesequilibrioSuspensao = value;
					this.SendPropertyChanged("InspecionaDesequilibrioSuspensao");
					this.OnInspecionaDesequilibrioSuspensaoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsaGLP", DbType="Bit NOT NULL")]
		public bool UsaGLP
		{
			get
			{
				return this._UsaGLP;
			}
			set
			{
				if ((this._UsaGLP != value))
				{
					this.OnUsaGLPChanging(value);
					this.SendPropertyChanging();
					this._UsaGLP = value;
					this.SendPropertyChanged("UsaGLP");
					this.OnUsaGLPChanged();
				}
			}
		}
		
		/// <summary>
		/// Each of the six sets holds the children whose CodTipoVeiculo equals this one. The
		/// setters call Assign on the existing set, so the constructor's callbacks remain attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_EscopoAcreditacaoTipoVeiculo", Storage="_EscopoAcreditacaoTipoVeiculos", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo")]
		public EntitySet<EscopoAcreditacaoTipoVeiculo> EscopoAcreditacaoTipoVeiculos
		{
			get
			{
				return this._EscopoAcreditacaoTipoVeiculos;
			}
			set
			{
				this._EscopoAcreditacaoTipoVeiculos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_EscopoEspecieTipoVeiculo", Storage="_EscopoEspecieTipoVeiculos", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo")]
		public EntitySet<EscopoEspecieTipoVeiculo> EscopoEspecieTipoVeiculos
		{
			get
			{
				return this._EscopoEspecieTipoVeiculos;
			}
			set
			{
				this._EscopoEspecieTipoVeiculos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_InspecaoLaudo", Storage="_InspecaoLaudos", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo")]
		public EntitySet<InspecaoLaudo> InspecaoLaudos
		{
			get
			{
				return this._InspecaoLaudos;
			}
			set
			{
				this._InspecaoLaudos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_ItemVistoriaTipoVeiculoSP", Storage="_ItemVistoriaTipoVeiculoSPs", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo")]
		public EntitySet<ItemVistoriaTipoVeiculoSP> ItemVistoriaTipoVeiculoSPs
		{
			get
			{
				return this._ItemVistoriaTipoVeiculoSPs;
			}
			set
			{
				this._ItemVistoriaTipoVeiculoSPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_InspecaoVeiculo", Storage="_InspecaoVeiculos", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo")]
		public EntitySet<InspecaoVeiculo> InspecaoVeiculos
		{
			get
			{
				return this._InspecaoVeiculos;
			}
			set
			{
				this._InspecaoVeiculos.Assign(value);
			}
		}
		
		/// <summary>
		/// Kept separate from InspecaoLaudos because it holds a different child type, though both
		/// are joined on CodTipoVeiculo.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo")]
		public EntitySet<InspecaoLaudo2> InspecaoLaudo2s
		{
			get
			{
				return this._InspecaoLaudo2s;
			}
			set
			{
				this._InspecaoLaudo2s.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-key side of the relation behind Categoria's TipoVeiculos collection, joined
		/// through CodCategoria.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Categoria_TipoVeiculo", Storage="_Categoria", ThisKey="CodCategoria", OtherKey="CodCategoria", IsForeignKey=true)]
		public Categoria Categoria
		{
			get
			{
				return this._Categoria.Entity;
			}
			set
			{
				Categoria previousValue = this._Categoria.Entity;
				// The body also runs for an unchanged value while the reference has never been
				// loaded or assigned, so the first assignment always marks it assigned and syncs
				// the key.
				if (((previousValue != value) 
							|| (this._Categoria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means that a call back into this
						// setter with null during the removal finds nothing left to undo.
						this._Categoria.Entity = null;
						previousValue.TipoVeiculos.Remove(this);
					}
					this._Categoria.Entity = value;
					if ((value != null))
					{
						// The key is written to the field, not through CodCategoria, whose guard
						// would throw now. Assigning a Categoria with CodCategoria 3 sets the
						// field to 3, and only "Categoria" is announced as changed.
						value.TipoVeiculos.Add(this);
						this._CodCategoria = value.CodCategoria;
					}
					else
					{
						// Clearing the parent resets CodCategoria to 0, the int default.
						this._CodCategoria = default(int);
					}
					this.SendPropertyChanged("Categoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTipoVeiculo_TipoVeiculo", Storage="_GrupoTipoVeiculo", ThisKey="CodGrupoTipoVeiculo", OtherKey="CodGrupoTipoVeiculo", IsForeignKey=true)]
		public GrupoTipoVeiculo GrupoTipoVeiculo
		{
			get
			{
				return this._GrupoTipoVeiculo.Entity;
			}
			set
			{
				// Same sequence as Categoria, through GrupoTipoVeiculo's TipoVeiculos collection
				// and the CodGrupoTipoVeiculo field.
				GrupoTipoVeiculo previousValue = this._GrupoTipoVeiculo.Entity;
				if (((previousValue != value) 
							|| (this._GrupoTipoVeiculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GrupoTipoVeiculo.Entity = null;
						previousValue.TipoVeiculos.Remove(this);
					}
					this._GrupoTipoVeiculo.Entity = value;
					if ((value != null))
					{
						value.TipoVeiculos.Add(this);
						this._CodGrupoTipoVeiculo = value.CodGrupoTipoVeiculo;
					}
					else
					{
						this._CodGrupoTipoVeiculo = default(int);
					}
					this.SendPropertyChanged("GrupoTipoVeiculo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter and attach/detach callback reports through these two methods; they are
		/// virtual, so a derived class can change how notifications go out.
		/// </summary>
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
		
		/// <summary>
		/// Runs when a child enters the set. It reports a pending change on this type, then points
		/// the child's TipoVeiculo reference here so both sides agree.
		/// </summary>
		private void attach_EscopoAcreditacaoTipoVeiculos(EscopoAcreditacaoTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = this;
		}
		
		/// <summary>
		/// Runs when a child leaves the set; it clears the child's TipoVeiculo reference.
		/// </summary>
		private void detach_EscopoAcreditacaoTipoVeiculos(EscopoAcreditacaoTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = null;
		}
		
		private void attach_EscopoEspecieTipoVeiculos(EscopoEspecieTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = this;
		}
		
		private void detach_EscopoEspecieTipoVeiculos(EscopoEspecieTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = null;
		}
		
		private void attach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = this;
		}
		
		private void detach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = null;
		}
		
		private void attach_ItemVistoriaTipoVeiculoSPs(ItemVistoriaTipoVeiculoSP entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = this;
		}
		
		private void detach_ItemVistoriaTipoVeiculoSPs(ItemVistoriaTipoVeiculoSP entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = null;
		}
		
		private void attach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = this;
		}
		
		private void detach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = null;
		}
		
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = this;
		}
		
		/// <summary>
		/// Like the other five detach callbacks, this leaves a removed InspecaoLaudo2 with no
		/// TipoVeiculo reference.
		/// </summary>
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.TipoVeiculo = null;
		}
	}
}
