/*
 * Maps dbo.EscopoGrupoTeste, a link row whose two-part key joins an Escopo code to a GrupoTeste
 * code. Each key has an EntityRef. Assigning the Escopo or GrupoTeste object copies its code into
 * the key and moves the row between the parents' EscopoGrupoTestes collections. Writing a code
 * directly throws once its reference has been loaded or assigned. Changes raise PropertyChanging
 * and then PropertyChanged for DataContext tracking.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EscopoGrupoTeste")]
	public class EscopoGrupoTeste : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object, since the changing notification here never identifies a
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEscopo;
		
		private int _CodGrupoTeste;
		
		private EntityRef<Escopo> _Escopo;
		
		private EntityRef<GrupoTeste> _GrupoTeste;
		
		public EscopoGrupoTeste()
		{
			this._Escopo = default(EntityRef<Escopo>);
			this._GrupoTeste = default(EntityRef<GrupoTeste>);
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
					// Keeps key and reference consistent: while Escopo is loaded or assigned,
					// CodEscopo changes only by assigning a different Escopo.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoTeste", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodGrupoTeste
		{
			get
			{
				return this._CodGrupoTeste;
			}
			set
			{
				if ((this._CodGrupoTeste != value))
				{
					if (this._GrupoTeste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoTeste = value;
					this.SendPropertyChanged("CodGrupoTeste");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escopo_EscopoGrupoTeste", Storage="_Escopo", ThisKey="CodEscopo", OtherKey="CodEscopo", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Escopo Escopo
		{
			get
			{
				return this._Escopo.Entity;
			}
			set
			{
				Escopo previousValue = this._Escopo.Entity;
				// The test also passes while the reference was never assigned, so a first
				// assignment of null still takes effect and zeroes the key.
				if (((previousValue != value) 
							|| (this._Escopo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The field is cleared before Remove so that a callback from the old
						// parent's collection, which sets this property to null, finds nothing to
						// change.
						this._Escopo.Entity = null;
						previousValue.EscopoGrupoTestes.Remove(this);
					}
					this._Escopo.Entity = value;
					if ((value != null))
					{
						value.EscopoGrupoTestes.Add(this);
						// Example: an Escopo with CodEscopo 5 sets this row's CodEscopo to 5
						// through the field, so the key setter's guard is not involved.
						this._CodEscopo = value.CodEscopo;
					}
					else
					{
						// Because the association has DeleteOnNull, clearing Escopo leads LINQ to
						// SQL to delete this row at submit; the key is 0 meanwhile.
						this._CodEscopo = default(int);
					}
					this.SendPropertyChanged("Escopo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_EscopoGrupoTeste", Storage="_GrupoTeste", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste", IsForeignKey=true)]
		public GrupoTeste GrupoTeste
		{
			get
			{
				return this._GrupoTeste.Entity;
			}
			set
			{
				GrupoTeste previousValue = this._GrupoTeste.Entity;
				// Same sequence for GrupoTeste, but with no DeleteOnNull, so a null here only
				// unlinks the row and resets CodGrupoTeste to 0.
				if (((previousValue != value) 
							|| (this._GrupoTeste.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GrupoTeste.Entity = null;
						previousValue.EscopoGrupoTestes.Remove(this);
					}
					this._GrupoTeste.Entity = value;
					if ((value != null))
					{
						value.EscopoGrupoTestes.Add(this);
						this._CodGrupoTeste = value.CodGrupoTeste;
					}
					else
					{
						this._CodGrupoTeste = default(int);
					}
					this.SendPropertyChanged("GrupoTeste");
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
		
		/// <summary>
		/// A new PropertyChangedEventArgs per call carries the name of the member that changed,
		/// such as "Escopo" or "CodGrupoTeste".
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
