/*
 * LINQ to SQL entity for dbo.InspecaoCI. A row shares its key CodInspecao with one InspecaoInmetro
 * and may point to an InspecaoCSVSerpro through CodInspecaoCSVSerpro. Each key property refuses to
 * change once its related entity has been loaded or assigned, so a key and its reference cannot
 * disagree. The reference setters update both ends of the link and copy the other entity's key
 * into the backing field.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCI")]
	public partial class InspecaoCI : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private System.Nullable<int> _CodInspecaoCSVSerpro;
		
		private EntityRef<InspecaoCSVSerpro> _InspecaoCSVSerpro;
		
		private EntityRef<InspecaoInmetro> _InspecaoInmetro;
		
		public InspecaoCI()
		{
			// Both references start neither loaded nor assigned, so the key setters accept values
			// until a reference is loaded or set.
			this._InspecaoCSVSerpro = default(EntityRef<InspecaoCSVSerpro>);
			this._InspecaoInmetro = default(EntityRef<InspecaoInmetro>);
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
					// CodInspecao is also the foreign key to InspecaoInmetro. Once that entity is
					// loaded or assigned, change the key through InspecaoInmetro instead, or this
					// setter throws.
					if (this._InspecaoInmetro.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoCSVSerpro", DbType="Int")]
		public System.Nullable<int> CodInspecaoCSVSerpro
		{
			get
			{
				return this._CodInspecaoCSVSerpro;
			}
			set
			{
				if ((this._CodInspecaoCSVSerpro != value))
				{
					// Same rule for the Serpro key: after the reference is loaded or assigned,
					// change it through InspecaoCSVSerpro.
					if (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecaoCSVSerpro = value;
					this.SendPropertyChanged("CodInspecaoCSVSerpro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerpro_InspecaoCI", Storage="_InspecaoCSVSerpro", ThisKey="CodInspecaoCSVSerpro", OtherKey="CodInspecao", IsForeignKey=true)]
		public InspecaoCSVSerpro InspecaoCSVSerpro
		{
			get
			{
				return this._InspecaoCSVSerpro.Entity;
			}
			set
			{
				InspecaoCSVSerpro previousValue = this._InspecaoCSVSerpro.Entity;
				// The second condition lets a first assignment run even when the value matches.
				// For example, assigning null to a never-loaded reference still goes through and
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSVSerpro.Entity = null;
						// Removes this row from the old parent's InspecaoCIs so it is not listed
						// under two parents.
						previousValue.InspecaoCIs.Remove(this);
					}
					this._InspecaoCSVSerpro.Entity = value;
					if ((value != null))
					{
						value.InspecaoCIs.Add(this);
						// Writes the backing field directly, since the key setter would throw now
						// that the reference is assigned.
						this._CodInspecaoCSVSerpro = value.CodInspecao;
					}
					else
					{
						// Removing the parent leaves the nullable key null.
						this._CodInspecaoCSVSerpro = default(Nullable<int>);
					}
					this.SendPropertyChanged("InspecaoCSVSerpro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoInmetro_InspecaoCI", Storage="_InspecaoInmetro", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true)]
		public InspecaoInmetro InspecaoInmetro
		{
			get
			{
				return this._InspecaoInmetro.Entity;
			}
			set
			{
				InspecaoInmetro previousValue = this._InspecaoInmetro.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoInmetro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoInmetro.Entity = null;
						// The link is one-to-one, so the old InspecaoInmetro's single InspecaoCI
						// reference is cleared instead of a collection being updated.
						previousValue.InspecaoCI = null;
					}
					this._InspecaoInmetro.Entity = value;
					if ((value != null))
					{
						value.InspecaoCI = this;
						// The key is also this row's primary key. Assigning an InspecaoInmetro
						// whose CodInspecao is 42 makes this row's CodInspecao 42.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// With null, the primary key falls back to 0.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoInmetro");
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
