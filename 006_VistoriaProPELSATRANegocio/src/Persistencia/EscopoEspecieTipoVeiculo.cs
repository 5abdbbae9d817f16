/*
 * Maps dbo.EscopoEspecieTipoVeiculo, a row keyed by three integer columns: CodEscopo, CodEspecie
 * and CodTipoVeiculo. CodEscopo and CodTipoVeiculo are tied to EntityRefs for Escopo and
 * TipoVeiculo. Assigning either object copies its code into the key and keeps the parent's
 * EscopoEspecieTipoVeiculos collection in step, and the raw code is locked while that reference is
 * set. CodEspecie has no reference in this class and can be changed at any time. All setters raise
 * PropertyChanging before writing and PropertyChanged after, for DataContext change tracking.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EscopoEspecieTipoVeiculo")]
	public class EscopoEspecieTipoVeiculo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging event, since none of them names a property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEscopo;
		
		private int _CodEspecie;
		
		private int _CodTipoVeiculo;
		
		private EntityRef<Escopo> _Escopo;
		
		private EntityRef<TipoVeiculo> _TipoVeiculo;
		
		public EscopoEspecieTipoVeiculo()
		{
			// Only two references exist, so only CodEscopo and CodTipoVeiculo are subject to the
			// loaded-or-assigned guard in their setters.
			this._Escopo = default(EntityRef<Escopo>);
			this._TipoVeiculo = default(EntityRef<TipoVeiculo>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEscopo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodEscopo
		{
			get
			{
				return this._CodEscopo;
			}
			set
			{
				if ((this._CodEscopo != value))
				{
					// Throws if Escopo is loaded or assigned, because that object then owns the
					// value of CodEscopo.
					if (this._Escopo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodEscopo = value;
					this.SendPropertyChanged("CodEscopo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEspecie", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodEspecie
		{
			get
			{
				return this._CodEspecie;
			}
			set
			{
				// Unlike the other two key columns, this setter has no reference to check, so any
				// new value is accepted after the change events.
				if ((this._CodEspecie != value))
				{
					this.SendPropertyChanging();
					this._CodEspecie = value;
					this.SendPropertyChanged("CodEspecie");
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
					this.SendPropertyChanging();
					this._CodTipoVeiculo = value;
					this.SendPropertyChanged("CodTipoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escopo_EscopoEspecieTipoVeiculo", Storage="_Escopo", ThisKey="CodEscopo", OtherKey="CodEscopo", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Escopo Escopo
		{
			get
			{
				return this._Escopo.Entity;
			}
			set
			{
				Escopo previousValue = this._Escopo.Entity;
				// Proceeds on a different value or on the first assignment. Assigning null to a
				// new row thus still marks the reference assigned and sets CodEscopo to 0.
				if (((previousValue != value) 
							|| (this._Escopo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the stored entity first means that a re-entrant null assignment
						// coming from the old parent's collection sees no change and returns at
						// once.
						this._Escopo.Entity = null;
						previousValue.EscopoEspecieTipoVeiculos.Remove(this);
					}
					this._Escopo.Entity = value;
					if ((value != null))
					{
						value.EscopoEspecieTipoVeiculos.Add(this);
						// Example: assigning an Escopo with CodEscopo 3 sets this row's CodEscopo
						// to 3, bypassing the public setter and its guard.
						this._CodEscopo = value.CodEscopo;
					}
					else
					{
						// DeleteOnNull is set for this association, so LINQ to SQL deletes the row
						// at submit once Escopo is cleared; CodEscopo reads 0 until then.
						this._CodEscopo = default(int);
					}
					this.SendPropertyChanged("Escopo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoVeiculo_EscopoEspecieTipoVeiculo", Storage="_TipoVeiculo", ThisKey="CodTipoVeiculo", OtherKey="CodTipoVeiculo", IsForeignKey=true)]
		public TipoVeiculo TipoVeiculo
		{
			get
			{
				return this._TipoVeiculo.Entity;
			}
			set
			{
				// Mirrors the Escopo setter, without DeleteOnNull. A null value zeroes
				// CodTipoVeiculo and removes this row from the old vehicle type's collection, but
				// does not delete it.
				TipoVeiculo previousValue = this._TipoVeiculo.Entity;
				if (((previousValue != value) 
							|| (this._TipoVeiculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TipoVeiculo.Entity = null;
						previousValue.EscopoEspecieTipoVeiculos.Remove(this);
					}
					this._TipoVeiculo.Entity = value;
					if ((value != null))
					{
						value.EscopoEspecieTipoVeiculos.Add(this);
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
