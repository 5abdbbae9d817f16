/*
 * Maps dbo.ItemVistoria, whose rows are identified by the pair CodGrupoVistoria and
 * CodItemVistoria, to a LINQ to SQL entity that belongs to one GrupoVistoria and owns three child
 * sets. CodGrupoVistoria is both part of the primary key and the foreign key to GrupoVistoria, so
 * setting the GrupoVistoria reference also rewrites part of this row's identity. The three child
 * sets are joined on both key columns. The constructor builds them with attach and detach
 * callbacks that point each child back at this item or clear that link. Scalar setters raise
 * PropertyChanging before a write and PropertyChanged after it, and only when the value changes.
 */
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ItemVistoria")]
	public class ItemVistoria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodGrupoVistoria;
		
		private int _CodItemVistoria;
		
		private string _Descricao;
		
		private bool _Ativo;
		
		private System.Nullable<int> _CodDETRANSP;
		
		private EntitySet<ItemVistoriaGrupoTipoVeiculo> _ItemVistoriaGrupoTipoVeiculos;
		
		private EntitySet<ItemVistoriaTipoVeiculoSP> _ItemVistoriaTipoVeiculoSPs;
		
		private EntitySet<CondicaoVistoria> _CondicaoVistorias;
		
		private EntityRef<GrupoVistoria> _GrupoVistoria;

    public ItemVistoria()
		{
			this._ItemVistoriaGrupoTipoVeiculos = new EntitySet<ItemVistoriaGrupoTipoVeiculo>(new Action<ItemVistoriaGrupoTipoVeiculo>(this.attach_ItemVistoriaGrupoTipoVeiculos), new Action<ItemVistoriaGrupoTipoVeiculo>(this.detach_ItemVistoriaGrupoTipoVeiculos));
			this._ItemVistoriaTipoVeiculoSPs = new EntitySet<ItemVistoriaTipoVeiculoSP>(new Action<ItemVistoriaTipoVeiculoSP>(this.attach_ItemVistoriaTipoVeiculoSPs), new Action<ItemVistoriaTipoVeiculoSP>(this.detach_ItemVistoriaTipoVeiculoSPs));
			this._CondicaoVistorias = new EntitySet<CondicaoVistoria>(new Action<CondicaoVistoria>(this.attach_CondicaoVistorias), new Action<CondicaoVistoria>(this.detach_CondicaoVistorias));
			// The group reference starts unloaded and unassigned, which lets CodGrupoVistoria be
			// set directly on a new object.
			this._GrupoVistoria = default(EntityRef<GrupoVistoria>);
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
					// Once GrupoVistoria has been loaded or assigned, this key part can only
					// change through that reference, and a direct write here throws.
					if (this._GrupoVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoVistoria = value;
					this.SendPropertyChanged("CodGrupoVistoria");
				}
			}
		}
		
		/// <summary>
		/// This is the second half of the composite key, with no foreign-key guard. The database
		/// generates neither half, so an unset pair is inserted as 0 and 0.
		/// </summary>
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
					this.SendPropertyChanging();
					this._CodItemVistoria = value;
					this.SendPropertyChanged("CodItemVistoria");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares NOT NULL and at most 1000 characters, but the setter checks
		/// neither.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodDETRANSP", DbType="Int")]
		public System.Nullable<int> CodDETRANSP
		{
			get
			{
				return this._CodDETRANSP;
			}
			set
			{
				// This is a lifted nullable comparison: null to 12 raises events, while null to
				// null does not.
				if ((this._CodDETRANSP != value))
				{
					this.SendPropertyChanging();
					this._CodDETRANSP = value;
					this.SendPropertyChanged("CodDETRANSP");
				}
			}
		}
		
		/// <summary>
		/// The join uses both key columns, so a child is linked only when its group code and its
		/// item code both match this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ItemVistoria_ItemVistoriaGrupoTipoVeiculo", Storage="_ItemVistoriaGrupoTipoVeiculos", ThisKey="CodGrupoVistoria,CodItemVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria")]
		public EntitySet<ItemVistoriaGrupoTipoVeiculo> ItemVistoriaGrupoTipoVeiculos
		{
			get
			{
				return this._ItemVistoriaGrupoTipoVeiculos;
			}
			set
			{
				// Assign refills the set wired in the constructor, keeping its callbacks, rather
				// than swapping in the given collection.
				this._ItemVistoriaGrupoTipoVeiculos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ItemVistoria_ItemVistoriaTipoVeiculoSP", Storage="_ItemVistoriaTipoVeiculoSPs", ThisKey="CodGrupoVistoria,CodItemVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ItemVistoria_CondicaoVistoria", Storage="_CondicaoVistorias", ThisKey="CodGrupoVistoria,CodItemVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria")]
		public EntitySet<CondicaoVistoria> CondicaoVistorias
		{
			get
			{
				return this._CondicaoVistorias;
			}
			set
			{
				this._CondicaoVistorias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoVistoria_ItemVistoria", Storage="_GrupoVistoria", ThisKey="CodGrupoVistoria", OtherKey="CodGrupoVistoria", IsForeignKey=true)]
		public GrupoVistoria GrupoVistoria
		{
			get
			{
				return this._GrupoVistoria.Entity;
			}
			set
			{
				GrupoVistoria previousValue = this._GrupoVistoria.Entity;
				// The body also runs for an unchanged value while the reference is unloaded, so
				// any assignment, even null, marks it assigned and locks CodGrupoVistoria.
				if (((previousValue != value) 
							|| (this._GrupoVistoria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means that a re-entrant call with
						// null from the old group sees a null previous value and a loaded
						// reference, and does nothing.
						this._GrupoVistoria.Entity = null;
						previousValue.ItemVistorias.Remove(this);
					}
					this._GrupoVistoria.Entity = value;
					if ((value != null))
					{
						value.ItemVistorias.Add(this);
						// Copies the group's key directly into this row's own primary key part,
						// without the guard or events of CodGrupoVistoria; with no group it
						// becomes 0.
						this._CodGrupoVistoria = value.CodGrupoVistoria;
					}
					else
					{
						this._CodGrupoVistoria = default(int);
					}
					this.SendPropertyChanged("GrupoVistoria");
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
		
		/// <summary>
		/// Each attach callback raises PropertyChanging on this item and then points the child's
		/// ItemVistoria at it; each detach callback sets that reference to null.
		/// </summary>
		private void attach_ItemVistoriaGrupoTipoVeiculos(ItemVistoriaGrupoTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.ItemVistoria = this;
		}
		
		private void detach_ItemVistoriaGrupoTipoVeiculos(ItemVistoriaGrupoTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.ItemVistoria = null;
		}
		
		private void attach_ItemVistoriaTipoVeiculoSPs(ItemVistoriaTipoVeiculoSP entity)
		{
			this.SendPropertyChanging();
			entity.ItemVistoria = this;
		}
		
		private void detach_ItemVistoriaTipoVeiculoSPs(ItemVistoriaTipoVeiculoSP entity)
		{
			this.SendPropertyChanging();
			entity.ItemVistoria = null;
		}
		
		private void attach_CondicaoVistorias(CondicaoVistoria entity)
		{
			this.SendPropertyChanging();
			entity.ItemVistoria = this;
		}
		
		private void detach_CondicaoVistorias(CondicaoVistoria entity)
		{
			this.SendPropertyChanging();
			entity.ItemVistoria = null;
		}
	}
}
#pragma warning restore 1591
