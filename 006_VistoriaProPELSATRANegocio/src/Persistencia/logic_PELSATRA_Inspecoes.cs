/*
 * Maps three database tables to objects for the LINQ to SQL data context. ItemTeste is a row keyed
 * by two columns; it holds a set of Teste children and a reference to one GrupoTeste parent. The
 * other two classes are link rows, each keyed by the pair of foreign keys it joins. Every setter
 * raises PropertyChanging before writing and PropertyChanged after, so the change tracker can copy
 * original values first. Association setters keep both sides in step: they take the row out of the
 * old parent's collection, add it to the new one and copy the parent's key into the matching
 * column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	/// <summary>
	/// A row of dbo.ItemTeste, identified by the pair CodGrupoTeste and CodItemTeste; the first
	/// column is also the foreign key to GrupoTeste.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ItemTeste")]
	public class ItemTeste : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// call, so listeners learn that some change is coming but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodGrupoTeste;
		
		private int _CodItemTeste;
		
		private string _Nome;
		
        private System.Nullable<int> _Numero;
		
        private System.Nullable<int> _CodSISCSVSerpro;
        
        private string _ItemNorma;
		
		/// <summary>
		/// Deferred collection of child rows that share both key columns with this row; filled by
		/// the context or by callers through Testes.
		/// </summary>
		private EntitySet<Teste> _Testes;
		
		/// <summary>
		/// Deferred reference to the parent group; its HasLoadedOrAssignedValue flag decides
		/// whether CodGrupoTeste may still be set directly.
		/// </summary>
		private EntityRef<GrupoTeste> _GrupoTeste;

		public ItemTeste()
		{
			// EntitySet calls attach_Testes on each added Teste and detach_Testes on each removed
			// one, so each child's back-reference follows the collection.
			this._Testes = new EntitySet<Teste>(new Action<Teste>(this.attach_Testes), new Action<Teste>(this.detach_Testes));
			// A default EntityRef reports no loaded or assigned value, which is what lets
			// CodGrupoTeste be set freely until GrupoTeste is read from the database or assigned.
			this._GrupoTeste = default(EntityRef<GrupoTeste>);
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
				// Writing the value already held raises no events, so the row is not marked
				// changed.
				if ((this._CodGrupoTeste != value))
				{
					// Once the parent is known, the key column must come from it; setting, say, 9
					// while GrupoTeste holds group 7 would leave them disagreeing, so the setter
					// throws instead.
					if (this._GrupoTeste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging comes before the write so a tracker can record the old
					// value.
					this.SendPropertyChanging();
					this._CodGrupoTeste = value;
					this.SendPropertyChanged("CodGrupoTeste");
				}
			}
		}
		
		/// <summary>
		/// Only half of the key; no association guard here because this column is not a foreign key
		/// on this side.
		/// </summary>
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
					this.SendPropertyChanging();
					this._CodItemTeste = value;
					this.SendPropertyChanged("CodItemTeste");
				}
			}
		}
		
		/// <summary>
		/// Mapped as not null with at most 170 characters, but the setter checks neither; a null or
		/// longer value fails only when the database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(170) NOT NULL", CanBeNull=false)]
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
		/// Nullable comparison is lifted: null to 5 counts as a change, null to null does not and
		/// raises no events.
		/// </summary>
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

        /// <summary>
        /// Optional text of at most 50 characters; the setter does not check the length.
        /// </summary>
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
		
		/// <summary>
		/// Children are matched on both key columns, so a Teste belongs here only when its group
		/// and item codes both equal this row's.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ItemTeste_Teste", Storage="_Testes", ThisKey="CodGrupoTeste,CodItemTeste", OtherKey="CodGrupoTeste,CodItemTeste")]
		public EntitySet<Teste> Testes
		{
			get
			{
				return this._Testes;
			}
			set
			{
				// Assign replaces the set's contents with the given items, which runs
				// detach_Testes for items removed and attach_Testes for items added.
				this._Testes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_ItemTeste", Storage="_GrupoTeste", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste", IsForeignKey=true)]
		public GrupoTeste GrupoTeste
		{
			get
			{
				return this._GrupoTeste.Entity;
			}
			set
			{
				GrupoTeste previousValue = this._GrupoTeste.Entity;
				// The second test lets a first assignment go through even when the value equals
				// the unloaded reference, such as null, so the reference becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._GrupoTeste.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent removes this row, so any
						// call back into this setter during that removal sees null against null
						// with the reference already assigned and does nothing.
						this._GrupoTeste.Entity = null;
						previousValue.ItemTestes.Remove(this);
					}
					this._GrupoTeste.Entity = value;
					if ((value != null))
					{
						// Assigning a group with CodGrupoTeste 7 adds this row to its ItemTestes
						// and sets the key field to 7; assigning null sets it to 0.
						value.ItemTestes.Add(this);
						// Writes the field, not the property, because the property setter would
						// throw now that the reference is assigned.
						this._CodGrupoTeste = value.CodGrupoTeste;
					}
					else
					{
						this._CodGrupoTeste = default(int);
					}
					this.SendPropertyChanged("GrupoTeste");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change or extend the notification; each setter calls it before
		/// writing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, this passes the real property name, with new event args built
		/// on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises this row's PropertyChanging so the tracker notes a change to its children, then
		/// points the new child back at this row.
		/// </summary>
		private void attach_Testes(Teste entity)
		{
			this.SendPropertyChanging();
			entity.ItemTeste = this;
		}
		
		/// <summary>
		/// Clears the removed child's reference to this row; what that does to the child's own key
		/// columns is up to the Teste class.
		/// </summary>
		private void detach_Testes(Teste entity)
		{
			this.SendPropertyChanging();
			entity.ItemTeste = null;
		}
	}

    #region ESCOPO ESPECIFICO

    /// <summary>
    /// A link row joining one EscopoCSV to one DadosEspecificoCSV; both key columns are foreign
    /// keys, so each is locked once its reference is loaded or assigned.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.EscopoDadosEspecificoCSV")]
    public class EscopoDadosEspecificoCSV : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _CodEscopoCSV;

        private int _CodDadosEspecificoCSV;

        private EntityRef<DadosEspecificoCSV> _DadosEspecificoCSV;

        private EntityRef<EscopoCSV> _EscopoCSV;

        public EscopoDadosEspecificoCSV()
        {
            this._DadosEspecificoCSV = default(EntityRef<DadosEspecificoCSV>);
            this._EscopoCSV = default(EntityRef<EscopoCSV>);
        }

        /// <summary>
        /// Throws if EscopoCSV is already loaded or assigned, the same guard as in ItemTeste.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodEscopoCSV", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int CodEscopoCSV
        {
            get
            {
                return this._CodEscopoCSV;
            }
            set
            {
                if ((this._CodEscopoCSV != value))
                {
                    if (this._EscopoCSV.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CodEscopoCSV = value;
                    this.SendPropertyChanged("CodEscopoCSV");
                }
            }
        }

        /// <summary>
        /// Guarded by DadosEspecificoCSV in the same way; set the reference rather than this column
        /// when the parent object is at hand.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodDadosEspecificoCSV", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int CodDadosEspecificoCSV
        {
            get
            {
                return this._CodDadosEspecificoCSV;
            }
            set
            {
                if ((this._CodDadosEspecificoCSV != value))
                {
                    if (this._DadosEspecificoCSV.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CodDadosEspecificoCSV = value;
                    this.SendPropertyChanged("CodDadosEspecificoCSV");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "DadosEspecificoCSV_EscopoDadosEspecificoCSV", Storage = "_DadosEspecificoCSV", ThisKey = "CodDadosEspecificoCSV", OtherKey = "CodDadosEspecificoCSV", IsForeignKey = true)]
        public DadosEspecificoCSV DadosEspecificoCSV
        {
            get
            {
                return this._DadosEspecificoCSV.Entity;
            }
            // Same sequence as the other association setters: clear, remove from old parent,
            // assign, add to new parent, copy or zero the key.
            set
            {
                DadosEspecificoCSV previousValue = this._DadosEspecificoCSV.Entity;
                if (((previousValue != value)
                            || (this._DadosEspecificoCSV.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._DadosEspecificoCSV.Entity = null;
                        previousValue.EscopoDadosEspecificoCSVs.Remove(this);
                    }
                    this._DadosEspecificoCSV.Entity = value;
                    if ((value != null))
                    {
                        value.EscopoDadosEspecificoCSVs.Add(this);
                        // Assigning the parent copies its key here, bypassing the guarded property
                        // setter.
                        this._CodDadosEspecificoCSV = value.CodDadosEspecificoCSV;
                    }
                    else
                    {
                        this._CodDadosEspecificoCSV = default(int);
                    }
                    this.SendPropertyChanged("DadosEspecificoCSV");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "EscopoCSV_EscopoDadosEspecificoCSV", Storage = "_EscopoCSV", ThisKey = "CodEscopoCSV", OtherKey = "CodEscopoCSV", IsForeignKey = true)]
        public EscopoCSV EscopoCSV
        {
            get
            {
                return this._EscopoCSV.Entity;
            }
            // Moving this row to another EscopoCSV removes it from the old one's
            // EscopoDadosEspecificoCSVs before adding it to the new one's.
            set
            {
                EscopoCSV previousValue = this._EscopoCSV.Entity;
                if (((previousValue != value)
                            || (this._EscopoCSV.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._EscopoCSV.Entity = null;
                        previousValue.EscopoDadosEspecificoCSVs.Remove(this);
                    }
                    this._EscopoCSV.Entity = value;
                    if ((value != null))
                    {
                        value.EscopoDadosEspecificoCSVs.Add(this);
                        this._CodEscopoCSV = value.CodEscopoCSV;
                    }
                    else
                    {
                        this._CodEscopoCSV = default(int);
                    }
                    this.SendPropertyChanged("EscopoCSV");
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
    #endregion

    #region INSPEÇÃO E ESCOPOCSV

    /// <summary>
    /// A link row joining one InspecaoCSVSerpro to one EscopoCSV, keyed by both codes.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.InspecaoCSVSerproEscopoCSV")]
    public class InspecaoCSVSerproEscopoCSV : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _CodInspecao;

        private int _CodEscopoCSV;

        private EntityRef<InspecaoCSVSerpro> _InspecaoCSVSerpro;

        private EntityRef<EscopoCSV> _EscopoCSV;

        public InspecaoCSVSerproEscopoCSV()
        {
            this._InspecaoCSVSerpro = default(EntityRef<InspecaoCSVSerpro>);
            this._EscopoCSV = default(EntityRef<EscopoCSV>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodInspecao", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int CodInspecao
        {
            get
            {
                return this._CodInspecao;
            }
            set
            {
                if ((this._CodInspecao != value))
                {
                    // CodInspecao is locked once the inspection reference is loaded or assigned.
                    if (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CodInspecao = value;
                    this.SendPropertyChanged("CodInspecao");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodEscopoCSV", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int CodEscopoCSV
        {
            get
            {
                return this._CodEscopoCSV;
            }
            set
            {
                if ((this._CodEscopoCSV != value))
                {
                    if (this._EscopoCSV.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CodEscopoCSV = value;
                    this.SendPropertyChanged("CodEscopoCSV");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull makes the context delete this row at submit when the inspection is set to
        /// null, rather than updating it with key 0; DeleteRule only describes the cascade for
        /// database creation.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "InspecaoCSVSerpro_InspecaoCSVSerproEscopoCSV", Storage = "_InspecaoCSVSerpro", ThisKey = "CodInspecao", OtherKey = "CodInspecao", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public InspecaoCSVSerpro InspecaoCSVSerpro
        {
            get
            {
                return this._InspecaoCSVSerpro.Entity;
            }
            set
            {
                InspecaoCSVSerpro previousValue = this._InspecaoCSVSerpro.Entity;
                if (((previousValue != value)
                            || (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._InspecaoCSVSerpro.Entity = null;
                        previousValue.InspecaoCSVSerproEscopoCSVs.Remove(this);
                    }
                    this._InspecaoCSVSerpro.Entity = value;
                    if ((value != null))
                    {
                        value.InspecaoCSVSerproEscopoCSVs.Add(this);
                        this._CodInspecao = value.CodInspecao;
                    }
                    else
                    {
                        // The key falls back to 0 here, but because of DeleteOnNull the row is
                        // then deleted, not saved with that value.
                        this._CodInspecao = default(int);
                    }
                    this.SendPropertyChanged("InspecaoCSVSerpro");
                }
            }
        }

        /// <summary>
        /// Without DeleteOnNull, setting EscopoCSV to null keeps the row and leaves CodEscopoCSV at
        /// 0 for the next submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "EscopoCSV_InspecaoCSVSerproEscopoCSV", Storage = "_EscopoCSV", ThisKey = "CodEscopoCSV", OtherKey = "CodEscopoCSV", IsForeignKey = true)]
        public EscopoCSV EscopoCSV
        {
            get
            {
                return this._EscopoCSV.Entity;
            }
            set
            {
                EscopoCSV previousValue = this._EscopoCSV.Entity;
                if (((previousValue != value)
                            || (this._EscopoCSV.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._EscopoCSV.Entity = null;
                        previousValue.InspecaoCSVSerproEscopoCSVs.Remove(this);
                    }
                    this._EscopoCSV.Entity = value;
                    if ((value != null))
                    {
                        // The row joins the new scope's InspecaoCSVSerproEscopoCSVs before its key
                        // is copied, in the same order as the other setters.
                        value.InspecaoCSVSerproEscopoCSVs.Add(this);
                        this._CodEscopoCSV = value.CodEscopoCSV;
                    }
                    else
                    {
                        this._CodEscopoCSV = default(int);
                    }
                    this.SendPropertyChanged("EscopoCSV");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires with the shared empty-name args, matching the other two classes.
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
    }
    #endregion
}
