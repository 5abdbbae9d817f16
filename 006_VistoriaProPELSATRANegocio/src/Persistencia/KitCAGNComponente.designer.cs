#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System;
	using System.Data.Linq;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KitCAGNComponente")]
	public class KitCAGNComponente : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodKitCAGN;
		
		private int _CodComponente;
		
		private string _Nome;
		
		private string _CertificadoSBAC;
		
		private EntityRef<KitCAGN> _KitCAGN;

		public KitCAGNComponente()
		{
			this._KitCAGN = default(EntityRef<KitCAGN>);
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
					if (this._KitCAGN.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodKitCAGN = value;
					this.SendPropertyChanged("CodKitCAGN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodComponente", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodComponente
		{
			get
			{
				return this._CodComponente;
			}
			set
			{
				if ((this._CodComponente != value))
				{
					this.SendPropertyChanging();
					this._CodComponente = value;
					this.SendPropertyChanged("CodComponente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CertificadoSBAC", DbType="VarChar(100)")]
		public string CertificadoSBAC
		{
			get
			{
				return this._CertificadoSBAC;
			}
			set
			{
				if ((this._CertificadoSBAC != value))
				{
					this.SendPropertyChanging();
					this._CertificadoSBAC = value;
					this.SendPropertyChanged("CertificadoSBAC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KitCAGN_KitCAGNComponente", Storage="_KitCAGN", ThisKey="CodKitCAGN", OtherKey="CodKitCAGN", IsForeignKey=true)]
		public KitCAGN KitCAGN
		{
			get
			{
				return this._KitCAGN.Entity;
			}
			set
			{
				KitCAGN previousValue = this._KitCAGN.Entity;
				if (((previousValue != value) 
							|| (this._KitCAGN.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._KitCAGN.Entity = null;
						previousValue.KitCAGNComponentes.Remove(this);
					}
					this._KitCAGN.Entity = value;
					if ((value != null))
					{
						value.KitCAGNComponentes.Add(this);
						this._CodKitCAGN = value.CodKitCAGN;
					}
					else
					{
						this._CodKitCAGN = default(int);
					}
					this.SendPropertyChanged("KitCAGN");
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
