/*
 * Maps one row of dbo.InspecaoEscopo, which links an InspecaoCSV to an Escopo through the
 * composite key CodInspecao and CodEscopo; each half of the key is also a foreign key. Once its
 * matching association is loaded or assigned, each key setter refuses a new value with
 * ForeignKeyReferenceAlreadyHasValueException. The association setters instead copy the parent's
 * key into the field and move this row between the parents' InspecaoEscopos collections. Only the
 * InspecaoCSV link has DeleteOnNull, so nulling it marks the row for deletion, while nulling
 * Escopo only resets CodEscopo to 0.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoEscopo")]
	public class InspecaoEscopo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single args instance with an empty name is reused for every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _CodInspecao;
		private int _CodEscopo;
		private EntityRef<Escopo> _Escopo;
		private EntityRef<InspecaoCSV> _InspecaoCSV;

		public InspecaoEscopo()
		{
			this._Escopo = default(EntityRef<Escopo>);
			this._InspecaoCSV = default(EntityRef<InspecaoCSV>);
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
					// CodInspecao is tied to the InspecaoCSV reference, so once that reference is
					// present, the key changes only by assigning InspecaoCSV.
					if (this._InspecaoCSV.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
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
					// The same rule applies to CodEscopo, which is tied to the Escopo reference.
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escopo_InspecaoEscopo", Storage="_Escopo", ThisKey="CodEscopo", OtherKey="CodEscopo", IsForeignKey=true)]
		public Escopo Escopo
		{
			get
			{
				return this._Escopo.Entity;
			}
			set
			{
				Escopo previousValue = this._Escopo.Entity;
				// The assignment also proceeds while the reference is unloaded and unassigned,
				// even if the value matches Entity.
				if (((previousValue != value) 
							|| (this._Escopo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Escopo.Entity = null;
						previousValue.InspecaoEscopos.Remove(this);
					}
					this._Escopo.Entity = value;
					if ((value != null))
					{
						value.InspecaoEscopos.Add(this);
						// Written to the field because the CodEscopo setter would now throw; an
						// Escopo with CodEscopo 3 gives this row CodEscopo 3.
						this._CodEscopo = value.CodEscopo;
					}
					else
					{
						this._CodEscopo = default(int);
					}
					this.SendPropertyChanged("Escopo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSV_InspecaoEscopo", Storage="_InspecaoCSV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public InspecaoCSV InspecaoCSV
		{
			get
			{
				return this._InspecaoCSV.Entity;
			}
			set
			{
				InspecaoCSV previousValue = this._InspecaoCSV.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCSV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSV.Entity = null;
						previousValue.InspecaoEscopos.Remove(this);
					}
					this._InspecaoCSV.Entity = value;
					if ((value != null))
					{
						value.InspecaoEscopos.Add(this);
						// The same direct write is done for the other key half; only the
						// InspecaoCSV notification is raised, not one for CodInspecao.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoCSV");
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
