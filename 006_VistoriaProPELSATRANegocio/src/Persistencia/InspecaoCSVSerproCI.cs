/*
 * Maps one row of the table dbo.InspecaoCSVSerproCI as a LINQ to SQL entity whose columns are
 * properties backed by private fields. Every column setter follows the same pattern: compare with
 * the stored value, raise PropertyChanging, write the field, then raise PropertyChanged, so a
 * DataContext can snapshot original values before a change. CodInspecao is both this row's primary
 * key and the key that links it to a single InspecaoCSVSerpro parent and to many
 * InspecaoCSVSerproCITeste children. The parent setter and the attach and detach callbacks keep
 * both sides of each link in step. Warning 1591 (missing XML documentation) is silenced for the
 * whole file.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCSVSerproCI")]
	public class InspecaoCSVSerproCI : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is raised for every changing
		/// notification, so listeners learn that the entity is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the primary key and also the copy of the parent's key; once a parent is assigned,
		/// this field is written only through the InspecaoCSVSerpro setter.
		/// </summary>
		private int _CodInspecao;
		
		private System.Nullable<System.DateTime> _DataInspecao;
		
		private System.Nullable<System.DateTime> _DataEmissao;
		
		private System.Nullable<System.DateTime> _DataVencimento;
		
		private System.Nullable<int> _CodTipoCI;
		
		private string _NumeracaoEspecial;
		
		private System.Nullable<int> _CodEscopoAcreditacao;
		
		private System.Nullable<int> _CodUsuarioInmetroInspetor;
		
		private System.Nullable<int> _CodUsuarioInmetroResponsavelTecnico;
		
		private string _Observacao;
		
		private string _Procedimentos;
		
		private string _DocumentosReferencia;
		
		/// <summary>
		/// Binary columns mapped to the Image type; these and the other image fields are skipped by
		/// the optimistic concurrency check on update.
		/// </summary>
		private System.Data.Linq.Binary _Traseira;
		
		private System.Data.Linq.Binary _Chassi;
		
		private string _ReferenciaModeloCI;
		
		private string _Modificacao;
		
		private string _CarroceriaOnibus;
		
		private System.Data.Linq.Binary _Dianteira;
		
		private System.Nullable<System.DateTime> _DataAprovacao;
		
		private System.Nullable<int> _CodUsuarioPortalInspetor;
		
		private System.Nullable<int> _CodUsuarioPortalResponsavelTecnico;

		/// <summary>
		/// Child rows that share this row's CodInspecao; created once in the constructor and never
		/// replaced, only reassigned through Assign.
		/// </summary>
		private  EntitySet<InspecaoCSVSerproCITeste> _InspecaoCSVSerproCITestes;

		/// <summary>
		/// Reference to the parent row; it starts empty with no loaded or assigned value.
		/// </summary>
		private  EntityRef<InspecaoCSVSerpro> _InspecaoCSVSerpro;
		
		public InspecaoCSVSerproCI()
		{
			// The callbacks run whenever a child is added to or removed from the set, so the
			// child's back reference is set or cleared without the caller doing it.
			this._InspecaoCSVSerproCITestes = new EntitySet<InspecaoCSVSerproCITeste>(new Action<InspecaoCSVSerproCITeste>(this.attach_InspecaoCSVSerproCITestes), new Action<InspecaoCSVSerproCITeste>(this.detach_InspecaoCSVSerproCITestes));
			// A default EntityRef reports no loaded or assigned value, which is what lets
			// CodInspecao be set directly on a new entity.
			this._InspecaoCSVSerpro = default(EntityRef<InspecaoCSVSerpro>);
		}
		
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
					// The key must come from the parent once one is loaded or assigned, so a
					// direct change throws. For example, after a parent with CodInspecao 7 is
					// assigned, setting 8 throws. Setting 7 is a no-op because the equality check
					// above runs first.
					if (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised before the write so the change tracker can capture the old value;
					// raising it afterwards would record the new value as the original.
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataInspecao", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataInspecao
		{
			get
			{
				return this._DataInspecao;
			}
			set
			{
				// The comparison is lifted over Nullable, so null to null raises nothing and null
				// to a date counts as a change.
				if ((this._DataInspecao != value))
				{
					this.SendPropertyChanging();
					this._DataInspecao = value;
					this.SendPropertyChanged("DataInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEmissao", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataEmissao
		{
			get
			{
				return this._DataEmissao;
			}
			set
			{
				if ((this._DataEmissao != value))
				{
					this.SendPropertyChanging();
					this._DataEmissao = value;
					this.SendPropertyChanged("DataEmissao");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataVencimento", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataVencimento
		{
			get
			{
				return this._DataVencimento;
			}
			set
			{
				if ((this._DataVencimento != value))
				{
					this.SendPropertyChanging();
					this._DataVencimento = value;
					this.SendPropertyChanged("DataVencimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoCI", DbType="Int")]
		public System.Nullable<int> CodTipoCI
		{
			get
			{
				return this._CodTipoCI;
			}
			set
			{
				if ((this._CodTipoCI != value))
				{
					this.SendPropertyChanging();
					this._CodTipoCI = value;
					this.SendPropertyChanged("CodTipoCI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeracaoEspecial", DbType="VarChar(50)")]
		public string NumeracaoEspecial
		{
			get
			{
				return this._NumeracaoEspecial;
			}
			set
			{
				// String inequality compares text, so assigning an equal string held in a
				// different instance raises no events.
				if ((this._NumeracaoEspecial != value))
				{
					this.SendPropertyChanging();
					this._NumeracaoEspecial = value;
					this.SendPropertyChanged("NumeracaoEspecial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEscopoAcreditacao", DbType="Int")]
		public System.Nullable<int> CodEscopoAcreditacao
		{
			get
			{
				return this._CodEscopoAcreditacao;
			}
			set
			{
				if ((this._CodEscopoAcreditacao != value))
				{
					this.SendPropertyChanging();
					this._CodEscopoAcreditacao = value;
					this.SendPropertyChanged("CodEscopoAcreditacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioInmetroInspetor", DbType="Int")]
		public System.Nullable<int> CodUsuarioInmetroInspetor
		{
			get
			{
				return this._CodUsuarioInmetroInspetor;
			}
			set
			{
				if ((this._CodUsuarioInmetroInspetor != value))
				{
					this.SendPropertyChanging();
					this._CodUsuarioInmetroInspetor = value;
					this.SendPropertyChanged("CodUsuarioInmetroInspetor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioInmetroResponsavelTecnico", DbType="Int")]
		public System.Nullable<int> CodUsuarioInmetroResponsavelTecnico
		{
			get
			{
				return this._CodUsuarioInmetroResponsavelTecnico;
			}
			set
			{
				if ((this._CodUsuarioInmetroResponsavelTecnico != value))
				{
					this.SendPropertyChanging();
					this._CodUsuarioInmetroResponsavelTecnico = value;
					this.SendPropertyChanged("CodUsuarioInmetroResponsavelTecnico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Observacao", DbType="VarChar(2000)")]
		public string Observacao
		{
			get
			{
				return this._Observacao;
			}
			set
			{
				if ((this._Observacao != value))
				{
					this.SendPropertyChanging();
					this._Observacao = value;
					this.SendPropertyChanged("Observacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Procedimentos", DbType="VarChar(2000)")]
		public string Procedimentos
		{
			get
			{
				return this._Procedimentos;
			}
			set
			{
				if ((this._Procedimentos != value))
				{
					this.SendPropertyChanging();
					this._Procedimentos = value;
					this.SendPropertyChanged("Procedimentos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentosReferencia", DbType="VarChar(2000)")]
		public string DocumentosReferencia
		{
			get
			{
				return this._DocumentosReferencia;
			}
			set
			{
				if ((this._DocumentosReferencia != value))
				{
					this.SendPropertyChanging();
					this._DocumentosReferencia = value;
					this.SendPropertyChanged("DocumentosReferencia");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never keeps this column out of the WHERE clause used to detect concurrent
		/// edits when the row is updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Traseira", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Traseira
		{
			get
			{
				return this._Traseira;
			}
			set
			{
				if ((this._Traseira != value))
				{
					this.SendPropertyChanging();
					this._Traseira = value;
					this.SendPropertyChanged("Traseira");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Chassi", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Chassi
		{
			get
			{
				return this._Chassi;
			}
			set
			{
				if ((this._Chassi != value))
				{
					this.SendPropertyChanging();
					this._Chassi = value;
					this.SendPropertyChanged("Chassi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenciaModeloCI", DbType="VarChar(100)")]
		public string ReferenciaModeloCI
		{
			get
			{
				return this._ReferenciaModeloCI;
			}
			set
			{
				if ((this._ReferenciaModeloCI != value))
				{
					this.SendPropertyChanging();
					this._ReferenciaModeloCI = value;
					this.SendPropertyChanged("ReferenciaModeloCI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Modificacao", DbType="VarChar(500)")]
		public string Modificacao
		{
			get
			{
				return this._Modificacao;
			}
			set
			{
				if ((this._Modificacao != value))
				{
					this.SendPropertyChanging();
					this._Modificacao = value;
					this.SendPropertyChanged("Modificacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarroceriaOnibus", DbType="VarChar(100)")]
		public string CarroceriaOnibus
		{
			get
			{
				return this._CarroceriaOnibus;
			}
			set
			{
				if ((this._CarroceriaOnibus != value))
				{
					this.SendPropertyChanging();
					this._CarroceriaOnibus = value;
					this.SendPropertyChanged("CarroceriaOnibus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dianteira", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Dianteira
		{
			get
			{
				return this._Dianteira;
			}
			set
			{
				if ((this._Dianteira != value))
				{
					this.SendPropertyChanging();
					this._Dianteira = value;
					this.SendPropertyChanged("Dianteira");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataAprovacao", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataAprovacao
		{
			get
			{
				return this._DataAprovacao;
			}
			set
			{
				if ((this._DataAprovacao != value))
				{
					this.SendPropertyChanging();
					this._DataAprovacao = value;
					this.SendPropertyChanged("DataAprovacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioPortalInspetor", DbType="Int")]
		public System.Nullable<int> CodUsuarioPortalInspetor
		{
			get
			{
				return this._CodUsuarioPortalInspetor;
			}
			set
			{
				if ((this._CodUsuarioPortalInspetor != value))
				{
					this.SendPropertyChanging();
					this._CodUsuarioPortalInspetor = value;
					this.SendPropertyChanged("CodUsuarioPortalInspetor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuarioPortalResponsavelTecnico", DbType="Int")]
		public System.Nullable<int> CodUsuarioPortalResponsavelTecnico
		{
			get
			{
				return this._CodUsuarioPortalResponsavelTecnico;
			}
			set
			{
				if ((this._CodUsuarioPortalResponsavelTecnico != value))
				{
					this.SendPropertyChanging();
					this._CodUsuarioPortalResponsavelTecnico = value;
					this.SendPropertyChanged("CodUsuarioPortalResponsavelTecnico");
				}
			}
		}
		
		/// <summary>
		/// int? is the same type as the Nullable&lt;int&gt; used by the other fields; it is mapped
		/// through the attribute on CodChecklist below.
		/// </summary>
		private int? _CodChecklist;
		
		private string _NumeroReinspecao;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodChecklist", DbType="Int")]
		public System.Nullable<int> CodChecklist
		{
			get
			{
				return this._CodChecklist;
			}
			set
			{
				if ((this._CodChecklist != value))
				{
					this.SendPropertyChanging();
					this._CodChecklist = value;
					this.SendPropertyChanged("CodChecklist");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroReinspecao", DbType="VarChar(255)")]
		public string NumeroReinspecao
		{
			get
			{
				return this._NumeroReinspecao;
			}
			set
			{
				if ((this._NumeroReinspecao != value))
				{
					this.SendPropertyChanging();
					this._NumeroReinspecao = value;
					this.SendPropertyChanged("NumeroReinspecao");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: rows in InspecaoCSVSerproCITeste whose CodInspecao equals this row's
		/// CodInspecao.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerproCI_InspecaoCSVSerproCITeste", Storage="_InspecaoCSVSerproCITestes", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoCSVSerproCITeste> InspecaoCSVSerproCITestes
		{
			get
			{
				return this._InspecaoCSVSerproCITestes;
			}
			set
			{
				// Assign swaps the set's contents in place instead of replacing the EntitySet, so
				// the attach and detach callbacks wired in the constructor still run for the
				// items.
				this._InspecaoCSVSerproCITestes.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as holding the key. DeleteOnNull means that setting the
		/// parent to null schedules this row for deletion on submit rather than leaving it
		/// orphaned.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVSerpro_InspecaoCSVSerproCI", Storage="_InspecaoCSVSerpro", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public InspecaoCSVSerpro InspecaoCSVSerpro
		{
			get
			{
				return this._InspecaoCSVSerpro.Entity;
			}
			set
			{
				InspecaoCSVSerpro previousValue = this._InspecaoCSVSerpro.Entity;
				// The check also passes when the reference has never been loaded or assigned, so
				// even a first assignment of null is recorded and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Detach from the old parent first: this side is cleared before the old parent
					// drops its back reference, so this entity no longer points at it during that
					// call.
					if ((previousValue != null))
					{
						this._InspecaoCSVSerpro.Entity = null;
						previousValue.InspecaoCSVSerproCI = null;
					}
					this._InspecaoCSVSerpro.Entity = value;
					if ((value != null))
					{
						// Both directions are linked: the parent gets this entity as its back
						// reference, and the key is copied from it, e.g. a parent with CodInspecao
						// 42 sets _CodInspecao to 42.
						value.InspecaoCSVSerproCI = this;
						// The field is written directly because the CodInspecao setter would throw
						// now that the reference has an assigned value.
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// Clearing the parent resets the key to 0, the default for int.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoCSVSerpro");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a subclass can change how notifications are raised; it always passes the
		/// shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one allocates fresh arguments that carry the property
		/// name on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a child is added to InspecaoCSVSerproCITestes; it marks this entity as
		/// changing and then points the child back at this row.
		/// </summary>
		private void attach_InspecaoCSVSerproCITestes(InspecaoCSVSerproCITeste entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVSerproCI = this;
		}
		
		/// <summary>
		/// Runs when a child is removed from the set; it clears the child's back reference to this
		/// row.
		/// </summary>
		private void detach_InspecaoCSVSerproCITestes(InspecaoCSVSerproCITeste entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVSerproCI = null;
		}
	}
}
#pragma warning restore 1591
