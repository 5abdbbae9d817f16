/*
 * Maps the dbo.GrupoTeste table as a LINQ to SQL entity: five scalar columns with change
 * notification, plus five one-to-many child collections joined on CodGrupoTeste. Every scalar
 * setter raises PropertyChanging before writing its field and PropertyChanged after, and only when
 * the value actually differs. Each child collection is an EntitySet built in the constructor with
 * attach and detach callbacks. When a child is added to or removed from a set, its callback raises
 * PropertyChanging on this parent and sets the child's GrupoTeste property to this or null.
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

	/// <summary>
	/// The DataContext reads this attribute to bind the class to the dbo.GrupoTeste table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GrupoTeste")]
	public class GrupoTeste : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every changing
		/// notification, so PropertyChanging never says which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The Storage setting on each column attribute names these fields, so rows loaded from the
		/// database fill them directly without going through the setters or raising events.
		/// </summary>
		private int _CodGrupoTeste;
		
		private string _Nome;
		
		private bool _Ativo;
		
		private System.Nullable<int> _Numero;
		
		private System.Nullable<int> _CodSISCSVSerpro;
		
		/// <summary>
		/// The EntitySet fields are created once in the constructor and never replaced, so the
		/// callbacks wired there stay in effect.
		/// </summary>
		private EntitySet<EscopoAcreditacaoGrupoTeste> _EscopoAcreditacaoGrupoTestes;
		
		private EntitySet<EscopoGrupoTeste> _EscopoGrupoTestes;
		
		private EntitySet<RTQEquipamentoProdutoPerigosoGrupoTeste> _RTQEquipamentoProdutoPerigosoGrupoTestes;
		
		private EntitySet<ChecklistGrupoTeste> _ChecklistGrupoTestes;
		
		private EntitySet<ItemTeste> _ItemTestes;
		
		/// <summary>
		/// Each EntitySet gets two callbacks, the first for when an entity is added to the set and
		/// the second for when one is removed.
		/// </summary>
		public GrupoTeste()
		{
			this._EscopoAcreditacaoGrupoTestes = new EntitySet<EscopoAcreditacaoGrupoTeste>(new Action<EscopoAcreditacaoGrupoTeste>(this.attach_EscopoAcreditacaoGrupoTestes), new Action<EscopoAcreditacaoGrupoTeste>(this.detach_EscopoAcreditacaoGrupoTestes));
			this._EscopoGrupoTestes = new EntitySet<EscopoGrupoTeste>(new Action<EscopoGrupoTeste>(this.attach_EscopoGrupoTestes), new Action<EscopoGrupoTeste>(this.detach_EscopoGrupoTestes));
			this._RTQEquipamentoProdutoPerigosoGrupoTestes = new EntitySet<RTQEquipamentoProdutoPerigosoGrupoTeste>(new Action<RTQEquipamentoProdutoPerigosoGrupoTeste>(this.attach_RTQEquipamentoProdutoPerigosoGrupoTestes), new Action<RTQEquipamentoProdutoPerigosoGrupoTeste>(this.detach_RTQEquipamentoProdutoPerigosoGrupoTestes));
			this._ChecklistGrupoTestes = new EntitySet<ChecklistGrupoTeste>(new Action<ChecklistGrupoTeste>(this.attach_ChecklistGrupoTestes), new Action<ChecklistGrupoTeste>(this.detach_ChecklistGrupoTestes));
			this._ItemTestes = new EntitySet<ItemTeste>(new Action<ItemTeste>(this.attach_ItemTestes), new Action<ItemTeste>(this.detach_ItemTestes));
		}
		
		/// <summary>
		/// The primary key: changing it on a tracked object alters the value that joins all five
		/// child associations.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoTeste", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodGrupoTeste
		{
			get
			{
				return this._CodGrupoTeste;
			}
			set
			{
				// The guard means assigning the current value raises neither event.
				if ((this._CodGrupoTeste != value))
				{
					this.SendPropertyChanging();
					this._CodGrupoTeste = value;
					this.SendPropertyChanged("CodGrupoTeste");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as non-nullable for LINQ to SQL; the 100-character
		/// limit is declared here but not checked by the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string raises no
				// events.
				if ((this._Nome != value))
				{
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ativo", DbType="Bit NOT NULL")]
		public bool Ativo
		{
			get
			{
				return this._Ativo;
			}
			set
			{
				if ((this._Ativo != value))
				{
					this.SendPropertyChanging();
					this._Ativo = value;
					this.SendPropertyChanged("Ativo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numero", DbType="Int")]
		public System.Nullable<int> Numero
		{
			get
			{
				return this._Numero;
			}
			set
			{
				// Lifted nullable comparison: null to null raises nothing, but null to 5 or 5 to
				// null counts as a change and raises both events.
				if ((this._Numero != value))
				{
					this.SendPropertyChanging();
					this._Numero = value;
					this.SendPropertyChanged("Numero");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSISCSVSerpro", DbType="Int")]
		public System.Nullable<int> CodSISCSVSerpro
		{
			get
			{
				return this._CodSISCSVSerpro;
			}
			set
			{
				if ((this._CodSISCSVSerpro != value))
				{
					this.SendPropertyChanging();
					this._CodSISCSVSerpro = value;
					this.SendPropertyChanged("CodSISCSVSerpro");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey pair this entity's CodGrupoTeste with the child's column of the
		/// same name; the other four associations follow the same pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_EscopoAcreditacaoGrupoTeste", Storage="_EscopoAcreditacaoGrupoTestes", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste")]
		public EntitySet<EscopoAcreditacaoGrupoTeste> EscopoAcreditacaoGrupoTestes
		{
			get
			{
				return this._EscopoAcreditacaoGrupoTestes;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the field,
				// so the attach and detach callbacks keep firing for the new items.
				this._EscopoAcreditacaoGrupoTestes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_EscopoGrupoTeste", Storage="_EscopoGrupoTestes", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste")]
		public EntitySet<EscopoGrupoTeste> EscopoGrupoTestes
		{
			get
			{
				return this._EscopoGrupoTestes;
			}
			set
			{
				this._EscopoGrupoTestes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_RTQEquipamentoProdutoPerigosoGrupoTeste", Storage="_RTQEquipamentoProdutoPerigosoGrupoTestes", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste")]
		public EntitySet<RTQEquipamentoProdutoPerigosoGrupoTeste> RTQEquipamentoProdutoPerigosoGrupoTestes
		{
			get
			{
				return this._RTQEquipamentoProdutoPerigosoGrupoTestes;
			}
			set
			{
				this._RTQEquipamentoProdutoPerigosoGrupoTestes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_ChecklistGrupoTeste", Storage="_ChecklistGrupoTestes", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste")]
		public EntitySet<ChecklistGrupoTeste> ChecklistGrupoTestes
		{
			get
			{
				return this._ChecklistGrupoTestes;
			}
			set
			{
				this._ChecklistGrupoTestes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_ItemTeste", Storage="_ItemTestes", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste")]
		public EntitySet<ItemTeste> ItemTestes
		{
			get
			{
				return this._ItemTestes;
			}
			set
			{
				this._ItemTestes.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers the event is null and nothing happens; a handler that throws stops
		/// the setter before the field is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call allocates new args carrying the specific property
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raising changing on the parent first lets change tracking record the parent before the
		/// child's back-reference is set.
		/// </summary>
		private void attach_EscopoAcreditacaoGrupoTestes(EscopoAcreditacaoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = this;
		}
		
		/// <summary>
		/// Clearing the child's reference to null is what marks it as no longer belonging to this
		/// group.
		/// </summary>
		private void detach_EscopoAcreditacaoGrupoTestes(EscopoAcreditacaoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = null;
		}
		
		private void attach_EscopoGrupoTestes(EscopoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = this;
		}
		
		private void detach_EscopoGrupoTestes(EscopoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = null;
		}
		
		private void attach_RTQEquipamentoProdutoPerigosoGrupoTestes(RTQEquipamentoProdutoPerigosoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = this;
		}
		
		private void detach_RTQEquipamentoProdutoPerigosoGrupoTestes(RTQEquipamentoProdutoPerigosoGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = null;
		}
		
		private void attach_ChecklistGrupoTestes(ChecklistGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = this;
		}
		
		private void detach_ChecklistGrupoTestes(ChecklistGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = null;
		}
		
		/// <summary>
		/// ItemTestes uses the same two-step pattern as the other sets: notify the parent, then
		/// point the child at this group.
		/// </summary>
		private void attach_ItemTestes(ItemTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = this;
		}
		
		/// <summary>
		/// Removing an item from ItemTestes leaves the child with a null GrupoTeste.
		/// </summary>
		private void detach_ItemTestes(ItemTeste entity)
		{
			this.SendPropertyChanging();
			entity.GrupoTeste = null;
		}
	}
}
#pragma warning restore 1591
