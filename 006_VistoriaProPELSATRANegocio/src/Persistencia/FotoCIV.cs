/*
 * Maps the dbo.FotoCIV table to a standalone LINQ to SQL entity with an integer key and a name,
 * and reports each real change through PropertyChanging before the write and PropertyChanged after
 * it.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FotoCIV")]
	public class FotoCIV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodFotoCIV;
		
		private string _Nome;

    public FotoCIV()
		{
		}
		
		/// <summary>
		/// The database does not generate this key: the value set here, or 0 by default, is the one
		/// inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodFotoCIV", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodFotoCIV
		{
			get
			{
				return this._CodFotoCIV;
			}
			set
			{
				if ((this._CodFotoCIV != value))
				{
					this.SendPropertyChanging();
					this._CodFotoCIV = value;
					this.SendPropertyChanged("CodFotoCIV");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares NOT NULL and at most 50 characters, but the setter checks neither
		/// and leaves both to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				if ((this._Nome != value))
				{
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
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
