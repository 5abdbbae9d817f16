/*
 * Maps dbo.FotoCI for LINQ to SQL as a plain row with an integer key CodFotoCI and a required
 * Nome, with no associations to other tables. Both setters raise PropertyChanging before the write
 * and PropertyChanged after, so a DataContext can track changes.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FotoCI")]
	public class FotoCI : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodFotoCI;
		
		private string _Nome;
		
		public FotoCI()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodFotoCI", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodFotoCI
		{
			get
			{
				return this._CodFotoCI;
			}
			set
			{
				// Equal values are ignored, so no events fire and the row is not marked as
				// changed.
				if ((this._CodFotoCI != value))
				{
					this.SendPropertyChanging();
					this._CodFotoCI = value;
					this.SendPropertyChanged("CodFotoCI");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL column of at most 50 characters; CanBeNull=false marks it non-nullable for LINQ
		/// to SQL.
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
		
		/// <summary>
		/// Passes the shared args that carry an empty property name; it does nothing when no
		/// handler is subscribed.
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
