/*
 * Maps dbo.InspecaoAnaliseGases rows to objects keyed by the pair of inspection code and
 * gas-analysis type code. Each row holds HC readings as integers, CO and Diluicao readings as
 * Decimal(9,2) for MarchaLenta and MarchaAlta, a CONAMA resolution code, optional rotation
 * readings, an optional Aprovado flag and an optional Equipamento text. CodInspecao is both part
 * of the key and the foreign key to the parent Inspecao. Once that parent reference has been
 * loaded or assigned, the key can only change by assigning the Inspecao property, which also keeps
 * the parent's InspecaoAnaliseGase collection in step. The association has DeleteOnNull, so
 * setting Inspecao to null makes LINQ to SQL delete this row on submit.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoAnaliseGases")]
	public partial class InspecaoAnaliseGase : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This empty-name args object is shared by every PropertyChanging event raised here.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _CodInspecao;
		private int _CodTipoAnaliseGases;
		private int _HCMarchaLenta;
		private int _HCMarchaAlta;
		private decimal _COMarchaLenta;
		private decimal _COMarchaAlta;
		private decimal _DiluicaoMarchaLenta;
		private decimal _DiluicaoMarchaAlta;
		private int _CodResolucaoConama;
		private System.Nullable<int> _RotacaoMarchaLenta;
		private System.Nullable<int> _RotacaoMarchaAlta;
		private System.Nullable<bool> _Aprovado;
		private string _Equipamento;
		/// <summary>
		/// The EntityRef holds the parent reference, which can be loaded on demand;
		/// HasLoadedOrAssignedValue tells whether it is already in memory.
		/// </summary>
		private EntityRef<Inspecao> _Inspecao;
    #region Construtores

		public InspecaoAnaliseGase()
		{
			// A default EntityRef has no loaded or assigned value, so CodInspecao stays freely
			// settable until Inspecao is set or loaded.
			this._Inspecao = default(EntityRef<Inspecao>);
			OnCreated();
		}

    #endregion
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecao", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// If the parent object is already in memory, changing the raw key would make
					// the key and the reference disagree, so the setter throws and callers must
					// assign Inspecao instead. The check comes before the hooks and events, so a
					// rejected change raises nothing.
					if (this._Inspecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodInspecaoChanging(value);
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
					this.OnCodInspecaoChanged();
				}
			}
		}
		
		/// <summary>
		/// This second key column is tied to no reference here, so its setter has no guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoAnaliseGases", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodTipoAnaliseGases
		{
			get
			{
				return this._CodTipoAnaliseGases;
			}
			set
			{
				if ((this._CodTipoAnaliseGases != value))
				{
					this.OnCodTipoAnaliseGasesChanging(value);
					this.SendPropertyChanging();
					this._CodTipoAnaliseGases = value;
					this.SendPropertyChanged("CodTipoAnaliseGases");
					this.OnCodTipoAnaliseGasesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HCMarchaLenta", DbType="Int NOT NULL")]
		public int HCMarchaLenta
		{
			get
			{
				return this._HCMarchaLenta;
			}
			set
			{
				if ((this._HCMarchaLenta != value))
				{
					this.OnHCMarchaLentaChanging(value);
					this.SendPropertyChanging();
					this._HCMarchaLenta = value;
					this.SendPropertyChanged("HCMarchaLenta");
					this.OnHCMarchaLentaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HCMarchaAlta", DbType="Int NOT NULL")]
		public int HCMarchaAlta
		{
			get
			{
				return this._HCMarchaAlta;
			}
			set
			{
				if ((this._HCMarchaAlta != value))
				{
					this.OnHCMarchaAltaChanging(value);
					this.SendPropertyChanging();
					this._HCMarchaAlta = value;
					this.SendPropertyChanged("HCMarchaAlta");
					this.OnHCMarchaAltaChanged();
				}
			}
		}
		
		/// <summary>
		/// The column keeps two decimal places, so a value such as 1.234 assigned here can read
		/// back as 1.23 after a round trip to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMarchaLenta", DbType="Decimal(9,2) NOT NULL")]
		public decimal COMarchaLenta
		{
			get
			{
				return this._COMarchaLenta;
			}
			set
			{
				if ((this._COMarchaLenta != value))
				{
					this.OnCOMarchaLentaChanging(value);
					this.SendPropertyChanging();
					this._COMarchaLenta = value;
					this.SendPropertyChanged("COMarchaLenta");
					this.OnCOMarchaLentaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMarchaAlta", DbType="Decimal(9,2) NOT NULL")]
		public decimal COMarchaAlta
		{
			get
			{
				return this._COMarchaAlta;
			}
			set
			{
				if ((this._COMarchaAlta != value))
				{
					this.OnCOMarchaAltaChanging(value);
					this.SendPropertyChanging();
					this._COMarchaAlta = value;
					this.SendPropertyChanged("COMarchaAlta");
					this.OnCOMarchaAltaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiluicaoMarchaLenta", DbType="Decimal(9,2) NOT NULL")]
		public decimal DiluicaoMarchaLenta
		{
			get
			{
				return this._DiluicaoMarchaLenta;
			}
			set
			{
				if ((this._DiluicaoMarchaLenta != value))
				{
					this.OnDiluicaoMarchaLentaChanging(value);
					this.SendPropertyChanging();
					this._DiluicaoMarchaLenta = value;
					this.SendPropertyChanged("DiluicaoMarchaLenta");
					this.OnDiluicaoMarchaLentaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiluicaoMarchaAlta", DbType="Decimal(9,2) NOT NULL")]
		public decimal DiluicaoMarchaAlta
		{
			get
			{
				return this._DiluicaoMarchaAlta;
			}
			set
			{
				if ((this._DiluicaoMarchaAlta != value))
				{
					this.OnDiluicaoMarchaAltaChanging(value);
					this.SendPropertyChanging();
					this._DiluicaoMarchaAlta = value;
					this.SendPropertyChanged("DiluicaoMarchaAlta");
					this.OnDiluicaoMarchaAltaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodResolucaoConama", DbType="Int NOT NULL")]
		public int CodResolucaoConama
		{
			get
			{
				return this._CodResolucaoConama;
			}
			set
			{
				if ((this._CodResolucaoConama != value))
				{
					this.OnCodResolucaoConamaChanging(value);
					this.SendPropertyChanging();
					this._CodResolucaoConama = value;
					this.SendPropertyChanged("CodResolucaoConama");
					this.OnCodResolucaoConamaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison treats null and 0 as different, so going from null to 0 counts as a
		/// change and raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RotacaoMarchaLenta", DbType="Int")]
		public System.Nullable<int> RotacaoMarchaLenta
		{
			get
			{
				return this._RotacaoMarchaLenta;
			}
			set
			{
				if ((this._RotacaoMarchaLenta != value))
				{
					this.OnRotacaoMarchaLentaChanging(value);
					this.SendPropertyChanging();
					this._RotacaoMarchaLenta = value;
					this.SendPropertyChanged("RotacaoMarchaLenta");
					this.OnRotacaoMarchaLentaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RotacaoMarchaAlta", DbType="Int")]
		public System.Nullable<int> RotacaoMarchaAlta
		{
			get
			{
				return this._RotacaoMarchaAlta;
			}
			set
			{
				if ((this._RotacaoMarchaAlta != value))
				{
					this.OnRotacaoMarchaAltaChanging(value);
					this.SendPropertyChanging();
					this._RotacaoMarchaAlta = value;
					this.SendPropertyChanged("RotacaoMarchaAlta");
					this.OnRotacaoMarchaAltaChanged();
				}
			}
		}
		
		/// <summary>
		/// Null is a third state, separate from false; a change from null to false passes the
		/// inequality check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Aprovado", DbType="Bit")]
		public System.Nullable<bool> Aprovado
		{
			get
			{
				return this._Aprovado;
			}
			set
			{
				if ((this._Aprovado != value))
				{
					this.OnAprovadoChanging(value);
					this.SendPropertyChanging();
					this._Aprovado = value;
					this.SendPropertyChanged("Aprovado");
					this.OnAprovadoChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the only optional text column; it allows null and up to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Equipamento", DbType="VarChar(50)")]
		public string Equipamento
		{
			get
			{
				return this._Equipamento;
			}
			set
			{
				if ((this._Equipamento != value))
				{
					this.OnEquipamentoChanging(value);
					this.SendPropertyChanging();
					this._Equipamento = value;
					this.SendPropertyChanged("Equipamento");
					this.OnEquipamentoChanged();
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this as the child side. DeleteRule records the database's cascade
		/// rule, and DeleteOnNull ties a null parent to deletion of this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoAnaliseGase", Storage="_Inspecao", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Inspecao Inspecao
		{
			get
			{
				return this._Inspecao.Entity;
			}
			set
			{
				Inspecao previousValue = this._Inspecao.Entity;
				// The second condition lets a first assignment run even when the new value equals
				// the current one, such as null on a freshly created object.
				if (((previousValue != value) 
							|| (this._Inspecao.HasLoadedOrAssignedValue == false)))
				{
					// Flagging the object as changing before any field moves lets change tracking
					// keep the original state.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If Remove calls back into this
						// setter with null, the reference is already null and assigned, so the
						// check above fails and the callback does nothing.
						this._Inspecao.Entity = null;
						previousValue.InspecaoAnaliseGase.Remove(this);
					}
					// The new parent is stored before Add, so a callback from Add that assigns
					// this same parent finds previousValue equal to value and stops.
					this._Inspecao.Entity = value;
					if ((value != null))
					{
						value.InspecaoAnaliseGase.Add(this);
						// The key field is written directly, bypassing the CodInspecao setter,
						// whose guard would throw now that a reference is assigned. For example,
						// assigning an Inspecao whose CodInspecao is 42 sets the field to 42
						// without raising CodInspecao events.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// A null parent resets the key to 0; with DeleteOnNull the row is deleted
						// on submit rather than saved under that key.
						this._CodInspecao = default(int);
					}
					// Listeners are told only about "Inspecao"; the change to CodInspecao made in
					// this setter raises no event of its own.
					this.SendPropertyChanged("Inspecao");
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
		#region Partial Methods

    /// <summary>
    /// There is no hook pair for Inspecao, so code reacting to a parent change must listen to
    /// PropertyChanged.
    /// </summary>
    partial void OnCreated();
    partial void OnCodInspecaoChanging(int value);
    partial void OnCodInspecaoChanged();
    partial void OnCodTipoAnaliseGasesChanging(int value);
    partial void OnCodTipoAnaliseGasesChanged();
    partial void OnHCMarchaLentaChanging(int value);
    partial void OnHCMarchaLentaChanged();
    partial void OnHCMarchaAltaChanging(int value);
    partial void OnHCMarchaAltaChanged();
    partial void OnCOMarchaLentaChanging(decimal value);
    partial void OnCOMarchaLentaChanged();
    partial void OnCOMarchaAltaChanging(decimal value);
    partial void OnCOMarchaAltaChanged();
    partial void OnDiluicaoMarchaLentaChanging(decimal value);
    partial void OnDiluicaoMarchaLentaChanged();
    partial void OnDiluicaoMarchaAltaChanging(decimal value);
    partial void OnDiluicaoMarchaAltaChanged();
    partial void OnCodResolucaoConamaChanging(int value);
    partial void OnCodResolucaoConamaChanged();
    partial void OnRotacaoMarchaLentaChanging(System.Nullable<int> value);
    partial void OnRotacaoMarchaLentaChanged();
    partial void OnRotacaoMarchaAltaChanging(System.Nullable<int> value);
    partial void OnRotacaoMarchaAltaChanged();
    partial void OnAprovadoChanging(System.Nullable<bool> value);
    partial void OnAprovadoChanged();
    partial void OnEquipamentoChanging(string value);
    partial void OnEquipamentoChanged();
    #endregion
	}
}
