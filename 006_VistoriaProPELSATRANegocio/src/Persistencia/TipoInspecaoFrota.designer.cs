#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TipoInspecaoFrota")]
	public partial class TipoInspecaoFrota : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodTipoInspecaoFrota;
		
		private string _Nome;
		
		partial void OnCreated();
		partial void OnCodTipoInspecaoFrotaChanging(int value);
		partial void OnCodTipoInspecaoFrotaChanged();
		partial void OnNomeChanging(string value);
		partial void OnNomeChanged();
		
		public TipoInspecaoFrota()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoInspecaoFrota", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTipoInspecaoFrota
		{
			get
			{
				return this._CodTipoInspecaoFrota;
			}
			set
			{
				if ((this._CodTipoInspecaoFrota != value))
				{
					this.OnCodTipoInspecaoFrotaChanging(value);
					this.SendPropertyChanging();
					this._CodTipoInspecaoFrota = value;
					this.SendPropertyChanged("CodTipoInspecaoFrota");
					this.OnCodTipoInspecaoFrotaChanged();
				}
			}
		}
		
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
					this.OnNomeChanging(value);
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
					this.OnNomeChanged();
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
