/*
 * Maps each row of the dbo.ChecklistGrupoTeste table, whose primary key is the pair CodChecklist
 * and CodGrupoTeste, and links that row to one Checklist and one GrupoTeste. Every real change
 * raises PropertyChanging before the field is written and PropertyChanged after, so listeners such
 * as LINQ to SQL change tracking see each edit. The integer keys and the object references hold
 * the same link twice. Assigning a reference copies the parent's key into the matching field, and
 * once a reference is loaded or assigned its integer key can no longer be set directly.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ChecklistGrupoTeste")]
	public partial class ChecklistGrupoTeste : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name is reused for every
		/// PropertyChanging notification. No allocation happens per edit, and listeners are not
		/// told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodChecklist;
		
		private int _CodGrupoTeste;
		
		/// <summary>
		/// Starts empty, with HasLoadedOrAssignedValue false, until LINQ to SQL loads the parent or
		/// code assigns one; that flag decides whether CodGrupoTeste may still be written.
		/// </summary>
		private EntityRef<GrupoTeste> _GrupoTeste;
		
		private EntityRef<Checklist> _Checklist;
		
		partial void OnCreated();
		partial void OnCodChecklistChanging(int value);
		partial void OnCodChecklistChanged();
		partial void OnCodGrupoTesteChanging(int value);
		partial void OnCodGrupoTesteChanged();
		
    public ChecklistGrupoTeste()
    {
			this._GrupoTeste = default(EntityRef<GrupoTeste>);
			this._Checklist = default(EntityRef<Checklist>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodChecklist", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodChecklist
		{
			get
			{
				return this._CodChecklist;
			}
			set
			{
				if ((this._CodChecklist != value))
				{
					// Changing the key while a Checklist is loaded or assigned would make the two
					// disagree, so the setter throws instead; switch parents through the Checklist
					// property. Equal values are filtered out first, so re-assigning the same key
					// is allowed.
					if (this._Checklist.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodChecklistChanging(value);
					this.SendPropertyChanging();
					this._CodChecklist = value;
					this.SendPropertyChanged("CodChecklist");
					this.OnCodChecklistChanged();
				}
			}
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
					if (this._GrupoTeste.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodGrupoTesteChanging(value);
					this.SendPropertyChanging();
					this._CodGrupoTeste = value;
					this.SendPropertyChanged("CodGrupoTeste");
					this.OnCodGrupoTesteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrupoTeste_ChecklistGrupoTeste", Storage="_GrupoTeste", ThisKey="CodGrupoTeste", OtherKey="CodGrupoTeste", IsForeignKey=true)]
		public GrupoTeste GrupoTeste
		{
			get
			{
				return this._GrupoTeste.Entity;
			}
			set
			{
				GrupoTeste previousValue = this._GrupoTeste.Entity;
				// The second test lets an assignment go through even when it equals the current
				// value, including null, as long as nothing was loaded yet. This marks the
				// reference as assigned and from then on locks CodGrupoTeste.
				if (((previousValue != value) 
							|| (this._GrupoTeste.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row is removed from the old
						// parent's ChecklistGrupoTestes, so anything run by that removal sees this
						// row already detached.
						this._GrupoTeste.Entity = null;
						previousValue.ChecklistGrupoTestes.Remove(this);
					}
					this._GrupoTeste.Entity = value;
					if ((value != null))
					{
						value.ChecklistGrupoTestes.Add(this);
						// The field is written directly, so the OnCodGrupoTesteChanging/Changed
						// hooks and a CodGrupoTeste notification are skipped; only "GrupoTeste" is
						// reported. For example, a GrupoTeste with CodGrupoTeste 12 sets this key
						// to 12, and assigning null resets it to 0.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_ChecklistGrupoTeste", Storage="_Checklist", ThisKey="CodChecklist", OtherKey="CodCheckList", IsForeignKey=true)]
		public Checklist Checklist
		{
			get
			{
				return this._Checklist.Entity;
			}
			set
			{
				Checklist previousValue = this._Checklist.Entity;
				if (((previousValue != value) 
							|| (this._Checklist.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Checklist.Entity = null;
						previousValue.ChecklistGrupoTeste.Remove(this);
					}
					this._Checklist.Entity = value;
					if ((value != null))
					{
						value.ChecklistGrupoTeste.Add(this);
						// The key is read from the parent's CodCheckList property. As on the
						// GrupoTeste side, null resets CodChecklist to 0 without raising its own
						// hooks.
						this._CodChecklist = value.CodCheckList;
					}
					else
					{
						this._CodChecklist = default(int);
					}
					this.SendPropertyChanged("Checklist");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before any field write and only for values that really differ; with no subscriber
		/// it does nothing.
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
}
#pragma warning restore 1591
