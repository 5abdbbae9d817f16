/*
 * Maps a row of dbo.GrupoTipoVeiculo, keyed by an integer code, with a name and a ValidaMotor
 * flag. It also exposes two one-to-many collections: the ItemVistoriaGrupoTipoVeiculo and
 * TipoVeiculo rows whose CodGrupoTipoVeiculo equals this key. Scalar setters skip work when the
 * value is unchanged; otherwise they run the Changing hook, PropertyChanging, the store,
 * PropertyChanged and the Changed hook, in that order. The constructor creates both EntitySet
 * collections with attach and detach callbacks. Adding a child through a collection points the
 * child's GrupoTipoVeiculo back at this group, and removing it clears that reference, so both
 * sides of each relation stay in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GrupoTipoVeiculo")]
	public partial class GrupoTipoVeiculo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _CodGrupoTipoVeiculo;
		private string _Nome;
		private bool _ValidaMotor;
		private EntitySet<ItemVistoriaGrupoTipoVeiculo> _ItemVistoriaGrupoTipoVeiculos;
		private EntitySet<TipoVeiculo> _TipoVeiculos;
    #region Construtores

		public GrupoTipoVeiculo()
		{
			// The collections are built before OnCreated, so any hook implementation already sees
			// non-null sets with their callbacks wired.
			this._ItemVistoriaGrupoTipoVeiculos = new EntitySet<ItemVistoriaGrupoTipoVeiculo>(new Action<ItemVistoriaGrupoTipoVeiculo>(this.attach_ItemVistoriaGrupoTipoVeiculos), new Action<ItemVistoriaGrupoTipoVeiculo>(this.detach_ItemVistoriaGrupoTipoVeiculos));
			this._TipoVeiculos = new EntitySet<TipoVeiculo>(new Action<TipoVeiculo>(this.attach_TipoVeiculos), new Action<TipoVeiculo>(this.detach_TipoVeiculos));
			OnCreated();
		}

    #endregion
		
		/// <summary>
		/// The integer primary key is also the value child rows match on through ThisKey and
		/// OtherKey below.
		/// </summary>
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
					this.OnCodGrupoTipoVeiculoChanging(value);
					this.SendPropertyChanging();
					this._CodGrupoTipoVeiculo = value;
					this.SendPropertyChanged("CodGrupoTipoVeiculo");
					this.OnCodGrupoTipoVeiculoChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does not enforce the NOT NULL VarChar(40) limits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidaMotor", DbType="Bit NOT NULL")]
		public bool ValidaMotor
		{
			get
			{
				return this._ValidaMotor;
			}
			set
			{
				if ((this._ValidaMotor != value))
				{
					this.OnValidaMotorChanging(value);
					this.SendPropertyChanging();
					this._ValidaMotor = value;
					this.SendPropertyChanged("ValidaMotor");
					this.OnValidaMotorChanged();
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey is absent, so this is the parent side; children are found by matching their
		/// CodGrupoTipoVeiculo to this one.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTipoVeiculo_ItemVistoriaGrupoTipoVeiculo", Storage="_ItemVistoriaGrupoTipoVeiculos", ThisKey="CodGrupoTipoVeiculo", OtherKey="CodGrupoTipoVeiculo")]
		public EntitySet<ItemVistoriaGrupoTipoVeiculo> ItemVistoriaGrupoTipoVeiculos
		{
			get
			{
				return this._ItemVistoriaGrupoTipoVeiculos;
			}
			set
			{
				// Assign loads the entities from value into the existing set rather than swapping
				// the field, so the set keeps its attach and detach callbacks.
				this._ItemVistoriaGrupoTipoVeiculos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTipoVeiculo_TipoVeiculo", Storage="_TipoVeiculos", ThisKey="CodGrupoTipoVeiculo", OtherKey="CodGrupoTipoVeiculo")]
		public EntitySet<TipoVeiculo> TipoVeiculos
		{
			get
			{
				return this._TipoVeiculos;
			}
			set
			{
				this._TipoVeiculos.Assign(value);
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
		
		/// <summary>
		/// The EntitySet calls this when a child is added. This object is first flagged as
		/// changing, then the child's GrupoTipoVeiculo is pointed at this group.
		/// </summary>
		private void attach_ItemVistoriaGrupoTipoVeiculos(ItemVistoriaGrupoTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTipoVeiculo = this;
		}
		
		/// <summary>
		/// The EntitySet calls this when a child is removed. Setting the child's reference to null
		/// cuts the child's side of the link as well.
		/// </summary>
		private void detach_ItemVistoriaGrupoTipoVeiculos(ItemVistoriaGrupoTipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTipoVeiculo = null;
		}
		
		/// <summary>
		/// Works the same way as the item callback above, but for TipoVeiculo children.
		/// </summary>
		private void attach_TipoVeiculos(TipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTipoVeiculo = this;
		}
		
		private void detach_TipoVeiculos(TipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTipoVeiculo = null;
		}
		#region Partial Methods

    /// <summary>
    /// There are no hooks for the collections; changes to them surface only through the attach and
    /// detach callbacks.
    /// </summary>
    partial void OnCreated();
    partial void OnCodGrupoTipoVeiculoChanging(int value);
    partial void OnCodGrupoTipoVeiculoChanged();
    partial void OnNomeChanging(string value);
    partial void OnNomeChanged();
    partial void OnValidaMotorChanging(bool value);
    partial void OnValidaMotorChanged();
    #endregion
	}
}
