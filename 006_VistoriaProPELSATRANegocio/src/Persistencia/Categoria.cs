/*
 * Maps rows of the dbo.Categoria table for LINQ to SQL and exposes the TipoVeiculo rows whose
 * CodCategoria matches this row's key. Column setters raise PropertyChanging before and
 * PropertyChanged after each real change. The TipoVeiculos collection calls back into this class
 * on add and remove, so each child's Categoria reference follows the set it belongs to.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Categoria")]
	public class Categoria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodCategoria;
		
		private string _Nome;

		private EntitySet<TipoVeiculo> _TipoVeiculos;

		#region Construtores

		public Categoria()
		{
			// The callbacks wired here are what set or clear a child's Categoria when it enters or
			// leaves the collection.
			this._TipoVeiculos = new EntitySet<TipoVeiculo>(new Action<TipoVeiculo>(this.attach_TipoVeiculos), new Action<TipoVeiculo>(this.detach_TipoVeiculos));
		}

		#endregion

		#region Propriedades

		/// <summary>
		/// Not database generated: the caller supplies the key before insert, and a new instance
		/// holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCategoria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodCategoria
		{
			get
			{
				return this._CodCategoria;
			}
			set
			{
				if ((this._CodCategoria != value))
				{
					this.SendPropertyChanging();
					this._CodCategoria = value;
					this.SendPropertyChanged("CodCategoria");
				}
			}
		}
		
		/// <summary>
		/// Non-null VarChar(40); the string comparison is by value, so setting an equal string
		/// raises no events.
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
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		/// <summary>
		/// Parent side only; TipoVeiculo rows are matched on their CodCategoria.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Categoria_TipoVeiculo", Storage="_TipoVeiculos", ThisKey="CodCategoria", OtherKey="CodCategoria")]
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

		#endregion

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Metodos

		/// <summary>
		/// PropertyChanging is raised before a field changes so a tracker can keep the original
		/// values.
		/// </summary>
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
		/// Reports this object as changing, then points the added child's Categoria here; the
		/// detach callback below clears it on removal.
		/// </summary>
		private void attach_TipoVeiculos(TipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Categoria = this;
		}
		
		private void detach_TipoVeiculos(TipoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Categoria = null;
		}

		#endregion
	}
}
#pragma warning restore 1591
