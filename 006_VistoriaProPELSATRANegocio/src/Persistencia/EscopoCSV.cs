/*
 * Maps rows of the dbo.EscopoCSV table to objects for LINQ to SQL and keeps a change-tracking
 * context informed of edits. Each column property stores its value in a private field. When the
 * new value differs, the setter raises PropertyChanging before the write and PropertyChanged after
 * it. Two child collections are linked through CodEscopoCSV. Adding or removing an item runs an
 * attach or detach callback that sets or clears that item's EscopoCSV back-reference, so both
 * sides of each relationship stay in step without the caller setting them.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EscopoCSV")]
	public class EscopoCSV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification, so handlers learn that the object is about to change but not which
		/// property, and no new args object is allocated per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodEscopoCSV;
		
		private System.Nullable<int> _QuantidadeDiasValidadeCSV;
		
		private System.Nullable<bool> _ExigeAutorizacaoPrevia;
		
		private System.Nullable<bool> _ExigeIndicadorMediaMonta;
		
		private System.Nullable<bool> _VeiculoNaoCadastradoRenavam;
		
		private System.Nullable<int> _CodTipoCSV;
		
		private string _Nome;
		
		private System.Nullable<int> _CodAlteracaoPermitidaCSV;
		
		private int _Ordem;
		
		private System.Nullable<int> _CodTipoAlteracaoPermitida;
		
		private string _DescricaoAlteracaoPermitida;
		
		private EntitySet<EscopoDadosEspecificoCSV> _EscopoDadosEspecificoCSVs;
		
		private EntitySet<InspecaoCSVSerproEscopoCSV> _InspecaoCSVSerproEscopoCSVs;
		
		public EscopoCSV()
		{
			// Both sets are built with their attach and detach callbacks in the constructor,
			// before any caller can add or remove items, so every membership change goes through
			// those callbacks.
			this._EscopoDadosEspecificoCSVs = new EntitySet<EscopoDadosEspecificoCSV>(new Action<EscopoDadosEspecificoCSV>(this.attach_EscopoDadosEspecificoCSVs), new Action<EscopoDadosEspecificoCSV>(this.detach_EscopoDadosEspecificoCSVs));
			this._InspecaoCSVSerproEscopoCSVs = new EntitySet<InspecaoCSVSerproEscopoCSV>(new Action<InspecaoCSVSerproEscopoCSV>(this.attach_InspecaoCSVSerproEscopoCSVs), new Action<InspecaoCSVSerproEscopoCSV>(this.detach_InspecaoCSVSerproEscopoCSVs));
		}
		
		/// <summary>
		/// Primary key that both associations below join on; the setter touches only this field, so
		/// child objects reached through those associations are not updated by it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEscopoCSV", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodEscopoCSV
		{
			get
			{
				return this._CodEscopoCSV;
			}
			set
			{
				// Setting an equal value does nothing: no events fire and the tracker sees no
				// change. Every column property in this class uses the same guard.
				if ((this._CodEscopoCSV != value))
				{
					// Changing is raised before the field is written so a listening tracker can
					// still capture the original value.
					this.SendPropertyChanging();
					this._CodEscopoCSV = value;
					this.SendPropertyChanged("CodEscopoCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantidadeDiasValidadeCSV", DbType="Int")]
		public System.Nullable<int> QuantidadeDiasValidadeCSV
		{
			get
			{
				return this._QuantidadeDiasValidadeCSV;
			}
			set
			{
				// With Nullable<int>, != is lifted: null against null counts as equal and skips
				// the events, while null to 0, or 5 to null, counts as a change.
				if ((this._QuantidadeDiasValidadeCSV != value))
				{
					this.SendPropertyChanging();
					this._QuantidadeDiasValidadeCSV = value;
					this.SendPropertyChanged("QuantidadeDiasValidadeCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExigeAutorizacaoPrevia", DbType="Bit")]
		public System.Nullable<bool> ExigeAutorizacaoPrevia
		{
			get
			{
				return this._ExigeAutorizacaoPrevia;
			}
			set
			{
				if ((this._ExigeAutorizacaoPrevia != value))
				{
					this.SendPropertyChanging();
					this._ExigeAutorizacaoPrevia = value;
					this.SendPropertyChanged("ExigeAutorizacaoPrevia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExigeIndicadorMediaMonta", DbType="Bit")]
		public System.Nullable<bool> ExigeIndicadorMediaMonta
		{
			get
			{
				return this._ExigeIndicadorMediaMonta;
			}
			set
			{
				if ((this._ExigeIndicadorMediaMonta != value))
				{
					this.SendPropertyChanging();
					this._ExigeIndicadorMediaMonta = value;
					this.SendPropertyChanged("ExigeIndicadorMediaMonta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VeiculoNaoCadastradoRenavam", DbType="Bit")]
		public System.Nullable<bool> VeiculoNaoCadastradoRenavam
		{
			get
			{
				return this._VeiculoNaoCadastradoRenavam;
			}
			set
			{
				if ((this._VeiculoNaoCadastradoRenavam != value))
				{
					this.SendPropertyChanging();
					this._VeiculoNaoCadastradoRenavam = value;
					this.SendPropertyChanged("VeiculoNaoCadastradoRenavam");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoCSV", DbType="Int")]
		public System.Nullable<int> CodTipoCSV
		{
			get
			{
				return this._CodTipoCSV;
			}
			set
			{
				if ((this._CodTipoCSV != value))
				{
					this.SendPropertyChanging();
					this._CodTipoCSV = value;
					this.SendPropertyChanged("CodTipoCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(255)")]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string raises no
				// events; null and the empty string count as different values.
				if ((this._Nome != value))
				{
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodAlteracaoPermitidaCSV", DbType="Int")]
		public System.Nullable<int> CodAlteracaoPermitidaCSV
		{
			get
			{
				return this._CodAlteracaoPermitidaCSV;
			}
			set
			{
				if ((this._CodAlteracaoPermitidaCSV != value))
				{
					this.SendPropertyChanging();
					this._CodAlteracaoPermitidaCSV = value;
					this.SendPropertyChanged("CodAlteracaoPermitidaCSV");
				}
			}
		}
		
		/// <summary>
		/// Ordem maps to a NOT NULL column and is a plain int, so a new object that never sets it
		/// carries 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ordem", DbType="Int NOT NULL")]
		public int Ordem
		{
			get
			{
				return this._Ordem;
			}
			set
			{
				if ((this._Ordem != value))
				{
					this.SendPropertyChanging();
					this._Ordem = value;
					this.SendPropertyChanged("Ordem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoAlteracaoPermitida", DbType="Int")]
		public System.Nullable<int> CodTipoAlteracaoPermitida
		{
			get
			{
				return this._CodTipoAlteracaoPermitida;
			}
			set
			{
				if ((this._CodTipoAlteracaoPermitida != value))
				{
					this.SendPropertyChanging();
					this._CodTipoAlteracaoPermitida = value;
					this.SendPropertyChanged("CodTipoAlteracaoPermitida");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescricaoAlteracaoPermitida", DbType="VarChar(500)")]
		public string DescricaoAlteracaoPermitida
		{
			get
			{
				return this._DescricaoAlteracaoPermitida;
			}
			set
			{
				if ((this._DescricaoAlteracaoPermitida != value))
				{
					this.SendPropertyChanging();
					this._DescricaoAlteracaoPermitida = value;
					this.SendPropertyChanged("DescricaoAlteracaoPermitida");
				}
			}
		}
		
		/// <summary>
		/// Holds the EscopoDadosEspecificoCSV rows whose CodEscopoCSV equals this object's
		/// CodEscopoCSV.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoCSV_EscopoDadosEspecificoCSV", Storage="_EscopoDadosEspecificoCSVs", ThisKey="CodEscopoCSV", OtherKey="CodEscopoCSV")]
		public EntitySet<EscopoDadosEspecificoCSV> EscopoDadosEspecificoCSVs
		{
			get
			{
				return this._EscopoDadosEspecificoCSVs;
			}
			set
			{
				// The field is never replaced; Assign changes the contents of the existing set, so
				// the callbacks wired in the constructor stay in place.
				this._EscopoDadosEspecificoCSVs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoCSV_InspecaoCSVSerproEscopoCSV", Storage="_InspecaoCSVSerproEscopoCSVs", ThisKey="CodEscopoCSV", OtherKey="CodEscopoCSV")]
		public EntitySet<InspecaoCSVSerproEscopoCSV> InspecaoCSVSerproEscopoCSVs
		{
			get
			{
				return this._InspecaoCSVSerproEscopoCSVs;
			}
			set
			{
				this._InspecaoCSVSerproEscopoCSVs.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips the call when nobody has subscribed; being virtual, a subclass can
		/// change how the notification is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the shared changing args, a new args object carrying the property name is built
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
		/// Runs when an item enters EscopoDadosEspecificoCSVs: this object is announced as
		/// changing, then the item's EscopoCSV is pointed here so the child side matches the
		/// collection.
		/// </summary>
		private void attach_EscopoDadosEspecificoCSVs(EscopoDadosEspecificoCSV entity)
		{
			this.SendPropertyChanging();
			entity.EscopoCSV = this;
		}
		
		/// <summary>
		/// Mirror of the attach callback: clears the item's EscopoCSV when it leaves the
		/// collection.
		/// </summary>
		private void detach_EscopoDadosEspecificoCSVs(EscopoDadosEspecificoCSV entity)
		{
			this.SendPropertyChanging();
			entity.EscopoCSV = null;
		}
		
		/// <summary>
		/// Same two steps as the EscopoDadosEspecificoCSVs callbacks, applied to items of
		/// InspecaoCSVSerproEscopoCSVs.
		/// </summary>
		private void attach_InspecaoCSVSerproEscopoCSVs(InspecaoCSVSerproEscopoCSV entity)
		{
			this.SendPropertyChanging();
			entity.EscopoCSV = this;
		}
		
		private void detach_InspecaoCSVSerproEscopoCSVs(InspecaoCSVSerproEscopoCSV entity)
		{
			this.SendPropertyChanging();
			entity.EscopoCSV = null;
		}
	}
}
