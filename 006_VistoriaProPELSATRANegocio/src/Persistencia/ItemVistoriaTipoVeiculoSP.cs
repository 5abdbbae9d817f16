/*
 * Maps a row of dbo.ItemVistoriaTipoVeiculoSP, whose primary key spans four integers.
 * CodGrupoVistoria and CodItemVistoria together point to an ItemVistoria, CodTipoVeiculo points to
 * a TipoVeiculo, and CodServicoDETRANSP belongs to no association. Assigning either reference
 * copies its key parts into the fields and adds this row to that parent's
 * ItemVistoriaTipoVeiculoSPs collection. Once a reference is loaded or assigned, its key fields
 * reject direct writes. Setters raise PropertyChanging before and PropertyChanged after each real
 * change, with partial hooks around the integer writes.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ItemVistoriaTipoVeiculoSP")]
	public partial class ItemVistoriaTipoVeiculoSP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared, empty-named args reused for every PropertyChanging notification, so listeners
		/// are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodGrupoVistoria;
		
		private int _CodItemVistoria;
		
		private int _CodServicoDETRANSP;
		
		private int _CodTipoVeiculo;
		
		/// <summary>
		/// One reference backs the two-column link, so its HasLoadedOrAssignedValue flag guards
		/// both CodGrupoVistoria and CodItemVistoria.
		/// </summary>
		private EntityRef<ItemVistoria> _ItemVistoria;
		
		private EntityRef<TipoVeiculo> _TipoVeiculo;
		
		partial void OnCreated();
		partial void OnCodGrupoVistoriaChanging(int value);
		partial void OnCodGrupoVistoriaChanged();
		partial void OnCodItemVistoriaChanging(int value);
		partial void OnCodItemVistoriaChanged();
		partial void OnCodServicoDETRANSPChanging(int value);
		partial void OnCodServicoDETRANSPChanged();
		partial void OnCodTipoVeiculoChanging(int value);
		partial void OnCodTipoVeiculoChanged();
		
		public ItemVistoriaTipoVeiculoSP()
		{
			this._ItemVistoria = default(EntityRef<ItemVistoria>);
			this._TipoVeiculo = default(EntityRef<TipoVeiculo>);
			OnCreated();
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
					// The setter throws rather than let half of the composite key drift from the
					// loaded or assigned ItemVistoria. Equal values return early, so re-setting
					// the same number is allowed.
					if (this._ItemVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodGrupoVistoriaChanging(value);
					this.SendPropertyChanging();
					this._CodGrupoVistoria = value;
					this.SendPropertyChanged("CodGrupoVistoria");
					this.OnCodGrupoVistoriaChanged();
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
					// This checks the same ItemVistoria flag as CodGrupoVistoria, because the two
					// fields together form the key to that parent.
					if (this._ItemVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodItemVistoriaChanging(value);
					this.SendPropertyChanging();
					this._CodItemVistoria = value;
					this.SendPropertyChanged("CodItemVistoria");
					this.OnCodItemVistoriaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodServicoDETRANSP", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodServicoDETRANSP
		{
			get
			{
				return this._CodServicoDETRANSP;
			}
			set
			{
				// CodServicoDETRANSP has no reference behind it, so no guard applies and it can be
				// changed at any time, even though it is part of the primary key.
				if ((this._CodServicoDETRANSP != value))
				{
					this.OnCodServicoDETRANSPChanging(value);
					this.SendPropertyChanging();
					this._CodServicoDETRANSP = value;
					this.SendPropertyChanged("CodServicoDETRANSP");
					this.OnCodServicoDETRANSPChanged();
				}
			}
		}
		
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
		
		/// <summary>
		/// ThisKey and OtherKey list two columns, which LINQ to SQL matches by position:
		/// CodGrupoVistoria to CodGrupoVistoria, then CodItemVistoria to CodItemVistoria.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ItemVistoria_ItemVistoriaTipoVeiculoSP", Storage="_ItemVistoria", ThisKey="CodGrupoVistoria,CodItemVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria", IsForeignKey=true)]
		public ItemVistoria ItemVistoria
		{
			get
			{
				return this._ItemVistoria.Entity;
			}
			set
			{
				ItemVistoria previousValue = this._ItemVistoria.Entity;
				// Even an equal value passes when nothing was loaded yet. This marks the reference
				// as assigned and locks both key fields.
				if (((previousValue != value) 
							|| (this._ItemVistoria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row is removed from the old item's
						// collection, so code triggered by that removal sees it already detached.
						this._ItemVistoria.Entity = null;
						previousValue.ItemVistoriaTipoVeiculoSPs.Remove(this);
					}
					this._ItemVistoria.Entity = value;
					if ((value != null))
					{
						value.ItemVistoriaTipoVeiculoSPs.Add(this);
						// Both parts are copied together so the pair always names the same item.
						// Example: an ItemVistoria with (3, 7) sets the fields to 3 and 7, and a
						// later CodItemVistoria = 8 throws
						// ForeignKeyReferenceAlreadyHasValueException. The writes bypass the key
						// hooks and notifications.
						this._CodGrupoVistoria = value.CodGrupoVistoria;
						this._CodItemVistoria = value.CodItemVistoria;
					}
					else
					{
						// Null resets both parts to 0 at once, leaving no half-cleared pair.
						this._CodGrupoVistoria = default(int);
						this._CodItemVistoria = default(int);
					}
					this.SendPropertyChanged("ItemVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_ItemVistoriaTipoVeiculoSP", Storage="_TipoVeiculo", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo", IsForeignKey=true)]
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
						previousValue.ItemVistoriaTipoVeiculoSPs.Remove(this);
					}
					this._TipoVeiculo.Entity = value;
					if ((value != null))
					{
						value.ItemVistoriaTipoVeiculoSPs.Add(this);
						// Example: a TipoVeiculo with CodTipoVeiculo 5 sets the key to 5, and null
						// sets it to 0. OnCodTipoVeiculoChanging/Changed are not called here.
						this._CodTipoVeiculo = value.CodTipoVeiculo;
					}
					else
					{
						this._CodTipoVeiculo = default(int);
					}
					this.SendPropertyChanged("TipoVeiculo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before every real field change and does nothing when there is no subscriber.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args with the property name on each call, which lets listeners tell apart the
		/// key and reference properties that report changes.
		/// </summary>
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
