#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System;
	using System.Data.Linq;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Maquina")]
	public class Maquina : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Nome;
		
		private string _SerialHD;
		
		private int _CodOrgao;
		
		private string _Versao;
		
		private string _Componentes;

		public Maquina()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialHD", DbType="VarChar(50)")]
		public string SerialHD
		{
			get
			{
				return this._SerialHD;
			}
			set
			{
				if ((this._SerialHD != value))
				{
					this.SendPropertyChanging();
					this._SerialHD = value;
					this.SendPropertyChanged("SerialHD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodOrgao", DbType="Int NOT NULL")]
		public int CodOrgao
		{
			get
			{
				return this._CodOrgao;
			}
			set
			{
				if ((this._CodOrgao != value))
				{
					this.SendPropertyChanging();
					this._CodOrgao = value;
					this.SendPropertyChanged("CodOrgao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Versao", DbType="VarChar(50)")]
		public string Versao
		{
			get
			{
				return this._Versao;
			}
			set
			{
				if ((this._Versao != value))
				{
					this.SendPropertyChanging();
					this._Versao = value;
					this.SendPropertyChanged("Versao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Componentes", DbType="VarChar(500)")]
		public string Componentes
		{
			get
			{
				return this._Componentes;
			}
			set
			{
				if ((this._Componentes != value))
				{
					this.SendPropertyChanging();
					this._Componentes = value;
					this.SendPropertyChanged("Componentes");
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
