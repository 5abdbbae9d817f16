/*
 * Maps each row of the dbo.InspecaoFrenagemMotocicleta table to a LINQ to SQL entity holding three
 * decimal braking readings and an average for one Inspecao. CodInspecao is both the primary key
 * and the foreign key to Inspecao, and the Inspecao reference keeps both sides linked. Each setter
 * acts only when the value differs, raising PropertyChanging before the write and PropertyChanged
 * after it, so change tracking sees every edit.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	/// <summary>
	/// ///Classe do modal InspecaoFrenagemMotocicleta
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoFrenagemMotocicleta")]
	public class InspecaoFrenagemMotocicleta : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, so the changing notification never says
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecao;
		
		private decimal _Frenagem1;
		
		private decimal _Frenagem2;
		
		private decimal _Frenagem3;
		
		private decimal _Media;
		
		private EntityRef<Inspecao> _Inspecao;
		
		public InspecaoFrenagemMotocicleta()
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
					// Once the Inspecao reference is loaded or assigned, the key can only be
					// changed through the Inspecao property; a direct change throws.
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
		
		/// <summary>
		/// Decimal(9,2) allows up to seven integer digits and two decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Frenagem1", DbType="Decimal(9,2) NOT NULL")]
		public decimal Frenagem1
		{
			get
			{
				return this._Frenagem1;
			}
			set
			{
				if ((this._Frenagem1 != value))
				{
					this.SendPropertyChanging();
					this._Frenagem1 = value;
					this.SendPropertyChanged("Frenagem1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Frenagem2", DbType="Decimal(9,2) NOT NULL")]
		public decimal Frenagem2
		{
			get
			{
				return this._Frenagem2;
			}
			set
			{
				if ((this._Frenagem2 != value))
				{
					this.SendPropertyChanging();
					this._Frenagem2 = value;
					this.SendPropertyChanged("Frenagem2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Frenagem3", DbType="Decimal(9,2) NOT NULL")]
		public decimal Frenagem3
		{
			get
			{
				return this._Frenagem3;
			}
			set
			{
				if ((this._Frenagem3 != value))
				{
					this.SendPropertyChanging();
					this._Frenagem3 = value;
					this.SendPropertyChanged("Frenagem3");
				}
			}
		}
		
		/// <summary>
		/// Stored as its own column; nothing here computes it from the three readings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Media", DbType="Decimal(9,2) NOT NULL")]
		public decimal Media
		{
			get
			{
				return this._Media;
			}
			set
			{
				if ((this._Media != value))
				{
					this.SendPropertyChanging();
					this._Media = value;
					this.SendPropertyChanged("Media");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoFrenagemMotocicleta", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
				// Also runs when the reference was never loaded or assigned, so a first assignment
				// of null still clears the key.
				if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old Inspecao is unlinked on both sides before the new one is linked.
					if ((previousValue != null))
					{
						this._Inspecao.Entity = null;
						previousValue.InspecaoFrenagemMotocicleta = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoFrenagemMotocicleta = this;
						// Writes the field directly, since the CodInspecao setter would throw now
						// that the reference is assigned.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// With DeleteOnNull, LINQ to SQL deletes this row on submit when it is
						// left without an Inspecao.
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
