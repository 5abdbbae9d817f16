#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System;
	using System.Data.Linq;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KitCAGN")]
	public class KitCAGN : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodKitCAGN;
		
		private int _Ano;
		
		private string _Empresa;
		
		private string _CNPJ;
		
		private string _NomeKit;
		
		private string _FabricanteRedutorPressao;
		
		private string _Caracteristica;
		
		private EntitySet<KitCAGNComponente> _KitCAGNComponentes;

		public KitCAGN()
		{
			this._KitCAGNComponentes = new EntitySet<KitCAGNComponente>(new Action<KitCAGNComponente>(this.attach_KitCAGNComponentes), new Action<KitCAGNComponente>(this.detach_KitCAGNComponentes));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodKitCAGN", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodKitCAGN
		{
			get
			{
				return this._CodKitCAGN;
			}
			set
			{
				if ((this._CodKitCAGN != value))
				{
					this.SendPropertyChanging();
					this._CodKitCAGN = value;
					this.SendPropertyChanged("CodKitCAGN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ano", DbType="Int NOT NULL")]
		public int Ano
		{
			get
			{
				return this._Ano;
			}
			set
			{
				if ((this._Ano != value))
				{
					this.SendPropertyChanging();
					this._Ano = value;
					this.SendPropertyChanged("Ano");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Empresa", DbType="VarChar(150) NOT NULL", CanBeNull=false)]
		public string Empresa
		{
			get
			{
				return this._Empresa;
			}
			set
			{
				if ((this._Empresa != value))
				{
					this.SendPropertyChanging();
					this._Empresa = value;
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNPJ", DbType="Char(14) NOT NULL", CanBeNull=false)]
		public string CNPJ
		{
			get
			{
				return this._CNPJ;
			}
			set
			{
				if ((this._CNPJ != value))
				{
					this.SendPropertyChanging();
					this._CNPJ = value;
					this.SendPropertyChanged("CNPJ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomeKit", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string NomeKit
		{
			get
			{
				return this._NomeKit;
			}
			set
			{
				if ((this._NomeKit != value))
				{
					this.SendPropertyChanging();
					this._NomeKit = value;
					this.SendPropertyChanged("NomeKit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FabricanteRedutorPressao", DbType="VarChar(150) NOT NULL", CanBeNull=false)]
		public string FabricanteRedutorPressao
		{
			get
			{
				return this._FabricanteRedutorPressao;
			}
			set
			{
				if ((this._FabricanteRedutorPressao != value))
				{
					this.SendPropertyChanging();
					this._FabricanteRedutorPressao = value;
					this.SendPropertyChanged("FabricanteRedutorPressao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caracteristica", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string Caracteristica
		{
			get
			{
				return this._Caracteristica;
			}
			set
			{
				if ((this._Caracteristica != value))
				{
					this.SendPropertyChanging();
					this._Caracteristica = value;
					this.SendPropertyChanged("Caracteristica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KitCAGN_KitCAGNComponente", Storage="_KitCAGNComponentes", ThisKey="CodKitCAGN", OtherKey="CodKitCAGN")]
		public EntitySet<KitCAGNComponente> KitCAGNComponentes
		{
			get
			{
				return this._KitCAGNComponentes;
			}
			set
			{
				this._KitCAGNComponentes.Assign(value);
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
		
		private void attach_KitCAGNComponentes(KitCAGNComponente entity)
		{
			this.SendPropertyChanging();
			entity.KitCAGN = this;
		}
		
		private void detach_KitCAGNComponentes(KitCAGNComponente entity)
		{
			this.SendPropertyChanging();
			entity.KitCAGN = null;
		}
	}
}
#pragma warning restore 1591
