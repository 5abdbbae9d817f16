/*
 * Maps one row of dbo.InspecaoCSVCI to an object that LINQ to SQL can load, track and save. The
 * row is linked to its parent InspecaoCSV, to an EscopoAcreditacao, to two UsuarioInmetro rows and
 * to a set of InspecaoFotoCIAdicional rows. Each column setter writes its backing field only when
 * the value differs, and brackets that write with PropertyChanging and PropertyChanged so the
 * change tracker sees it. Association setters keep both ends of a link and the matching key field
 * in step. A foreign-key column can be set directly only until its association has been loaded or
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	/// <summary>
	/// Each row is keyed by CodInspecao, which is also the key of the InspecaoCSV it belongs to, so
	/// parent and child share one key value.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCSVCI")]
	public class InspecaoCSVCI : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every property and every object, so each PropertyChanging
		/// event carries an empty property name: handlers learn that the entity is about to change,
		/// not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key; the InspecaoCSV setter also writes it directly, without raising events for
		/// CodInspecao.
		/// </summary>
		private int _CodInspecao;
		
		private System.DateTime _DataInspecao;
		
		private System.DateTime _DataEmissao;
		
		private System.DateTime _DataVencimento;
		
		private int _CodTipoCI;
		
		private string _NumeracaoEspecial;
		
		private int _CodEscopoAcreditacao;
		
		/// <summary>
		/// Null here means no inspector is linked through UsuarioInmetro.
		/// </summary>
		private System.Nullable<int> _CodUsuarioInmetroInspetor;
		
		/// <summary>
		/// Null here means no responsible technician is linked through UsuarioInmetro1.
		/// </summary>
		private System.Nullable<int> _CodUsuarioInmetroResponsavelTecnico;
		
		private string _Observacao;
		
		private string _Procedimentos;
		
		private string _DocumentosReferencia;
		
		private System.Data.Linq.Binary _Traseira;
		
		private System.Data.Linq.Binary _Chassi;
		
		private string _ReferenciaModeloCI;
		
		private string _Modificacao;
		
		private string _CarroceriaOnibus;
		
		private System.Data.Linq.Binary _Dianteira;

		private System.Nullable<System.DateTime> _DataAprovacao;

		/// <summary>
		/// These two nullable columns have no association in this class, so their setters never
		/// throw.
		/// </summary>
		private System.Nullable<int> _CodUsuarioPortalInspetor;

		private System.Nullable<int> _CodUsuarioPortalResponsavelTecnico;
		
		/// <summary>
		/// Holds the child photo rows whose CodInspecao equals this one; the constructor gives it
		/// attach and detach callbacks.
		/// </summary>
		private EntitySet<InspecaoFotoCIAdicional> _InspecaoFotoCIAdicional;
		
		private EntityRef<EscopoAcreditacao> _EscopoAcreditacao;
		
		private EntityRef<InspecaoCSV> _InspecaoCSV;
		
		private EntityRef<UsuarioInmetro> _UsuarioInmetro;
		
		/// <summary>
		/// Second reference to UsuarioInmetro, for the responsible technician; _UsuarioInmetro
		/// holds the inspector.
		/// </summary>
		private EntityRef<UsuarioInmetro> _UsuarioInmetro1;
		
		public InspecaoCSVCI()
		{
			// The callbacks run for each item added to or removed from the set, so each photo's
			// InspecaoCSVCI back-reference points at this object or is cleared.
			this._InspecaoFotoCIAdicional = new EntitySet<InspecaoFotoCIAdicional>(new Action<InspecaoFotoCIAdicional>(this.attach_InspecaoFotoCIAdicional), new Action<InspecaoFotoCIAdicional>(this.detach_InspecaoFotoCIAdicional));
			// A default EntityRef has no entity and HasLoadedOrAssignedValue false, which is what
			// lets the key setters accept direct values on a new object.
			this._EscopoAcreditacao = default(EntityRef<EscopoAcreditacao>);
			this._InspecaoCSV = default(EntityRef<InspecaoCSV>);
			this._UsuarioInmetro = default(EntityRef<UsuarioInmetro>);
			this._UsuarioInmetro1 = default(EntityRef<UsuarioInmetro>);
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
				// An equal value returns early, so no events fire and the tracker records no
				// change.
				if ((this._CodInspecao != value))
				{
					// Once InspecaoCSV is loaded or assigned, the key has to change through that
					// association; a direct write throws here so the key and the reference cannot
					// disagree.
					if (this._InspecaoCSV.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging fires before the write so the tracker can keep the original
					// values.
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataInspecao", DbType="DateTime NOT NULL")]
		public System.DateTime DataInspecao
		{
			get
			{
				return this._DataInspecao;
			}
			set
			{
				if ((this._DataInspecao != value))
				{
					this.SendPropertyChanging();
					this._DataInspecao = value;
					this.SendPropertyChanged("DataInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEmissao", DbType="DateTime NOT NULL")]
		public System.DateTime DataEmissao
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataVencimento", DbType="DateTime NOT NULL")]
		public System.DateTime DataVencimento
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoCI", DbType="Int NOT NULL")]
		public int CodTipoCI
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
				// String inequality compares contents, so an equal string in another instance
				// raises no events, while null and an empty string count as different.
				if ((this._NumeracaoEspecial != value))
				{
					this.SendPropertyChanging();
					this._NumeracaoEspecial = value;
					this.SendPropertyChanged("NumeracaoEspecial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodEscopoAcreditacao", DbType="Int NOT NULL")]
		public int CodEscopoAcreditacao
		{
			get
			{
				return this._CodEscopoAcreditacao;
			}
			set
			{
				if ((this._CodEscopoAcreditacao != value))
				{
					// Same rule as CodInspecao, guarded by the EscopoAcreditacao reference.
					if (this._EscopoAcreditacao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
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
				// Nullable comparison: null to null is no change, but null to 5 or 5 to null is a
				// change.
				if ((this._CodUsuarioInmetroInspetor != value))
				{
					if (this._UsuarioInmetro.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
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
					// Guarded by UsuarioInmetro1, not UsuarioInmetro, because this key belongs to
					// the responsible-technician association.
					if (this._UsuarioInmetro1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodUsuarioInmetroResponsavelTecnico = value;
					this.SendPropertyChanged("CodUsuarioInmetroResponsavelTecnico");
				}
			}
		}
		
		/// <summary>
		/// String length is not checked in this class; the 2000 limit exists only in the column
		/// mapping.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentosReferencia", DbType="VarChar(200)")]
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
		/// UpdateCheck.Never leaves this image out of the optimistic-concurrency comparison LINQ to
		/// SQL adds to updates; CanBeNull=false marks it required, unlike Chassi and Dianteira.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Traseira", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Traseira
		{
			get
			{
				return this._Traseira;
			}
			set
			{
				// Binary's != compares contents, so assigning an equal byte sequence raises no
				// events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Modificacao", DbType="VarChar(300)")]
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
		/// One-to-many: ThisKey and OtherKey are both CodInspecao, so a photo belongs here when its
		/// CodInspecao matches.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSVCI_InspecaoFotoCIAdicional", Storage="_InspecaoFotoCIAdicional", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoFotoCIAdicional> InspecaoFotoCIAdicional
		{
			get
			{
				return this._InspecaoFotoCIAdicional;
			}
			set
			{
				// Assign replaces the set's contents, and each removal and addition passes through
				// the detach and attach callbacks.
				this._InspecaoFotoCIAdicional.Assign(value);
			}
		}
		
		/// <summary>
		/// Many-to-one: CodEscopoAcreditacao here matches CodEscopoAcreditacao on the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EscopoAcreditacao_InspecaoCSVCI", Storage="_EscopoAcreditacao", ThisKey="CodEscopoAcreditacao", OtherKey="CodEscopoAcreditacao", IsForeignKey=true)]
		public EscopoAcreditacao EscopoAcreditacao
		{
			get
			{
				return this._EscopoAcreditacao.Entity;
			}
			set
			{
				EscopoAcreditacao previousValue = this._EscopoAcreditacao.Entity;
				// Proceeds when the target changes, or when the reference was never loaded or
				// assigned, so even assigning null on a new object marks the reference assigned
				// and sets the key.
				if (((previousValue != value) 
							|| (this._EscopoAcreditacao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The local reference is cleared before the old parent's collection is
					// updated; if that removal re-enters this setter with null, it finds
					// previousValue null and the reference already assigned, and does nothing.
					if ((previousValue != null))
					{
						this._EscopoAcreditacao.Entity = null;
						previousValue.InspecaoCSVCI.Remove(this);
					}
					this._EscopoAcreditacao.Entity = value;
					if ((value != null))
					{
						// Joins the new parent's collection, then copies its key straight into the
						// backing field, bypassing the CodEscopoAcreditacao setter that would now
						// throw. For example, a parent with key 7 sets _CodEscopoAcreditacao to 7.
						value.InspecaoCSVCI.Add(this);
						this._CodEscopoAcreditacao = value.CodEscopoAcreditacao;
					}
					else
					{
						// Clearing the link sets the key to 0, not null, because the column is a
						// non-null int.
						this._CodEscopoAcreditacao = default(int);
					}
					this.SendPropertyChanged("EscopoAcreditacao");
				}
			}
		}
		
		/// <summary>
		/// One-to-one with the parent InspecaoCSV through the shared CodInspecao; DeleteOnNull
		/// makes LINQ to SQL delete this row at submit when the reference is set to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoCSV_InspecaoCSVCI", Storage="_InspecaoCSV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public InspecaoCSV InspecaoCSV
		{
			get
			{
				return this._InspecaoCSV.Entity;
			}
			set
			{
				InspecaoCSV previousValue = this._InspecaoCSV.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCSV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSV.Entity = null;
						// One-to-one: the old parent's single reference is cleared instead of
						// removing this object from a collection.
						previousValue.InspecaoCSVCI = null;
					}
					this._InspecaoCSV.Entity = value;
					if ((value != null))
					{
						// The new parent points back here, and its key becomes this row's key,
						// e.g. a parent with CodInspecao 42 gives _CodInspecao 42.
						value.InspecaoCSVCI = this;
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// The key drops to 0, and with DeleteOnNull the row is scheduled for
						// deletion rather than saved under key 0.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoCSV");
				}
			}
		}
		
		/// <summary>
		/// Inspector link: CodUsuarioInmetroInspetor matches the user's CodUsuarioInmetro, and the
		/// record is listed in that user's InspecaoCSVCI collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_InspecaoCSVCI", Storage="_UsuarioInmetro", ThisKey="CodUsuarioInmetroInspetor", OtherKey="CodUsuarioInmetro", IsForeignKey=true)]
		public UsuarioInmetro UsuarioInmetro
		{
			get
			{
				return this._UsuarioInmetro.Entity;
			}
			set
			{
				UsuarioInmetro previousValue = this._UsuarioInmetro.Entity;
				if (((previousValue != value) 
							|| (this._UsuarioInmetro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UsuarioInmetro.Entity = null;
						previousValue.InspecaoCSVCI.Remove(this);
					}
					this._UsuarioInmetro.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVCI.Add(this);
						this._CodUsuarioInmetroInspetor = value.CodUsuarioInmetro;
					}
					else
					{
						// Clearing the inspector sets the key to null, since that column allows
						// null.
						this._CodUsuarioInmetroInspetor = default(Nullable<int>);
					}
					this.SendPropertyChanged("UsuarioInmetro");
				}
			}
		}
		
		/// <summary>
		/// Responsible-technician link; it uses the user's InspecaoCSVCI1 collection, so mixing it
		/// up with UsuarioInmetro would list the record under the wrong role.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_InspecaoCSVCI1", Storage="_UsuarioInmetro1", ThisKey="CodUsuarioInmetroResponsavelTecnico", OtherKey="CodUsuarioInmetro", IsForeignKey=true)]
		public UsuarioInmetro UsuarioInmetro1
		{
			get
			{
				return this._UsuarioInmetro1.Entity;
			}
			set
			{
				UsuarioInmetro previousValue = this._UsuarioInmetro1.Entity;
				if (((previousValue != value) 
							|| (this._UsuarioInmetro1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UsuarioInmetro1.Entity = null;
						previousValue.InspecaoCSVCI1.Remove(this);
					}
					this._UsuarioInmetro1.Entity = value;
					if ((value != null))
					{
						value.InspecaoCSVCI1.Add(this);
						// The key is copied into the backing field, bypassing the setter that
						// throws once UsuarioInmetro1 is assigned.
						this._CodUsuarioInmetroResponsavelTecnico = value.CodUsuarioInmetro;
					}
					else
					{
						this._CodUsuarioInmetroResponsavelTecnico = default(Nullable<int>);
					}
					this.SendPropertyChanged("UsuarioInmetro1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before each write; without subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after each write with the property's name, building new event args on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// SendPropertyChanging runs first, so attaching a photo counts as a change to this entity
		/// before the photo's back-reference is set.
		/// </summary>
		private void attach_InspecaoFotoCIAdicional(InspecaoFotoCIAdicional entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVCI = this;
		}
		
		/// <summary>
		/// Detaching clears the photo's back-reference after this entity is reported as changing.
		/// </summary>
		private void detach_InspecaoFotoCIAdicional(InspecaoFotoCIAdicional entity)
		{
			this.SendPropertyChanging();
			entity.InspecaoCSVCI = null;
		}
	}
}
