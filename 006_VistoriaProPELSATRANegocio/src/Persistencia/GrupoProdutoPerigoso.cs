/*
 * Maps one row of the dbo.GrupoProdutoPerigoso table to an object. The row is keyed by a text code
 * of up to five characters and holds four integer ValidadeTanque columns, one for each tank-age
 * band in the property names. Every setter runs the same sequence, and only when the value really
 * differs: the matching Changing hook, PropertyChanging, the field write, PropertyChanged with the
 * property name, then the Changed hook. LINQ to SQL listens for PropertyChanging to learn that the
 * object is about to become dirty, so it can keep its original values. The class has no
 * associations to other entities.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GrupoProdutoPerigoso")]
	public partial class GrupoProdutoPerigoso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name is reused for every PropertyChanging
		/// event, so listeners learn only that something on this object is changing, not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private string _SiglaGrupoProdutoPerigoso;
		private int _ValidadeTanqueAte10Anos;
		private int _ValidadeTanqueAte15Anos;
		private int _ValidadeTanqueAte20Anos;
		private int _ValidadeTanqueMais20Anos;
    #region Construtores

		public GrupoProdutoPerigoso()
		{
			// OnCreated is a partial hook; if no other part of the class implements it, the call
			// is removed and the constructor does nothing.
			OnCreated();
		}

    #endregion
		
		/// <summary>
		/// This is the primary key column. The setter checks neither null nor length, even though
		/// the column is NOT NULL VarChar(5).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiglaGrupoProdutoPerigoso", DbType="VarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string SiglaGrupoProdutoPerigoso
		{
			get
			{
				return this._SiglaGrupoProdutoPerigoso;
			}
			set
			{
				// Strings are compared by value, so assigning the same text again raises no events
				// and does not mark the entity as changed.
				if ((this._SiglaGrupoProdutoPerigoso != value))
				{
					this.OnSiglaGrupoProdutoPerigosoChanging(value);
					this.SendPropertyChanging();
					this._SiglaGrupoProdutoPerigoso = value;
					this.SendPropertyChanged("SiglaGrupoProdutoPerigoso");
					this.OnSiglaGrupoProdutoPerigosoChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL; an object whose value was never set keeps the int default 0, and
		/// that is what would be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidadeTanqueAte10Anos", DbType="Int NOT NULL")]
		public int ValidadeTanqueAte10Anos
		{
			get
			{
				return this._ValidadeTanqueAte10Anos;
			}
			set
			{
				if ((this._ValidadeTanqueAte10Anos != value))
				{
					this.OnValidadeTanqueAte10AnosChanging(value);
					this.SendPropertyChanging();
					this._ValidadeTanqueAte10Anos = value;
					this.SendPropertyChanged("ValidadeTanqueAte10Anos");
					this.OnValidadeTanqueAte10AnosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidadeTanqueAte15Anos", DbType="Int NOT NULL")]
		public int ValidadeTanqueAte15Anos
		{
			get
			{
				return this._ValidadeTanqueAte15Anos;
			}
			set
			{
				if ((this._ValidadeTanqueAte15Anos != value))
				{
					this.OnValidadeTanqueAte15AnosChanging(value);
					this.SendPropertyChanging();
					this._ValidadeTanqueAte15Anos = value;
					this.SendPropertyChanged("ValidadeTanqueAte15Anos");
					this.OnValidadeTanqueAte15AnosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidadeTanqueAte20Anos", DbType="Int NOT NULL")]
		public int ValidadeTanqueAte20Anos
		{
			get
			{
				return this._ValidadeTanqueAte20Anos;
			}
			set
			{
				if ((this._ValidadeTanqueAte20Anos != value))
				{
					this.OnValidadeTanqueAte20AnosChanging(value);
					this.SendPropertyChanging();
					this._ValidadeTanqueAte20Anos = value;
					this.SendPropertyChanged("ValidadeTanqueAte20Anos");
					this.OnValidadeTanqueAte20AnosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidadeTanqueMais20Anos", DbType="Int NOT NULL")]
		public int ValidadeTanqueMais20Anos
		{
			get
			{
				return this._ValidadeTanqueMais20Anos;
			}
			set
			{
				if ((this._ValidadeTanqueMais20Anos != value))
				{
					this.OnValidadeTanqueMais20AnosChanging(value);
					this.SendPropertyChanging();
					this._ValidadeTanqueMais20Anos = value;
					this.SendPropertyChanged("ValidadeTanqueMais20Anos");
					this.OnValidadeTanqueMais20AnosChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This runs before the field is written; the event does not name the property that is
		/// changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call builds new args carrying the property name, for example
		/// "ValidadeTanqueAte15Anos".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#region Partial Methods

    /// <summary>
    /// A Changing hook receives the incoming value before it is stored, so an implementation can
    /// reject it by throwing, which leaves the field and events untouched.
    /// </summary>
    partial void OnCreated();
    partial void OnSiglaGrupoProdutoPerigosoChanging(string value);
    partial void OnSiglaGrupoProdutoPerigosoChanged();
    partial void OnValidadeTanqueAte10AnosChanging(int value);
    partial void OnValidadeTanqueAte10AnosChanged();
    partial void OnValidadeTanqueAte15AnosChanging(int value);
    partial void OnValidadeTanqueAte15AnosChanged();
    partial void OnValidadeTanqueAte20AnosChanging(int value);
    partial void OnValidadeTanqueAte20AnosChanged();
    partial void OnValidadeTanqueMais20AnosChanging(int value);
    partial void OnValidadeTanqueMais20AnosChanged();
    #endregion
	}
}
