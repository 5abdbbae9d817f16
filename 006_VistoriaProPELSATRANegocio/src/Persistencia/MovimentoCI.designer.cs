#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MovimentoCI")]
	public class MovimentoCI : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodMovimentoCI;
		
		private System.Data.Linq.Binary _Traseira;
		
		private System.Data.Linq.Binary _Chassi;
		
		private System.Data.Linq.Binary _Dianteira;

		public MovimentoCI()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimentoCI", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodMovimentoCI
		{
			get
			{
				return this._CodMovimentoCI;
			}
			set
			{
				if ((this._CodMovimentoCI != value))
				{
					this.SendPropertyChanging();
					this._CodMovimentoCI = value;
					this.SendPropertyChanged("CodMovimentoCI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Traseira", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Traseira
		{
			get
			{
				return this._Traseira;
			}
			set
			{
				if ((this._Traseira != value))
				{
					this.SendPropertyChanging();
					this._Traseira = value;
					this.SendPropertyChanged("Traseira");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Chassi", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Chassi
		{
			get
			{
				return this._Chassi;
			}
			set
			{
				if ((this._Chassi != value))
				{
					this.SendPropertyChanging();
					this._Chassi = value;
					this.SendPropertyChanged("Chassi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dianteira", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Dianteira
		{
			get
			{
				return this._Dianteira;
			}
			set
			{
				if ((this._Dianteira != value))
				{
					this.SendPropertyChanging();
					this._Dianteira = value;
					this.SendPropertyChanged("Dianteira");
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
