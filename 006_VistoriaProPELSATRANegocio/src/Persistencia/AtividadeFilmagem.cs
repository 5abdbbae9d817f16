/*
 * Maps rows of table dbo.AtividadeFilmagem to objects for LINQ to SQL and raises change
 * notifications around every real property change. Each setter compares the new value with the old
 * one, fires PropertyChanging, stores the field, then fires PropertyChanged with the property
 * name. This lets a tracking DataContext notice edits without keeping a copy of every loaded row.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AtividadeFilmagem")]
	public class AtividadeFilmagem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise, so listeners learn only that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private int _orgao_filmagem_id;
		
		private System.DateTime _data_hora;
		
		private bool _enviado;
		
		public AtividadeFilmagem()
		{
		}

		/// <summary>
		/// The database generates the key, and AutoSync.OnInsert makes LINQ to SQL read the new
		/// identity back into _id through Storage after SubmitChanges. Before that, a new object's
		/// id stays 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					// This is raised before the field changes so a tracking context can record the
					// original value first. Assigning an equal value, such as enviado = true when
					// it is already true, raises nothing and leaves the row unchanged.
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orgao_filmagem_id", DbType="Int NOT NULL")]
		public int orgao_filmagem_id
		{
			get
			{
				return this._orgao_filmagem_id;
			}
			set
			{
				if ((this._orgao_filmagem_id != value))
				{
					this.SendPropertyChanging();
					this._orgao_filmagem_id = value;
					this.SendPropertyChanged("orgao_filmagem_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_hora", DbType="DateTime NOT NULL")]
		public System.DateTime data_hora
		{
			get
			{
				return this._data_hora;
			}
			set
			{
				// DateTime equality compares ticks only, so the same instant with a different Kind
				// counts as equal and raises no events.
				if ((this._data_hora != value))
				{
					this.SendPropertyChanging();
					this._data_hora = value;
					this.SendPropertyChanged("data_hora");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enviado", DbType="Bit NOT NULL")]
		public bool enviado
		{
			get
			{
				return this._enviado;
			}
			set
			{
				if ((this._enviado != value))
				{
					this.SendPropertyChanging();
					this._enviado = value;
					this.SendPropertyChanged("enviado");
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
