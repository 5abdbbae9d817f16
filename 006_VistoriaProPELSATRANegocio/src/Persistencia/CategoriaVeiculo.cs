/*
 * Maps rows of the dbo.CategoriaVeiculo table for LINQ to SQL and links each row to the
 * InspecaoLaudo, InspecaoVeiculo and InspecaoLaudo2 rows that share its CodCategoriaVeiculo. Each
 * column setter raises PropertyChanging before writing its field and PropertyChanged after, but
 * only when the value actually differs. The three child collections call back into this class on
 * add and remove, which sets or clears each child's CategoriaVeiculo reference so the two sides of
 * the relation agree.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CategoriaVeiculo")]
	public class CategoriaVeiculo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared across all instances; the empty name signals a change to the object rather than
		/// to one named property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodCategoriaVeiculo;
		
		private string _Nome;

		private EntitySet<InspecaoLaudo> _InspecaoLaudos;

		private EntitySet<InspecaoVeiculo> _InspecaoVeiculos;

		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;

		#region Construtores

		public CategoriaVeiculo()
		{
			// Without these callbacks, adding a child to one of the sets would not update the
			// child's CategoriaVeiculo reference.
			this._InspecaoLaudos = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos));
			this._InspecaoVeiculos = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculos), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculos));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
		}

		#endregion

		#region Propriedades

		/// <summary>
		/// Not database generated: the caller sets the key before insert, and a new instance holds
		/// 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCategoriaVeiculo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodCategoriaVeiculo
		{
			get
			{
				return this._CodCategoriaVeiculo;
			}
			set
			{
				// An unchanged value skips both events, so the change tracker does not see a
				// modification.
				if ((this._CodCategoriaVeiculo != value))
				{
					this.SendPropertyChanging();
					this._CodCategoriaVeiculo = value;
					this.SendPropertyChanged("CodCategoriaVeiculo");
				}
			}
		}
		
		/// <summary>
		/// Non-null VarChar(50); a null or longer value does not fit the column.
		/// </summary>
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
		
		/// <summary>
		/// Parent side: children are matched where their CodCategoriaVeiculo equals this key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CategoriaVeiculo_InspecaoLaudo", Storage="_InspecaoLaudos", ThisKey="CodCategoriaVeiculo", OtherKey="CodCategoriaVeiculo")]
		public EntitySet<InspecaoLaudo> InspecaoLaudos
		{
			get
			{
				return this._InspecaoLaudos;
			}
			set
			{
				// Assign replaces the contents, so each item added or removed passes through the
				// attach and detach callbacks.
				this._InspecaoLaudos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CategoriaVeiculo_InspecaoVeiculo", Storage="_InspecaoVeiculos", ThisKey="CodCategoriaVeiculo", OtherKey="CodCategoriaVeiculo")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CategoriaVeiculo_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodCategoriaVeiculo", OtherKey="CodCategoriaVeiculo")]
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

		#endregion

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Metodos

		/// <summary>
		/// Runs before a field is written so a listener such as the LINQ to SQL change tracker can
		/// record the original values; without subscribers nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carries the property name, so listeners know which value changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when an InspecaoLaudo joins the set: reports this object as changing, then points
		/// the child's CategoriaVeiculo here.
		/// </summary>
		private void attach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.CategoriaVeiculo = this;
		}
		
		/// <summary>
		/// Called on removal: reports the change, then clears the child's CategoriaVeiculo.
		/// </summary>
		private void detach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.CategoriaVeiculo = null;
		}
		
		/// <summary>
		/// Same pattern for InspecaoVeiculo children.
		/// </summary>
		private void attach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.CategoriaVeiculo = this;
		}
		
		private void detach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.CategoriaVeiculo = null;
		}
		
		/// <summary>
		/// Same pattern for InspecaoLaudo2 children.
		/// </summary>
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.CategoriaVeiculo = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.CategoriaVeiculo = null;
		}

		#endregion
	}
}
#pragma warning restore 1591
