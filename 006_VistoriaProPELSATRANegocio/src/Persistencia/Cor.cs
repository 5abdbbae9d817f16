/*
 * Maps rows of the dbo.Cor table for LINQ to SQL and links each row to the InspecaoLaudo,
 * InspecaoVeiculo and InspecaoLaudo2 rows that share its CodCor. Column setters raise
 * PropertyChanging before writing and PropertyChanged after, only when the value changes. The
 * three child collections call back into this class on add and remove, which sets or clears each
 * child's Cor reference so both sides of the relation agree.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Cor")]
	public class Cor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Reused for every PropertyChanging event; the empty name means the whole object is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodCor;
		
		private string _Nome;

		private EntitySet<InspecaoLaudo> _InspecaoLaudos;

		private EntitySet<InspecaoVeiculo> _InspecaoVeiculos;

		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;

		#region Construtores

		public Cor()
		{
			// These callbacks are what keep a child's Cor reference in step with the set it is
			// added to or removed from.
			this._InspecaoLaudos = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos));
			this._InspecaoVeiculos = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculos), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculos));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
		}

		#endregion

		#region Propriedades

		/// <summary>
		/// Not database generated: the key must be set before insert, and a new instance holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCor", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodCor
		{
			get
			{
				return this._CodCor;
			}
			set
			{
				if ((this._CodCor != value))
				{
					this.SendPropertyChanging();
					this._CodCor = value;
					this.SendPropertyChanged("CodCor");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other columns, Nome is nullable here, so a null name is stored as NULL;
		/// values over 40 characters do not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(40)")]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				// Compares by string value, so assigning an equal name, or null over null, raises
				// no events.
				if ((this._Nome != value))
				{
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		/// <summary>
		/// Parent side: children are matched where their CodCor equals this key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cor_InspecaoLaudo", Storage="_InspecaoLaudos", ThisKey="CodCor", OtherKey="CodCor")]
		public EntitySet<InspecaoLaudo> InspecaoLaudos
		{
			get
			{
				return this._InspecaoLaudos;
			}
			set
			{
				// Assign replaces the contents, so added and removed items pass through the attach
				// and detach callbacks.
				this._InspecaoLaudos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cor_InspecaoVeiculo", Storage="_InspecaoVeiculos", ThisKey="CodCor", OtherKey="CodCor")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cor_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodCor", OtherKey="CodCor")]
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
		/// Raised before a write so the change tracker can record the original values; skipped when
		/// nobody subscribes.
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
		/// Called when an InspecaoLaudo joins the set: reports this object as changing, then points
		/// the child's Cor here.
		/// </summary>
		private void attach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Cor = this;
		}
		
		/// <summary>
		/// Called on removal: reports the change, then clears the child's Cor.
		/// </summary>
		private void detach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Cor = null;
		}
		
		/// <summary>
		/// Same pattern for InspecaoVeiculo children.
		/// </summary>
		private void attach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Cor = this;
		}
		
		private void detach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Cor = null;
		}
		
		/// <summary>
		/// Same pattern for InspecaoLaudo2 children.
		/// </summary>
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Cor = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Cor = null;
		}

		#endregion
	}
}
#pragma warning restore 1591
