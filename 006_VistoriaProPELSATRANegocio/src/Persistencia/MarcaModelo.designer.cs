#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System;
	using System.Data.Linq;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MarcaModelo")]
	public class MarcaModelo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodMarcaModelo;
		
		private string _Nome;
		
		private EntitySet<InspecaoLaudo> _InspecaoLaudos;
		
		private EntitySet<InspecaoVeiculo> _InspecaoVeiculos;
		
		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;

		public MarcaModelo()
		{
			this._InspecaoLaudos = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos));
			this._InspecaoVeiculos = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculos), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculos));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMarcaModelo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodMarcaModelo
		{
			get
			{
				return this._CodMarcaModelo;
			}
			set
			{
				if ((this._CodMarcaModelo != value))
				{
					this.SendPropertyChanging();
					this._CodMarcaModelo = value;
					this.SendPropertyChanged("CodMarcaModelo");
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
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MarcaModelo_InspecaoLaudo", Storage="_InspecaoLaudos", ThisKey="CodMarcaModelo", OtherKey="CodMarcaModelo")]
		public EntitySet<InspecaoLaudo> InspecaoLaudos
		{
			get
			{
				return this._InspecaoLaudos;
			}
			set
			{
				this._InspecaoLaudos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MarcaModelo_InspecaoVeiculo", Storage="_InspecaoVeiculos", ThisKey="CodMarcaModelo", OtherKey="CodMarcaModelo")]
		public EntitySet<InspecaoVeiculo> InspecaoVeiculos
		{
			get
			{
				return this._InspecaoVeiculos;
			}
			set
			{
				this._InspecaoVeiculos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MarcaModelo_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodMarcaModelo", OtherKey="CodMarcaModelo")]
		public EntitySet<InspecaoLaudo2> InspecaoLaudo2s
		{
			get
			{
				return this._InspecaoLaudo2s;
			}
			set
			{
				this._InspecaoLaudo2s.Assign(value);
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
		
		private void attach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.MarcaModelo = this;
		}
		
		private void detach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.MarcaModelo = null;
		}
		
		private void attach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.MarcaModelo = this;
		}
		
		private void detach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.MarcaModelo = null;
		}
		
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.MarcaModelo = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.MarcaModelo = null;
		}
	}
}
#pragma warning restore 1591
