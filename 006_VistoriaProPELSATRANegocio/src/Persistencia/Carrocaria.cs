#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Carrocaria")]
	public class Carrocaria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance with an empty property name is reused for every
		/// PropertyChanging event, so listeners learn only that this object is about to change, not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _CodCarrocaria;
		
		private string _Nome;

		private EntitySet<InspecaoLaudo> _InspecaoLaudos;

		private EntitySet<InspecaoVeiculo> _InspecaoVeiculos;

		private EntitySet<InspecaoLaudo2> _InspecaoLaudo2s;

		#region Construtores

		public Carrocaria()
		{
			// Each EntitySet gets its attach and detach callbacks here; without them, adding a
			// child to a collection would leave the child's Carrocaria reference untouched.
			this._InspecaoLaudos = new EntitySet<InspecaoLaudo>(new Action<InspecaoLaudo>(this.attach_InspecaoLaudos), new Action<InspecaoLaudo>(this.detach_InspecaoLaudos));
			this._InspecaoVeiculos = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculos), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculos));
			this._InspecaoLaudo2s = new EntitySet<InspecaoLaudo2>(new Action<InspecaoLaudo2>(this.attach_InspecaoLaudo2s), new Action<InspecaoLaudo2>(this.detach_InspecaoLaudo2s));
		}

		#endregion

		#region Propriedades

		/// <summary>
		/// The key is not marked as database generated, so the caller must set it before insert; a
		/// new instance holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCarrocaria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodCarrocaria
		{
			get
			{
				return this._CodCarrocaria;
			}
			set
			{
				// Assigning the current value raises no events, so the object is not marked as
				// changed.
				if ((this._CodCarrocaria != value))
				{
					this.SendPropertyChanging();
					this._CodCarrocaria = value;
					this.SendPropertyChanged("CodCarrocaria");
				}
			}
		}
		
		/// <summary>
		/// Mapped as a non-null VarChar(400); a null or longer value does not fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(400) NOT NULL", CanBeNull=false)]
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
		/// Parent side of the relation: children are matched where their CodCarrocaria equals this
		/// key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carrocaria_InspecaoLaudo", Storage="_InspecaoLaudos", ThisKey="CodCarrocaria", OtherKey="CodCarrocaria")]
		public EntitySet<InspecaoLaudo> InspecaoLaudos
		{
			get
			{
				return this._InspecaoLaudos;
			}
			set
			{
				// Assign replaces the set's contents, so items added or removed pass through the
				// attach and detach callbacks below.
				this._InspecaoLaudos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carrocaria_InspecaoVeiculo", Storage="_InspecaoVeiculos", ThisKey="CodCarrocaria", OtherKey="CodCarrocaria")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carrocaria_InspecaoLaudo2", Storage="_InspecaoLaudo2s", ThisKey="CodCarrocaria", OtherKey="CodCarrocaria")]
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
		/// Runs before a field is written, so a listener such as the LINQ to SQL change tracker can
		/// capture the original values; with no subscribers nothing happens.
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
		/// Runs when an InspecaoLaudo is added to the set: this object is reported as changing,
		/// then the child's Carrocaria is pointed here.
		/// </summary>
		private void attach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Carrocaria = this;
		}
		
		/// <summary>
		/// Mirror of the attach callback: runs on removal and clears the child's Carrocaria.
		/// </summary>
		private void detach_InspecaoLaudos(InspecaoLaudo entity)
		{
			this.SendPropertyChanging();
			entity.Carrocaria = null;
		}
		
		/// <summary>
		/// Same pattern as the InspecaoLaudo callbacks, for InspecaoVeiculo children.
		/// </summary>
		private void attach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Carrocaria = this;
		}
		
		private void detach_InspecaoVeiculos(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Carrocaria = null;
		}
		
		private void attach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Carrocaria = this;
		}
		
		private void detach_InspecaoLaudo2s(InspecaoLaudo2 entity)
		{
			this.SendPropertyChanging();
			entity.Carrocaria = null;
		}

		#endregion
	}
}
#pragma warning restore 1591
