/*
 * Maps rows of dbo.InspecaoMovelCondicao, linking each row through a three-column composite key
 * (group, item, condition) to one CondicaoVistoria. The three key columns can be set directly only
 * while the CondicaoVistoria reference has been neither loaded nor assigned. After that, changing
 * them throws, and the reference property must be assigned instead; that setter copies all three
 * keys and moves this row between the parents' InspecaoMovelCondicaos collections.
 * CodInspecaoMovel is a plain column with no such guard here.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoMovelCondicao")]
	public class InspecaoMovelCondicao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecaoMovelCondicao;
		
		private int _CodInspecaoMovel;
		
		private int _CodGrupoVistoria;
		
		private int _CodItemVistoria;
		
		private int _CodCondicaoVistoria;
		
		private EntityRef<CondicaoVistoria> _CondicaoVistoria;
		
		public InspecaoMovelCondicao()
		{
			// A default EntityRef is neither loaded nor assigned, so a new object may set its key
			// columns directly until the reference is set or loaded.
			this._CondicaoVistoria = default(EntityRef<CondicaoVistoria>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoMovelCondicao", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodInspecaoMovelCondicao
		{
			get
			{
				return this._CodInspecaoMovelCondicao;
			}
			set
			{
				if ((this._CodInspecaoMovelCondicao != value))
				{
					this.SendPropertyChanging();
					this._CodInspecaoMovelCondicao = value;
					this.SendPropertyChanged("CodInspecaoMovelCondicao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoMovel", DbType="Int NOT NULL")]
		public int CodInspecaoMovel
		{
			get
			{
				return this._CodInspecaoMovel;
			}
			set
			{
				if ((this._CodInspecaoMovel != value))
				{
					this.SendPropertyChanging();
					this._CodInspecaoMovel = value;
					this.SendPropertyChanged("CodInspecaoMovel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoVistoria", DbType="Int NOT NULL")]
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
					// Once the reference holds a value, the key must come from that entity, so a
					// direct change is rejected rather than letting the key and the reference
					// disagree.
					if (this._CondicaoVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoVistoria = value;
					this.SendPropertyChanged("CodGrupoVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodItemVistoria", DbType="Int NOT NULL")]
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
					if (this._CondicaoVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodItemVistoria = value;
					this.SendPropertyChanged("CodItemVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCondicaoVistoria", DbType="Int NOT NULL")]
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
					if (this._CondicaoVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCondicaoVistoria = value;
					this.SendPropertyChanged("CodCondicaoVistoria");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey pair their columns by position, so CodGrupoVistoria matches
		/// CodGrupoVistoria, and so on; the order must stay aligned in both lists.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CondicaoVistoria_InspecaoMovelCondicao", Storage="_CondicaoVistoria", ThisKey="CodGrupoVistoria,CodItemVistoria,CodCondicaoVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria,CodCondicaoVistoria", IsForeignKey=true)]
		public CondicaoVistoria CondicaoVistoria
		{
			get
			{
				return this._CondicaoVistoria.Entity;
			}
			set
			{
				CondicaoVistoria previousValue = this._CondicaoVistoria.Entity;
				// The setter also proceeds when nothing was ever loaded or assigned. For example,
				// on a fresh object with CodGrupoVistoria set to 5, assigning null still runs and
				// resets the key to 0.
				if (((previousValue != value) 
							|| (this._CondicaoVistoria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaches from the old parent's collection so it no longer lists this
						// row.
						this._CondicaoVistoria.Entity = null;
						previousValue.InspecaoMovelCondicaos.Remove(this);
					}
					this._CondicaoVistoria.Entity = value;
					if ((value != null))
					{
						value.InspecaoMovelCondicaos.Add(this);
						// Writes the backing fields directly. The public key setters would throw
						// here because the reference now holds a value, and they would also raise
						// their own per-column events.
						this._CodGrupoVistoria = value.CodGrupoVistoria;
						this._CodItemVistoria = value.CodItemVistoria;
						this._CodCondicaoVistoria = value.CodCondicaoVistoria;
					}
					else
					{
						// With no parent, all three key parts fall back to 0.
						this._CodGrupoVistoria = default(int);
						this._CodItemVistoria = default(int);
						this._CodCondicaoVistoria = default(int);
					}
					// Only one PropertyChanged is raised, for CondicaoVistoria, even though the
					// three key fields changed too.
					this.SendPropertyChanged("CondicaoVistoria");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Uses the shared empty-name arguments, as in the other column setters.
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
	}
}
