/*
 * Maps the dbo.InspecaoFoto table, one stored image with its description, order and flags, to a
 * LINQ to SQL entity that belongs to one Inspecao and one TipoFotoInspecao. Each parent is held
 * twice, as an integer key field and as an EntityRef. The reference setters keep both in step and
 * add or remove this object in the parent's collection. Once a reference has been loaded or
 * assigned, the matching key setter throws, so from then on the parent can only change through the
 * reference property.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoFoto")]
	public class InspecaoFoto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecaoFoto;
		
		private int _CodInspecao;
		
		private int _CodTipoFotoInspecao;
		
		private string _Descricao;
		
		private System.Data.Linq.Binary _Foto;
		
		private System.Nullable<int> _Ordem;
		
		private bool _ApareceLaudo;

        private int _CodCertificado;
		
		private EntityRef<TipoFotoInspecao> _TipoFotoInspecao;
		
		private EntityRef<Inspecao> _Inspecao;

    public InspecaoFoto()
		{
			// Starting both references at the default EntityRef leaves them unloaded and
			// unassigned, which lets the key setters accept a direct value on a new object.
			this._TipoFotoInspecao = default(EntityRef<TipoFotoInspecao>);
			this._Inspecao = default(EntityRef<Inspecao>);
		}
		
		/// <summary>
		/// The database assigns this identity, and AutoSync.OnInsert copies it back after the
		/// insert, so a new object reads 0 here until it is submitted unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoFoto", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodInspecaoFoto
		{
			get
			{
				return this._CodInspecaoFoto;
			}
			set
			{
				if ((this._CodInspecaoFoto != value))
				{
					this.SendPropertyChanging();
					this._CodInspecaoFoto = value;
					this.SendPropertyChanged("CodInspecaoFoto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecao", DbType="Int NOT NULL")]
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
					// Example: on a new object, CodInspecao = 5 is accepted; after Inspecao has
					// been assigned or loaded, CodInspecao = 6 throws
					// ForeignKeyReferenceAlreadyHasValueException.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoFotoInspecao", DbType="Int NOT NULL")]
		public int CodTipoFotoInspecao
		{
			get
			{
				return this._CodTipoFotoInspecao;
			}
			set
			{
				if ((this._CodTipoFotoInspecao != value))
				{
					if (this._TipoFotoInspecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodTipoFotoInspecao = value;
					this.SendPropertyChanged("CodTipoFotoInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// UpdateCheck.Never keeps the image bytes out of the concurrency comparison that LINQ to
		/// SQL runs on update and delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Foto", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Foto
		{
			get
			{
				return this._Foto;
			}
			set
			{
				if ((this._Foto != value))
				{
					this.SendPropertyChanging();
					this._Foto = value;
					this.SendPropertyChanged("Foto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ordem", DbType="Int")]
		public System.Nullable<int> Ordem
		{
			get
			{
				return this._Ordem;
			}
			set
			{
				// This is a lifted comparison on the nullable: null to 3 or 3 to null raises
				// events, while null to null does not.
				if ((this._Ordem != value))
				{
					this.SendPropertyChanging();
					this._Ordem = value;
					this.SendPropertyChanged("Ordem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApareceLaudo", DbType="Bit NOT NULL")]
		public bool ApareceLaudo
		{
			get
			{
				return this._ApareceLaudo;
			}
			set
			{
				if ((this._ApareceLaudo != value))
				{
					this.SendPropertyChanging();
					this._ApareceLaudo = value;
					this.SendPropertyChanged("ApareceLaudo");
				}
			}
		}
		
		/// <summary>
		/// This is a plain NOT NULL column with no association here, so it takes any int without
		/// the foreign-key guard that CodInspecao has.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCertificado", DbType="Int NOT NULL")]
		public int CodCertificado
		{
			get
			{
				return this._CodCertificado;
			}
			set
			{
				if ((this._CodCertificado != value))
				{
					this.SendPropertyChanging();
					this._CodCertificado = value;
					this.SendPropertyChanged("CodCertificado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TipoFotoInspecao_InspecaoFoto", Storage="_TipoFotoInspecao", ThisKey="CodTipoFotoInspecao", OtherKey="CodTipoFotoInspecao", IsForeignKey=true)]
		public TipoFotoInspecao TipoFotoInspecao
		{
			get
			{
				return this._TipoFotoInspecao.Entity;
			}
			set
			{
				TipoFotoInspecao previousValue = this._TipoFotoInspecao.Entity;
				// The body also runs when the value is unchanged but the reference was never
				// loaded or assigned, so even assigning null marks it assigned and locks
				// CodTipoFotoInspecao.
				if (((previousValue != value) 
							|| (this._TipoFotoInspecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old parent's
						// collection, so a call back into this setter with null sees a null
						// previous value and a loaded reference, and does nothing.
						this._TipoFotoInspecao.Entity = null;
						previousValue.InspecaoFotos.Remove(this);
					}
					this._TipoFotoInspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoFotos.Add(this);
						// The key field is written directly, skipping the guard and change events
						// of CodTipoFotoInspecao; with no parent the key falls back to 0.
						this._CodTipoFotoInspecao = value.CodTipoFotoInspecao;
					}
					else
					{
						this._CodTipoFotoInspecao = default(int);
					}
					this.SendPropertyChanged("TipoFotoInspecao");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting Inspecao to null marks this photo for deletion on the next
		/// submit instead of leaving it without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoFoto", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
				if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Inspecao.Entity = null;
						previousValue.InspecaoFoto.Remove(this);
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoFoto.Add(this);
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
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
#pragma warning restore 1591
