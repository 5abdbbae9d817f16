/*
 * Maps rows of the dbo.Combustivel table for LINQ to SQL and links each row to the InspecaoLaudo,
 * InspecaoVeiculo and InspecaoLaudo2 rows that share its CodCombustivel. Each column setter raises
 * PropertyChanging before writing its field and PropertyChanged after, and only when the value
 * differs. The three child collections call back into this class on add and remove, which sets or
 * clears each child's Combustivel reference so the relation stays consistent from both sides.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Combustivel")]
	public class Combustivel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty name is reused for every PropertyChanging event;
		/// listeners learn only that the object is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodCombustivel;
		
		private string _Nome;

		private EntitySet<InspecaoLaudo> _InspecaoLaudos;

		private EntitySet<InspecaoVeiculo> _InspecaoVeiculos;

		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;

		#region Construtores

		public Combustivel()
		{
			// Each set is created with its attach and detach callbacks; without them a child added
			// to the set would keep its old Combustivel reference.
			this._InspecaoLaudos = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos));
			this._InspecaoVeiculos = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculos), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculos));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
		}

		#endregion

		#region Propriedades

		/// <summary>
		/// Not database generated: the caller supplies the key before insert, and a new instance
		/// holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCombustivel", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodCombustivel
		{
			get
			{
				return this._CodCombustivel;
			}
			set
			{
				// Equal values skip both events, so the entity is not marked as modified.
				if ((this._CodCombustivel != value))
				{
					this.SendPropertyChanging();
					this._CodCombustivel = value;
					this.SendPropertyChanged("CodCombustivel");
				}
			}
		}
		
		/// <summary>
		/// Non-null VarChar(40); a null or longer value does not fit the column.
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
		/// Parent side of the relation: children are matched where their CodCombustivel equals this
		/// key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Combustivel_InspecaoLaudo", Storage="_InspecaoLaudos", ThisKey="CodCombustivel", OtherKey="CodCombustivel")]
		public EntitySet<InspecaoLaudo> InspecaoLaudos
		{
			get
			{
				return this._InspecaoLaudos;
			}
			set
			{
				// Assign replaces the contents, so items added or removed pass through the attach
				// and detach callbacks below.
				this._InspecaoLaudos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Combustivel_InspecaoVeiculo", Storage="_InspecaoVeiculos", ThisKey="CodCombustivel", OtherKey="CodCombustivel")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Combustivel_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodCombustivel", OtherKey="CodCombustivel")]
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
		/// Runs before any field is written so a listener such as the LINQ to SQL change tracker
		/// can capture the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call builds new args carrying the property name; nothing is raised if there are no
		/// subscribers.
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
		/// the child's Combustivel here.
		/// </summary>
		private void attach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Combustivel = this;
		}
		
		/// <summary>
		/// Called on removal: reports the change, then clears the child's Combustivel.
		/// </summary>
		private void detach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Combustivel = null;
		}
		
		/// <summary>
		/// Same pattern for InspecaoVeiculo children.
		/// </summary>
		private void attach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Combustivel = this;
		}
		
		private void detach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Combustivel = null;
		}
		
		/// <summary>
		/// Same pattern for InspecaoLaudo2 children.
		/// </summary>
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Combustivel = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Combustivel = null;
		}

		#endregion
	}
}
#pragma warning restore 1591
