#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System;
	using System.Data.Linq;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ItemVistoriaGrupoTipoVeiculo")]
	public class ItemVistoriaGrupoTipoVeiculo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodGrupoVistoria;
		
		private int _CodItemVistoria;
		
		private int _CodGrupoTipoVeiculo;
		
		private EntityRef<GrupoTipoVeiculo> _GrupoTipoVeiculo;

		private EntityRef<ItemVistoria> _ItemVistoria;

		public ItemVistoriaGrupoTipoVeiculo()
		{
			this._GrupoTipoVeiculo = default(EntityRef<GrupoTipoVeiculo>);
			this._ItemVistoria = default(EntityRef<ItemVistoria>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoVistoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodGrupoVistoria
		{
			get
			{
				return this._CodGrupoVistoria;
			}
			set
			{
				if ((this._CodGrupoVistoria != value))
				{
					if (this._ItemVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoVistoria = value;
					this.SendPropertyChanged("CodGrupoVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodItemVistoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodItemVistoria
		{
			get
			{
				return this._CodItemVistoria;
			}
			set
			{
				if ((this._CodItemVistoria != value))
				{
					if (this._ItemVistoria.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodItemVistoria = value;
					this.SendPropertyChanged("CodItemVistoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoTipoVeiculo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodGrupoTipoVeiculo
		{
			get
			{
				return this._CodGrupoTipoVeiculo;
			}
			set
			{
				if ((this._CodGrupoTipoVeiculo != value))
				{
					if (this._GrupoTipoVeiculo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoTipoVeiculo = value;
					this.SendPropertyChanged("CodGrupoTipoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTipoVeiculo_ItemVistoriaGrupoTipoVeiculo", Storage="_GrupoTipoVeiculo", ThisKey="CodGrupoTipoVeiculo", OtherKey="CodGrupoTipoVeiculo", IsForeignKey=true)]
		public GrupoTipoVeiculo GrupoTipoVeiculo
		{
			get
			{
				return this._GrupoTipoVeiculo.Entity;
			}
			set
			{
				GrupoTipoVeiculo previousValue = this._GrupoTipoVeiculo.Entity;
				if (((previousValue != value) 
							|| (this._GrupoTipoVeiculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GrupoTipoVeiculo.Entity = null;
						previousValue.ItemVistoriaGrupoTipoVeiculos.Remove(this);
					}
					this._GrupoTipoVeiculo.Entity = value;
					if ((value != null))
					{
						value.ItemVistoriaGrupoTipoVeiculos.Add(this);
						this._CodGrupoTipoVeiculo = value.CodGrupoTipoVeiculo;
					}
					else
					{
						this._CodGrupoTipoVeiculo = default(int);
					}
					this.SendPropertyChanged("GrupoTipoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ItemVistoria_ItemVistoriaGrupoTipoVeiculo", Storage="_ItemVistoria", ThisKey="CodGrupoVistoria,CodItemVistoria", OtherKey="CodGrupoVistoria,CodItemVistoria", IsForeignKey=true)]
		public ItemVistoria ItemVistoria
		{
			get
			{
				return this._ItemVistoria.Entity;
			}
			set
			{
				ItemVistoria previousValue = this._ItemVistoria.Entity;
				if (((previousValue != value) 
							|| (this._ItemVistoria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ItemVistoria.Entity = null;
						previousValue.ItemVistoriaGrupoTipoVeiculos.Remove(this);
					}
					this._ItemVistoria.Entity = value;
					if ((value != null))
					{
						value.ItemVistoriaGrupoTipoVeiculos.Add(this);
						this._CodGrupoVistoria = value.CodGrupoVistoria;
						this._CodItemVistoria = value.CodItemVistoria;
					}
					else
					{
						this._CodGrupoVistoria = default(int);
						this._CodItemVistoria = default(int);
					}
					this.SendPropertyChanged("ItemVistoria");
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
