namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoVeiculoFrenometro")]
	public class InspecaoVeiculoFrenometro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _CodInspecao;
		private decimal _EixoDianteiroPesoEstatico;
		private decimal _EixoDianteiroPesoDinamico;
		private decimal _EixoDianteiroForcaFrenagem;
		private int _EixoDianteiroEficiencia;
		private decimal _EixoTraseiroPesoEstatico;
		private decimal _EixoTraseiroPesoDinamico;
		private decimal _EixoTraseiroForcaFrenagem;
		private int _EixoTraseiroEficiencia;
		private decimal _TotalPesoEstatico;
		private decimal _TotalPesoDinamico;
		private decimal _TotalForcaFrenagem;
		private int _TotalEficiencia;
		private EntityRef<Inspecao> _Inspecao;
		public InspecaoVeiculoFrenometro()
		{
			this._Inspecao = default(EntityRef<Inspecao>);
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
					if (this._Inspecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixoDianteiroPesoEstatico", DbType="Decimal(9,2) NOT NULL")]
		public decimal EixoDianteiroPesoEstatico
		{
			get
			{
				return this._EixoDianteiroPesoEstatico;
			}
			set
			{
				if ((this._EixoDianteiroPesoEstatico != value))
				{
					this.SendPropertyChanging();
					this._EixoDianteiroPesoEstatico = value;
					this.SendPropertyChanged("EixoDianteiroPesoEstatico");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixoDianteiroPesoDinamico", DbType="Decimal(9,2) NOT NULL")]
		public decimal EixoDianteiroPesoDinamico
		{
			get
			{
				return this._EixoDianteiroPesoDinamico;
			}
			set
			{
				if ((this._EixoDianteiroPesoDinamico != value))
				{
					this.SendPropertyChanging();
					this._EixoDianteiroPesoDinamico = value;
					this.SendPropertyChanged("EixoDianteiroPesoDinamico");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixoDianteiroForcaFrenagem", DbType="Decimal(9,2) NOT NULL")]
		public decimal EixoDianteiroForcaFrenagem
		{
			get
			{
				return this._EixoDianteiroForcaFrenagem;
			}
			set
			{
				if ((this._EixoDianteiroForcaFrenagem != value))
				{
					this.SendPropertyChanging();
					this._EixoDianteiroForcaFrenagem = value;
					this.SendPropertyChanged("EixoDianteiroForcaFrenagem");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixoDianteiroEficiencia", DbType="Int NOT NULL")]
		public int EixoDianteiroEficiencia
		{
			get
			{
				return this._EixoDianteiroEficiencia;
			}
			set
			{
                if ((this._EixoDianteiroEficiencia != value))
                {
					this.SendPropertyChanging();
					this._EixoDianteiroEficiencia = value;
					this.SendPropertyChanged("EixoDianteiroEficiencia");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixoTraseiroPesoEstatico", DbType="Decimal(9,2) NOT NULL")]
		public decimal EixoTraseiroPesoEstatico
		{
			get
			{
				return this._EixoTraseiroPesoEstatico;
			}
			set
			{
				if ((this._EixoTraseiroPesoEstatico != value))
				{
					this.SendPropertyChanging();
					this._EixoTraseiroPesoEstatico = value;
					this.SendPropertyChanged("EixoTraseiroPesoEstatico");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixoTraseiroPesoDinamico", DbType="Decimal(9,2) NOT NULL")]
		public decimal EixoTraseiroPesoDinamico
		{
			get
			{
				return this._EixoTraseiroPesoDinamico;
			}
			set
			{
				if ((this._EixoTraseiroPesoDinamico != value))
				{
					this.SendPropertyChanging();
					this._EixoTraseiroPesoDinamico = value;
					this.SendPropertyChanged("EixoTraseiroPesoDinamico");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixoTraseiroForcaFrenagem", DbType="Decimal(9,2) NOT NULL")]
		public decimal EixoTraseiroForcaFrenagem
		{
			get
			{
				return this._EixoTraseiroForcaFrenagem;
			}
			set
			{
				if ((this._EixoTraseiroForcaFrenagem != value))
				{
					this.SendPropertyChanging();
					this._EixoTraseiroForcaFrenagem = value;
					this.SendPropertyChanged("EixoTraseiroForcaFrenagem");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EixoTraseiroEficiencia", DbType="Int NOT NULL")]
		public int EixoTraseiroEficiencia
		{
			get
			{
				return this._EixoTraseiroEficiencia;
			}
			set
			{
                if ((this._EixoTraseiroEficiencia != value))
                {
					this.SendPropertyChanging();
					this._EixoTraseiroEficiencia = value;
					this.SendPropertyChanged("EixoTraseiroEficiencia");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPesoEstatico", DbType="Decimal(9,2) NOT NULL")]
		public decimal TotalPesoEstatico
		{
			get
			{
				return this._TotalPesoEstatico;
			}
			set
			{
				if ((this._TotalPesoEstatico != value))
				{
					this.SendPropertyChanging();
					this._TotalPesoEstatico = value;
					this.SendPropertyChanged("TotalPesoEstatico");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPesoDinamico", DbType="Decimal(9,2) NOT NULL")]
		public decimal TotalPesoDinamico
		{
			get
			{
				return this._TotalPesoDinamico;
			}
			set
			{
				if ((this._TotalPesoDinamico != value))
				{
					this.SendPropertyChanging();
					this._TotalPesoDinamico = value;
					this.SendPropertyChanged("TotalPesoDinamico");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalForcaFrenagem", DbType="Decimal(9,2) NOT NULL")]
		public decimal TotalForcaFrenagem
		{
			get
			{
				return this._TotalForcaFrenagem;
			}
			set
			{
				if ((this._TotalForcaFrenagem != value))
				{
					this.SendPropertyChanging();
					this._TotalForcaFrenagem = value;
					this.SendPropertyChanged("TotalForcaFrenagem");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalEficiencia", DbType="Int NOT NULL")]
		public int TotalEficiencia
		{
			get
			{
				return this._TotalEficiencia;
			}
			set
			{
                if ((this._TotalEficiencia != value))
                {
					this.SendPropertyChanging();
					this._TotalEficiencia = value;
					this.SendPropertyChanged("TotalEficiencia");
				}
			}
		}
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoVeiculoFrenometro", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
                if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
                {
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Inspecao.Entity = null;
						previousValue.InspecaoVeiculoFrenometro = null;
					}
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoVeiculoFrenometro = this;
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("Inspecao");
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
