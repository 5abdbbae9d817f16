/*
 * Maps one row of dbo.InspecaoFotoCIAdicional, which holds a binary Foto column and an optional
 * Descricao. The row is keyed by CodInspecao and CodFoto and attached to an InspecaoCSVCI parent
 * through CodInspecao. Scalar setters skip unchanged values and otherwise wrap the field write in
 * PropertyChanging and PropertyChanged. Setting InspecaoCSVCI copies the parent's CodInspecao into
 * the row and moves the row between the parents' InspecaoFotoCIAdicional collections, after which
 * writing CodInspecao directly throws. CodFotoCI is a plain column outside the key, with no
 * association in this class.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoFotoCIAdicional")]
	public class InspecaoFotoCIAdicional : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _CodInspecao;
		private int _CodFoto;
		private int _CodFotoCI;
		private string _Descricao;
		private System.Data.Linq.Binary _Foto;
		private EntityRef<InspecaoCSVCI> _InspecaoCSVCI;

		public InspecaoFotoCIAdicional()
		{
			// An empty reference lets CodInspecao be set directly while no parent has been loaded
			// or assigned.
			this._InspecaoCSVCI = default(EntityRef<InspecaoCSVCI>);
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
					// Guards the foreign-key half of the key; with a parent present, it changes
					// only by assigning InspecaoCSVCI.
					if (this._InspecaoCSVCI.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodFoto", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodFoto
		{
			get
			{
				return this._CodFoto;
			}
			set
			{
				if ((this._CodFoto != value))
				{
					this.SendPropertyChanging();
					this._CodFoto = value;
					this.SendPropertyChanged("CodFoto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodFotoCI", DbType="Int NOT NULL")]
		public int CodFotoCI
		{
			get
			{
				return this._CodFotoCI;
			}
			set
			{
				if ((this._CodFotoCI != value))
				{
					this.SendPropertyChanging();
					this._CodFotoCI = value;
					this.SendPropertyChanged("CodFotoCI");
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
		/// UpdateCheck.Never leaves this VarBinary(MAX) column out of the concurrency comparison
		/// made on update, and CanBeNull=false means it must hold a value.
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

		/// <summary>
		/// DeleteOnNull=true means that assigning null here marks the row for deletion when changes
		/// are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVCI_InspecaoFotoCIAdicional", Storage="_InspecaoCSVCI", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public InspecaoCSVCI InspecaoCSVCI
		{
			get
			{
				return this._InspecaoCSVCI.Entity;
			}
			set
			{
				InspecaoCSVCI previousValue = this._InspecaoCSVCI.Entity;
				// The assignment also runs while the reference is unloaded and unassigned, even
				// when the value matches Entity.
				if (((previousValue != value) 
							|| (this._InspecaoCSVCI.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSVCI.Entity = null;
						previousValue.InspecaoFotoCIAdicional.Remove(this);
					}
					this._InspecaoCSVCI.Entity = value;
					if ((value != null))
					{
						value.InspecaoFotoCIAdicional.Add(this);
						// Written to the field because the CodInspecao setter would throw now that
						// the reference is assigned; a parent with CodInspecao 12 gives this row
						// CodInspecao 12.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// A null parent resets the key half to 0.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoCSVCI");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before every field write and passes the shared args with an empty name, so
		/// listeners cannot tell which property is changing.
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
#pragma warning restore 1591
