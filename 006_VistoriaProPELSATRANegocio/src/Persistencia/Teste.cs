/*
 * Maps rows of the dbo.Teste table to objects for LINQ to SQL, with change notification on each
 * property. Rows are identified by the three-part key CodGrupoTeste, CodItemTeste and CodTeste.
 * The first two key parts double as the foreign key to a parent ItemTeste held in an EntityRef.
 * Once that reference is loaded or assigned, those two key properties can no longer be changed
 * directly, and assigning ItemTeste copies the parent's key values into them. Two child
 * collections join on all three key parts and use attach and detach callbacks to keep each child's
 * Teste reference matching the collection.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Teste")]
	public class Teste : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodGrupoTeste;
		
		private int _CodItemTeste;
		
		private int _CodTeste;
		
		private string _Descricao;
		
		private string _Defeito;
		
		private System.Nullable<int> _Numero;
		
		private System.Nullable<int> _CodSISCSVSerpro;
		
		private System.Nullable<int> _Gravidade;
		
		private string _ItemNorma;
		
		private EntitySet<InspecaoTeste> _InspecaoTestes;
		
		private EntitySet<InspecaoCSVSerproCITeste> _InspecaoCSVSerproCITeste;
		
		/// <summary>
		/// Holds the parent row; until it is loaded or assigned, the two key fields alone describe
		/// the link.
		/// </summary>
		private EntityRef<ItemTeste> _ItemTeste;
		
		public Teste()
		{
			this._InspecaoTestes = new EntitySet<InspecaoTeste>(new Action<InspecaoTeste>(this.attach_InspecaoTestes), new Action<InspecaoTeste>(this.detach_InspecaoTestes));
			this._InspecaoCSVSerproCITeste = new EntitySet<InspecaoCSVSerproCITeste>(new Action<InspecaoCSVSerproCITeste>(this.attach_InspecaoCSVSerproCITeste), new Action<InspecaoCSVSerproCITeste>(this.detach_InspecaoCSVSerproCITeste));
			// Starts with no loaded or assigned value, which is what lets the two foreign key
			// setters run freely on a fresh object.
			this._ItemTeste = default(EntityRef<ItemTeste>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodGrupoTeste", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodGrupoTeste
		{
			get
			{
				return this._CodGrupoTeste;
			}
			set
			{
				if ((this._CodGrupoTeste != value))
				{
					// Once ItemTeste has been loaded or assigned, these key fields follow that
					// reference, and changing one here would make the two disagree, so the setter
					// throws instead. Setting an equal value returns earlier and never throws.
					if (this._ItemTeste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodGrupoTeste = value;
					this.SendPropertyChanged("CodGrupoTeste");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodItemTeste", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodItemTeste
		{
			get
			{
				return this._CodItemTeste;
			}
			set
			{
				if ((this._CodItemTeste != value))
				{
					// Same guard as CodGrupoTeste, since this column is the second half of the
					// foreign key.
					if (this._ItemTeste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodItemTeste = value;
					this.SendPropertyChanged("CodItemTeste");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTeste", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTeste
		{
			get
			{
				return this._CodTeste;
			}
			set
			{
				// CodTeste is not part of the foreign key, so unlike the other two key parts it
				// has no ItemTeste guard.
				if ((this._CodTeste != value))
				{
					this.SendPropertyChanging();
					this._CodTeste = value;
					this.SendPropertyChanged("CodTeste");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column; the setter itself still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descricao", DbType="VarChar(400) NOT NULL", CanBeNull=false)]
		public string Descricao
		{
			get
			{
				return this._Descricao;
			}
			set
			{
				if ((this._Descricao != value))
				{
					this.SendPropertyChanging();
					this._Descricao = value;
					this.SendPropertyChanged("Descricao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Defeito", DbType="VarChar(400)")]
		public string Defeito
		{
			get
			{
				return this._Defeito;
			}
			set
			{
				if ((this._Defeito != value))
				{
					this.SendPropertyChanging();
					this._Defeito = value;
					this.SendPropertyChanged("Defeito");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gravidade", DbType="Int")]
		public System.Nullable<int> Gravidade
		{
			get
			{
				return this._Gravidade;
			}
			set
			{
				if ((this._Gravidade != value))
				{
					this.SendPropertyChanging();
					this._Gravidade = value;
					this.SendPropertyChanged("Gravidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemNorma", DbType="VarChar(50)")]
		public string ItemNorma
		{
			get
			{
				return this._ItemNorma;
			}
			set
			{
				if ((this._ItemNorma != value))
				{
					this.SendPropertyChanging();
					this._ItemNorma = value;
					this.SendPropertyChanged("ItemNorma");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Teste_InspecaoTeste", Storage="_InspecaoTestes", ThisKey="CodGrupoTeste,CodItemTeste,CodTeste", OtherKey="CodGrupoTeste,CodItemTeste,CodTeste")]
		public EntitySet<InspecaoTeste> InspecaoTestes
		{
			get
			{
				return this._InspecaoTestes;
			}
			set
			{
				this._InspecaoTestes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Teste_InspecaoCSVSerproCITeste", Storage="_InspecaoCSVSerproCITeste", ThisKey="CodGrupoTeste,CodItemTeste,CodTeste", OtherKey="CodGrupoTeste,CodItemTeste,CodTeste")]
		public EntitySet<InspecaoCSVSerproCITeste> InspecaoCSVSerproCITeste
		{
			get
			{
				return this._InspecaoCSVSerproCITeste;
			}
			set
			{
				this._InspecaoCSVSerproCITeste.Assign(value);
			}
		}
		
		/// <summary>
		/// ThisKey lists two columns while the child associations above use three, because a parent
		/// ItemTeste is matched by group and item only.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ItemTeste_Teste", Storage="_ItemTeste", ThisKey="CodGrupoTeste,CodItemTeste", OtherKey="CodGrupoTeste,CodItemTeste", IsForeignKey=true)]
		public ItemTeste ItemTeste
		{
			get
			{
				return this._ItemTeste.Entity;
			}
			set
			{
				ItemTeste previousValue = this._ItemTeste.Entity;
				// The body also runs when the reference has never been loaded or assigned, even if
				// the value looks unchanged, so a first assignment always marks the reference as
				// assigned and syncs the keys.
				if (((previousValue != value) 
							|| (this._ItemTeste.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before this object is removed from the old parent's
					// Testes, so anything reacting to that removal already sees no parent here.
					if ((previousValue != null))
					{
						this._ItemTeste.Entity = null;
						previousValue.Testes.Remove(this);
					}
					// The new parent is stored before this object is added to its Testes, so the
					// reference already holds that parent when the collection changes.
					this._ItemTeste.Entity = value;
					if ((value != null))
					{
						value.Testes.Add(this);
						// The fields are written directly because the key setters would now throw,
						// the reference having an assigned value, and no separate key change
						// events are sent. Example: a parent with CodGrupoTeste 3 and CodItemTeste
						// 7 gives this row 3 and 7, while CodTeste keeps its value.
						this._CodGrupoTeste = value.CodGrupoTeste;
						this._CodItemTeste = value.CodItemTeste;
					}
					else
					{
						// With no parent, both foreign key parts fall back to 0, and CodTeste is
						// again left untouched.
						this._CodGrupoTeste = default(int);
						this._CodItemTeste = default(int);
					}
					this.SendPropertyChanged("ItemTeste");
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
		
		/// <summary>
		/// Runs when an InspecaoTeste is added to InspecaoTestes: announces the change here, then
		/// points the child's Teste at this object.
		/// </summary>
		private void attach_InspecaoTestes(InspecaoTeste entity)
		{
			this.SendPropertyChanging();
			entity.Teste = this;
		}
		
		/// <summary>
		/// Clears the child's Teste when it leaves InspecaoTestes.
		/// </summary>
		private void detach_InspecaoTestes(InspecaoTeste entity)
		{
			this.SendPropertyChanging();
			entity.Teste = null;
		}
		
		/// <summary>
		/// Same pair of steps, applied to items of the InspecaoCSVSerproCITeste collection.
		/// </summary>
		private void attach_InspecaoCSVSerproCITeste(InspecaoCSVSerproCITeste entity)
		{
			this.SendPropertyChanging();
			entity.Teste = this;
		}
		
		private void detach_InspecaoCSVSerproCITeste(InspecaoCSVSerproCITeste entity)
		{
			this.SendPropertyChanging();
			entity.Teste = null;
		}
	}
}
