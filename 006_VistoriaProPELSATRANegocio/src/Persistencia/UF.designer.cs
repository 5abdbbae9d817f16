#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UF")]
	public partial class UF : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _SiglaUF;
		
		private string _Nome;

		private EntitySet<Municipio> _Municipios;
		
		private EntitySet<InspecaoVeiculo> _InspecaoVeiculos;
		
		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;

		private EntitySet<Inspecao> _Inspecao;
		
		partial void OnCreated();
		partial void OnSiglaUFChanging(string value);
		partial void OnSiglaUFChanged();
		partial void OnNomeChanging(string value);
		partial void OnNomeChanged();
		
		public UF()
		{
			this._Municipios = new EntitySet<Municipio>(new Action<Municipio>(this.attach_Municipios), new Action<Municipio>(this.detach_Municipios));
			this._InspecaoVeiculos = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculos), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculos));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
			this._Inspecao = new EntitySet<Inspecao>(new Action<Inspecao>(this.attach_Inspecao), new Action<Inspecao>(this.detach_Inspecao));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiglaUF", DbType="Char(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string SiglaUF
		{
			get
			{
				return this._SiglaUF;
			}
			set
			{
				if ((this._SiglaUF != value))
				{
					this.OnSiglaUFChanging(value);
					this.SendPropertyChanging();
					this._SiglaUF = value;
					this.SendPropertyChanged("SiglaUF");
					this.OnSiglaUFChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(50)")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UF_Municipio", Storage="_Municipios", ThisKey="SiglaUF", OtherKey="SiglaUF")]
		public EntitySet<Municipio> Municipios
		{
			get
			{
				return this._Municipios;
			}
			set
			{
				this._Municipios.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UF_InspecaoVeiculo", Storage="_InspecaoVeiculos", ThisKey="SiglaUF", OtherKey="SiglaUF")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UF_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="SiglaUF", OtherKey="SiglaUF")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UF_Inspecao", Storage="_Inspecao", ThisKey="SiglaUF", OtherKey="SiglaUF")]
		public EntitySet<Inspecao> Inspecao
		{
			get
			{
				return this._Inspecao;
			}
			set
			{
				this._Inspecao.Assign(value);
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
		
		private void attach_Municipios(Municipio entity)
		{
			this.SendPropertyChanging();
			entity.UF = this;
		}
		
		private void detach_Municipios(Municipio entity)
		{
			this.SendPropertyChanging();
			entity.UF = null;
		}
		
		private void attach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.UF = this;
		}
		
		private void detach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.UF = null;
		}
		
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.UF = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.UF = null;
		}

		private void attach_Inspecao(Inspecao entity)
		{
			this.SendPropertyChanging();
			entity.UF = this;
		}
		
		private void detach_Inspecao(Inspecao entity)
		{
			this.SendPropertyChanging();
			entity.UF = null;
		}
	}
}
#pragma warning restore 1591
