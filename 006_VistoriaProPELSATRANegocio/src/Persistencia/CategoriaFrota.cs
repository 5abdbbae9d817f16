/*
 * Maps rows of the dbo.CategoriaFrota table for LINQ to SQL; each row is identified by the pair
 * CodModalidadeFrota and CodCategoria and belongs to one ModalidadeFrota. The CodModalidadeFrota
 * column and the ModalidadeFrota reference are kept in step: once the reference is loaded or
 * assigned, the key can only change through the reference, whose setter also moves this row
 * between the parents' CategoriaFrotas collections. Column setters raise PropertyChanging before
 * and PropertyChanged after each real change.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CategoriaFrota")]
	public class CategoriaFrota : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodModalidadeFrota;
		
		private int _CodCategoria;
		
		private string _Nome;

		private EntityRef<ModalidadeFrota> _ModalidadeFrota;

		#region Construtores

		public CategoriaFrota()
		{
			// The reference starts empty and unloaded, so the first assignment always runs the
			// setter's full path.
			this._ModalidadeFrota = default(EntityRef<ModalidadeFrota>);
		}

		#endregion

		#region Propriedades

		/// <summary>
		/// First half of the composite key; it also serves as the foreign key to ModalidadeFrota.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodModalidadeFrota", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodModalidadeFrota
		{
			get
			{
				return this._CodModalidadeFrota;
			}
			set
			{
				if ((this._CodModalidadeFrota != value))
				{
					// Changing the key directly after the reference is loaded or assigned would
					// make the two disagree, so it throws instead.
					if (this._ModalidadeFrota.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodModalidadeFrota = value;
					this.SendPropertyChanged("CodModalidadeFrota");
				}
			}
		}
		
		/// <summary>
		/// Second half of the composite key; not tied to any reference here, so it can change
		/// freely.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCategoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._CodCategoria = value;
					this.SendPropertyChanged("CodCategoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes LINQ to SQL delete this row on submit when the reference is set to
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ModalidadeFrota_CategoriaFrota", Storage="_ModalidadeFrota", ThisKey="CodModalidadeFrota", OtherKey="CodModalidadeFrota", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public ModalidadeFrota ModalidadeFrota
		{
			get
			{
				return this._ModalidadeFrota.Entity;
			}
			set
			{
				ModalidadeFrota previousValue = this._ModalidadeFrota.Entity;
				// Proceeds on a new value, or on the first assignment even if it equals the
				// current (unloaded) entity.
				if (((previousValue != value) 
							|| (this._ModalidadeFrota.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a re-entrant set of this
						// property to null sees no change and returns at once.
						this._ModalidadeFrota.Entity = null;
						previousValue.CategoriaFrotas.Remove(this);
					}
					this._ModalidadeFrota.Entity = value;
					if ((value != null))
					{
						value.CategoriaFrotas.Add(this);
						// The key field is written directly, skipping the setter's throw; for
						// example, a parent with key 3 sets this to 3.
						this._CodModalidadeFrota = value.CodModalidadeFrota;
					}
					else
					{
						// With no parent the key falls back to 0.
						this._CodModalidadeFrota = default(int);
					}
					this.SendPropertyChanged("ModalidadeFrota");
				}
			}
		}

		#endregion

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Metodos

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

		#endregion
	}
}
#pragma warning restore 1591
