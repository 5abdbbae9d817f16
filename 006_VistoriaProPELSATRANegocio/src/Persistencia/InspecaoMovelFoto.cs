/*
 * Maps one row of dbo.InspecaoMovelFoto to an object that raises PropertyChanging before each
 * field write and PropertyChanged after it. Setters skip equal values, so assigning the same value
 * again fires no event. The CodInspecaoMovel column and the InspecaoMovel reference stand for one
 * link. The reference setter copies the parent's key into the column and keeps the parent's
 * InspecaoMovelFoto collection in step. The key setter refuses changes once a parent is loaded or
 * assigned.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoMovelFoto")]
	public partial class InspecaoMovelFoto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single nameless argument is shared by every changing event, since SendPropertyChanging
		/// never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodInspecaoMovelFoto;
		
		private int _CodInspecaoMovel;
		
		private int _CodCategoriaFoto;
		
		private System.Data.Linq.Binary _Foto;
		
		private string _Descricao;
		
		private string _HashImagem;
		
		private System.DateTime _DataHoraServidor;
		
		/// <summary>
		/// Starts unloaded; HasLoadedOrAssignedValue turns true once the parent is fetched or
		/// assigned, and from then on the CodInspecaoMovel setter throws.
		/// </summary>
		private EntityRef<InspecaoMovel> _InspecaoMovel;
		
		public InspecaoMovelFoto()
		{
			this._InspecaoMovel = default(EntityRef<InspecaoMovel>);
		}
		
		/// <summary>
		/// Identity key filled by the database, and AutoSync.OnInsert reads it back after insert,
		/// so a new photo reads 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoMovelFoto", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodInspecaoMovelFoto
		{
			get
			{
				return this._CodInspecaoMovelFoto;
			}
			set
			{
				if ((this._CodInspecaoMovelFoto != value))
				{
					this.SendPropertyChanging();
					this._CodInspecaoMovelFoto = value;
					this.SendPropertyChanged("CodInspecaoMovelFoto");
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
					// With a parent object in place, a raw key change would leave key and object
					// disagreeing, so it must go through the InspecaoMovel property; an equal
					// value returns before reaching this check.
					if (this._InspecaoMovel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecaoMovel = value;
					this.SendPropertyChanged("CodInspecaoMovel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCategoriaFoto", DbType="Int NOT NULL")]
		public int CodCategoriaFoto
		{
			get
			{
				return this._CodCategoriaFoto;
			}
			set
			{
				if ((this._CodCategoriaFoto != value))
				{
					this.SendPropertyChanging();
					this._CodCategoriaFoto = value;
					this.SendPropertyChanged("CodCategoriaFoto");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves the image out of the optimistic concurrency comparison, so a
		/// concurrent change to Foto alone raises no conflict.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HashImagem", DbType="VarChar(50)")]
		public string HashImagem
		{
			get
			{
				return this._HashImagem;
			}
			set
			{
				if ((this._HashImagem != value))
				{
					this.SendPropertyChanging();
					this._HashImagem = value;
					this.SendPropertyChanged("HashImagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHoraServidor", DbType="DateTime NOT NULL")]
		public System.DateTime DataHoraServidor
		{
			get
			{
				return this._DataHoraServidor;
			}
			set
			{
				if ((this._DataHoraServidor != value))
				{
					this.SendPropertyChanging();
					this._DataHoraServidor = value;
					this.SendPropertyChanged("DataHoraServidor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoMovel_InspecaoMovelFoto", Storage="_InspecaoMovel", ThisKey="CodInspecaoMovel", OtherKey="CodInspecaoMovel", IsForeignKey=true)]
		public InspecaoMovel InspecaoMovel
		{
			get
			{
				return this._InspecaoMovel.Entity;
			}
			set
			{
				InspecaoMovel previousValue = this._InspecaoMovel.Entity;
				// The second test lets the first assignment run even when it equals the current
				// empty value, so assigning null to an unloaded reference still marks it as
				// assigned.
				if (((previousValue != value) 
							|| (this._InspecaoMovel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// photo, so both sides of the old link are gone before the new one is
						// made.
						this._InspecaoMovel.Entity = null;
						previousValue.InspecaoMovelFoto.Remove(this);
					}
					this._InspecaoMovel.Entity = value;
					if ((value != null))
					{
						value.InspecaoMovelFoto.Add(this);
						// For example, a parent whose CodInspecaoMovel is 42 sets this column to
						// 42, with no separate CodInspecaoMovel event.
						this._CodInspecaoMovel = value.CodInspecaoMovel;
					}
					else
					{
						// Clearing the parent sets the key to 0, the int default, because the
						// column cannot hold null.
						this._CodInspecaoMovel = default(int);
					}
					this.SendPropertyChanged("InspecaoMovel");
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
