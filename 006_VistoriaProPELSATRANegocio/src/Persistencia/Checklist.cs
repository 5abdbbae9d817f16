/*
 * Maps rows of dbo.Checklist to a LINQ to SQL entity with three scalar columns and six one-to-many
 * child collections. Each scalar setter acts only when the value differs. It raises
 * PropertyChanging before the field write and PropertyChanged after, so a DataContext can record
 * the original state before the change. The constructor gives every child EntitySet a pair of
 * attach/detach callbacks that point the child's back-reference at this checklist or clear it,
 * keeping both ends of each relation in step. Three of the sets hold Parametro rows, each matched
 * through a different foreign-key column.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Checklist")]
	public partial class Checklist : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object, with an empty property name, is shared by all instances, so
		/// PropertyChanging listeners learn that something will change but not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodCheckList;
		
		private string _Nome;
		
		private int _CodTipoChecklist;
		
		private EntitySet<ChecklistGrupoTeste> _ChecklistGrupoTeste;
		
		private EntitySet<ModalidadeFrota> _ModalidadeFrota;
		
		private EntitySet<InspecaoCSV> _InspecaoCSV;
		
		private EntitySet<Parametro> _Parametros;
		
		private EntitySet<Parametro> _Parametros1;
		
		private EntitySet<Parametro> _Parametros2;
		
		/// <summary>
		/// Hooks for another part of this partial class; a partial method with no implementing
		/// declaration is removed along with its calls, so unused hooks cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnCodCheckListChanging(int value);
		partial void OnCodCheckListChanged();
		partial void OnNomeChanging(string value);
		partial void OnNomeChanged();
		partial void OnCodTipoChecklistChanging(int value);
		partial void OnCodTipoChecklistChanged();
		
		public Checklist()
		{
			// The callbacks are wired before OnCreated runs, so any child added from OnCreated or
			// later already gets its back-reference set.
			this._ChecklistGrupoTeste = new EntitySet<ChecklistGrupoTeste>(new Action<ChecklistGrupoTeste>(this.attach_ChecklistGrupoTeste), new Action<ChecklistGrupoTeste>(this.detach_ChecklistGrupoTeste));
			this._ModalidadeFrota = new EntitySet<ModalidadeFrota>(new Action<ModalidadeFrota>(this.attach_ModalidadeFrota), new Action<ModalidadeFrota>(this.detach_ModalidadeFrota));
			this._InspecaoCSV = new EntitySet<InspecaoCSV>(new Action<InspecaoCSV>(this.attach_InspecaoCSV), new Action<InspecaoCSV>(this.detach_InspecaoCSV));
			this._Parametros = new EntitySet<Parametro>(new Action<Parametro>(this.attach_Parametros), new Action<Parametro>(this.detach_Parametros));
			this._Parametros1 = new EntitySet<Parametro>(new Action<Parametro>(this.attach_Parametros1), new Action<Parametro>(this.detach_Parametros1));
			this._Parametros2 = new EntitySet<Parametro>(new Action<Parametro>(this.attach_Parametros2), new Action<Parametro>(this.detach_Parametros2));
			OnCreated();
		}
		
		/// <summary>
		/// Primary key with no foreign-key guard: this class holds no EntityRef, so no loaded
		/// parent depends on the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCheckList", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodCheckList
		{
			get
			{
				return this._CodCheckList;
			}
			set
			{
				if ((this._CodCheckList != value))
				{
					// The Changing hook and event run while the field still holds the old value;
					// the Changed event and hook run after the write.
					this.OnCodCheckListChanging(value);
					this.SendPropertyChanging();
					this._CodCheckList = value;
					this.SendPropertyChanged("CodCheckList");
					this.OnCodCheckListChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as non-nullable VarChar(400). CanBeNull=false tells LINQ to SQL not to expect
		/// null, but the setter itself neither checks for null nor limits the length.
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
					this.OnNomeChanging(value);
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
					this.OnNomeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoChecklist", DbType="Int NOT NULL")]
		public int CodTipoChecklist
		{
			get
			{
				return this._CodTipoChecklist;
			}
			set
			{
				if ((this._CodTipoChecklist != value))
				{
					this.OnCodTipoChecklistChanging(value);
					this.SendPropertyChanging();
					this._CodTipoChecklist = value;
					this.SendPropertyChanged("CodTipoChecklist");
					this.OnCodTipoChecklistChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_ChecklistGrupoTeste", Storage="_ChecklistGrupoTeste", ThisKey="CodCheckList", OtherKey="CodChecklist")]
		public EntitySet<ChecklistGrupoTeste> ChecklistGrupoTeste
		{
			get
			{
				return this._ChecklistGrupoTeste;
			}
			set
			{
				// Assign refills the existing set instead of replacing the object, so the
				// callbacks registered in the constructor stay in effect.
				this._ChecklistGrupoTeste.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_ModalidadeFrota", Storage="_ModalidadeFrota", ThisKey="CodCheckList", OtherKey="CodCheckList")]
		public EntitySet<ModalidadeFrota> ModalidadeFrota
		{
			get
			{
				return this._ModalidadeFrota;
			}
			set
			{
				this._ModalidadeFrota.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_InspecaoCSV", Storage="_InspecaoCSV", ThisKey="CodCheckList", OtherKey="CodCheckList")]
		public EntitySet<InspecaoCSV> InspecaoCSV
		{
			get
			{
				return this._InspecaoCSV;
			}
			set
			{
				this._InspecaoCSV.Assign(value);
			}
		}
		
		/// <summary>
		/// The three Parametro associations differ only in the foreign key on the Parametro side:
		/// CodChecklistCIV feeds Parametros, CodChecklistDAERRS feeds Parametros1 and
		/// CodChecklistSISLIT feeds Parametros2. A Parametro whose CodChecklistDAERRS is 7 appears
		/// in Parametros1 of checklist 7, whatever its other two columns hold.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_Parametro", Storage="_Parametros", ThisKey="CodCheckList", OtherKey="CodChecklistCIV")]
		public EntitySet<Parametro> Parametros
		{
			get
			{
				return this._Parametros;
			}
			set
			{
				this._Parametros.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_Parametro1", Storage="_Parametros1", ThisKey="CodCheckList", OtherKey="CodChecklistDAERRS")]
		public EntitySet<Parametro> Parametros1
		{
			get
			{
				return this._Parametros1;
			}
			set
			{
				this._Parametros1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_Parametro2", Storage="_Parametros2", ThisKey="CodCheckList", OtherKey="CodChecklistSISLIT")]
		public EntitySet<Parametro> Parametros2
		{
			get
			{
				return this._Parametros2;
			}
			set
			{
				this._Parametros2.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Used by the setters and by the attach/detach callbacks, so adding or removing a child
		/// also reports a pending change on this checklist.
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
		/// Runs when a child enters ChecklistGrupoTeste. It raises PropertyChanging here, then sets
		/// the child's Checklist reference so the child agrees with the set. The matching detach
		/// clears that reference.
		/// </summary>
		private void attach_ChecklistGrupoTeste(ChecklistGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.Checklist = this;
		}
		
		private void detach_ChecklistGrupoTeste(ChecklistGrupoTeste entity)
		{
			this.SendPropertyChanging();
			entity.Checklist = null;
		}
		
		private void attach_ModalidadeFrota(ModalidadeFrota entity)
		{
			this.SendPropertyChanging();
			entity.Checklist = this;
		}
		
		private void detach_ModalidadeFrota(ModalidadeFrota entity)
		{
			this.SendPropertyChanging();
			entity.Checklist = null;
		}
		
		private void attach_InspecaoCSV(InspecaoCSV entity)
		{
			this.SendPropertyChanging();
			entity.Checklist = this;
		}
		
		private void detach_InspecaoCSV(InspecaoCSV entity)
		{
			this.SendPropertyChanging();
			entity.Checklist = null;
		}
		
		private void attach_Parametros(Parametro entity)
		{
			this.SendPropertyChanging();
			entity.Checklist = this;
		}
		
		private void detach_Parametros(Parametro entity)
		{
			this.SendPropertyChanging();
			entity.Checklist = null;
		}
		
		/// <summary>
		/// The Parametros1 and Parametros2 callbacks write Checklist1 and Checklist2 rather than
		/// Checklist, tying each set to its own foreign-key column; swapping them would move a
		/// Parametro into the wrong association.
		/// </summary>
		private void attach_Parametros1(Parametro entity)
		{
			this.SendPropertyChanging();
			entity.Checklist1 = this;
		}
		
		private void detach_Parametros1(Parametro entity)
		{
			this.SendPropertyChanging();
			entity.Checklist1 = null;
		}
		
		private void attach_Parametros2(Parametro entity)
		{
			this.SendPropertyChanging();
			entity.Checklist2 = this;
		}
		
		private void detach_Parametros2(Parametro entity)
		{
			this.SendPropertyChanging();
			entity.Checklist2 = null;
		}
	}
}
