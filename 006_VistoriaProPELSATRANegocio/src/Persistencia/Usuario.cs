/*
 * Maps each row of the dbo.Usuario table to an object for LINQ to SQL, and reports every property
 * change through INotifyPropertyChanging and INotifyPropertyChanged. Every scalar setter follows
 * the same steps when the value really differs: the partial Changing hook, the PropertyChanging
 * event, the store, the PropertyChanged event, then the partial Changed hook. Eight EntitySet
 * collections hold inspection rows whose foreign key columns point at CodUsuario, two collections
 * per inspection type. Their attach and detach callbacks keep each child's back-reference (Usuario
 * or Usuario1) in step with the collection it was added to or removed from.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Usuario")]
	public partial class Usuario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is reused for every PropertyChanging notification this class raises,
		/// so raising that event allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodUsuario;
		
		private string _Nome;
		
		private string _CREA;
		
		private string _CPF;
		
		private System.Nullable<int> _NumeroUsuarioDENATRAN;

        private System.Nullable<int> _CodUGC;

        private bool _Inspetor;
		
		private bool _ResponsavelTecnico;
		
		/// <summary>
		/// Each inspection type has two collections because it references a user through two
		/// different foreign key columns. The suffix "1" tells the two apart, and the matching
		/// association attribute below names the column each one uses.
		/// </summary>
		private EntitySet<InspecaoCIDERMG> _InspecaoCIDERMGs;
		
		private EntitySet<InspecaoCIDERMG> _InspecaoCIDERMGs1;
		
		private EntitySet<InspecaoCPSV> _InspecaoCPSVs;
		
		private EntitySet<InspecaoCPSV> _InspecaoCPSVs1;
		
		private EntitySet<InspecaoCSV> _InspecaoCSVs;
		
		private EntitySet<InspecaoCSV> _InspecaoCSVs1;
		
		private EntitySet<InspecaoCVC> _InspecaoCVCs;
		
		private EntitySet<InspecaoCVC> _InspecaoCVCs1;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are partial methods. Any that has no implementing declaration does nothing when
    /// called, so hooks such as OnValidate or OnCodUsuarioChanging only take effect where another
    /// part of this partial class supplies a body.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCodUsuarioChanging(int value);
    partial void OnCodUsuarioChanged();
    partial void OnNomeChanging(string value);
    partial void OnNomeChanged();
    partial void OnCREAChanging(string value);
    partial void OnCREAChanged();
    partial void OnCPFChanging(string value);
    partial void OnCPFChanged();
    partial void OnNumeroUsuarioDENATRANChanging(int? value);
    partial void OnNumeroUsuarioDENATRANChanged();
    partial void OnCodUGCChanging(int? value);
    partial void OnCodUGCChanged();
    partial void OnInspetorChanging(bool value);
    partial void OnInspetorChanged();
    partial void OnResponsavelTecnicoChanging(bool value);
    partial void OnResponsavelTecnicoChanged();
    #endregion
		
		/// <summary>
		/// Every collection is built with its own attach and detach callbacks before OnCreated
		/// runs, so a hook implementation can already use all eight collections.
		/// </summary>
		public Usuario()
		{
			this._InspecaoCIDERMGs = new EntitySet<InspecaoCIDERMG>(new Action<InspecaoCIDERMG>(this.attach_InspecaoCIDERMGs), new Action<InspecaoCIDERMG>(this.detach_InspecaoCIDERMGs));
			this._InspecaoCIDERMGs1 = new EntitySet<InspecaoCIDERMG>(new Action<InspecaoCIDERMG>(this.attach_InspecaoCIDERMGs1), new Action<InspecaoCIDERMG>(this.detach_InspecaoCIDERMGs1));
			this._InspecaoCPSVs = new EntitySet<InspecaoCPSV>(new Action<InspecaoCPSV>(this.attach_InspecaoCPSVs), new Action<InspecaoCPSV>(this.detach_InspecaoCPSVs));
			this._InspecaoCPSVs1 = new EntitySet<InspecaoCPSV>(new Action<InspecaoCPSV>(this.attach_InspecaoCPSVs1), new Action<InspecaoCPSV>(this.detach_InspecaoCPSVs1));
			this._InspecaoCSVs = new EntitySet<InspecaoCSV>(new Action<InspecaoCSV>(this.attach_InspecaoCSVs), new Action<InspecaoCSV>(this.detach_InspecaoCSVs));
			this._InspecaoCSVs1 = new EntitySet<InspecaoCSV>(new Action<InspecaoCSV>(this.attach_InspecaoCSVs1), new Action<InspecaoCSV>(this.detach_InspecaoCSVs1));
			this._InspecaoCVCs = new EntitySet<InspecaoCVC>(new Action<InspecaoCVC>(this.attach_InspecaoCVCs), new Action<InspecaoCVC>(this.detach_InspecaoCVCs));
			this._InspecaoCVCs1 = new EntitySet<InspecaoCVC>(new Action<InspecaoCVC>(this.attach_InspecaoCVCs1), new Action<InspecaoCVC>(this.detach_InspecaoCVCs1));
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key. AutoSync.OnInsert reads it back after an
		/// insert, so an entity that has not been inserted yet still holds the int default of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodUsuario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodUsuario
		{
			get
			{
				return this._CodUsuario;
			}
			set
			{
				// This guard means that assigning the current value raises no events and calls no
				// hooks. PropertyChanging is raised before the field is written, so a listener
				// still sees the old value at that moment.
				if ((this._CodUsuario != value))
				{
					this.OnCodUsuarioChanging(value);
					this.SendPropertyChanging();
					this._CodUsuario = value;
					this.SendPropertyChanged("CodUsuario");
					this.OnCodUsuarioChanged();
				}
			}
		}
		
		/// <summary>
		/// Strings are compared with the string != operator, which compares content. Assigning a
		/// different string instance with the same text does not count as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(254) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CREA", DbType="VarChar(250)")]
		public string CREA
		{
			get
			{
				return this._CREA;
			}
			set
			{
				if ((this._CREA != value))
				{
					this.OnCREAChanging(value);
					this.SendPropertyChanging();
					this._CREA = value;
					this.SendPropertyChanged("CREA");
					this.OnCREAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPF", DbType="Char(11)")]
		public string CPF
		{
			get
			{
				return this._CPF;
			}
			set
			{
				if ((this._CPF != value))
				{
					this.OnCPFChanging(value);
					this.SendPropertyChanging();
					this._CPF = value;
					this.SendPropertyChanged("CPF");
					this.OnCPFChanged();
				}
			}
		}
		
		/// <summary>
		/// The != operator here is lifted over Nullable&lt;int&gt;. Two nulls count as equal, so
		/// null to null is skipped, while 5 to null (or null to 5) counts as a change and runs the
		/// full notification sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroUsuarioDENATRAN", DbType="Int")]
		public System.Nullable<int> NumeroUsuarioDENATRAN
		{
			get
			{
				return this._NumeroUsuarioDENATRAN;
			}
			set
			{
				if ((this._NumeroUsuarioDENATRAN != value))
				{
					this.OnNumeroUsuarioDENATRANChanging(value);
					this.SendPropertyChanging();
					this._NumeroUsuarioDENATRAN = value;
					this.SendPropertyChanged("NumeroUsuarioDENATRAN");
					this.OnNumeroUsuarioDENATRANChanged();
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodUGC", DbType = "Int")]
        public System.Nullable<int> CodUGC
        {
            get
            {
                return this._CodUGC;
            }
            set
            {
                if ((this._CodUGC != value))
                {
                    this.OnCodUGCChanging(value);
                    this.SendPropertyChanging();
                    this._CodUGC = value;
                    this.SendPropertyChanged("CodUGC");
                    this.OnCodUGCChanged();
                }
            }
        }

        /// <summary>
        /// This column is mapped as Bit NOT NULL, and the setter follows the same guarded sequence
        /// as the properties above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inspetor", DbType="Bit NOT NULL")]
		public bool Inspetor
		{
			get
			{
				return this._Inspetor;
			}
			set
			{
				if ((this._Inspetor != value))
				{
					this.OnInspetorChanging(value);
					this.SendPropertyChanging();
					this._Inspetor = value;
					this.SendPropertyChanged("Inspetor");
					this.OnInspetorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsavelTecnico", DbType="Bit NOT NULL")]
		public bool ResponsavelTecnico
		{
			get
			{
				return this._ResponsavelTecnico;
			}
			set
			{
				if ((this._ResponsavelTecnico != value))
				{
					this.OnResponsavelTecnicoChanging(value);
					this.SendPropertyChanging();
					this._ResponsavelTecnico = value;
					this.SendPropertyChanged("ResponsavelTecnico");
					this.OnResponsavelTecnicoChanged();
				}
			}
		}
		
		/// <summary>
		/// This collection holds the InspecaoCIDERMG rows whose CodResponsavelTecnico equals this
		/// user's CodUsuario. The setter calls Assign, which replaces the contents rather than the
		/// EntitySet itself, so the attach and detach callbacks wired in the constructor stay in
		/// place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCIDERMG", Storage="_InspecaoCIDERMGs", ThisKey="CodUsuario", OtherKey="CodResponsavelTecnico")]
		public EntitySet<InspecaoCIDERMG> InspecaoCIDERMGs
		{
			get
			{
				return this._InspecaoCIDERMGs;
			}
			set
			{
				this._InspecaoCIDERMGs.Assign(value);
			}
		}
		
		/// <summary>
		/// For InspecaoCIDERMG the "1" collection is matched on CodInspetor. The other three
		/// inspection types use the reverse pairing, where the unsuffixed collection is the
		/// inspector link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCIDERMG1", Storage="_InspecaoCIDERMGs1", ThisKey="CodUsuario", OtherKey="CodInspetor")]
		public EntitySet<InspecaoCIDERMG> InspecaoCIDERMGs1
		{
			get
			{
				return this._InspecaoCIDERMGs1;
			}
			set
			{
				this._InspecaoCIDERMGs1.Assign(value);
			}
		}
		
		/// <summary>
		/// This collection is matched on CodUsuarioInspetor. Its "1" counterpart below uses
		/// CodUsuarioResposavelTecnico, and InspecaoCSV and InspecaoCVC follow this same layout.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCPSV", Storage="_InspecaoCPSVs", ThisKey="CodUsuario", OtherKey="CodUsuarioInspetor")]
		public EntitySet<InspecaoCPSV> InspecaoCPSVs
		{
			get
			{
				return this._InspecaoCPSVs;
			}
			set
			{
				this._InspecaoCPSVs.Assign(value);
			}
		}
		
		/// <summary>
		/// Through Assign, items that leave this set go through detach_InspecaoCPSVs1 and items
		/// that enter it go through attach_InspecaoCPSVs1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCPSV1", Storage="_InspecaoCPSVs1", ThisKey="CodUsuario", OtherKey="CodUsuarioResposavelTecnico")]
		public EntitySet<InspecaoCPSV> InspecaoCPSVs1
		{
			get
			{
				return this._InspecaoCPSVs1;
			}
			set
			{
				this._InspecaoCPSVs1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCSV", Storage="_InspecaoCSVs", ThisKey="CodUsuario", OtherKey="CodUsuarioInspetor")]
		public EntitySet<InspecaoCSV> InspecaoCSVs
		{
			get
			{
				return this._InspecaoCSVs;
			}
			set
			{
				this._InspecaoCSVs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCSV1", Storage="_InspecaoCSVs1", ThisKey="CodUsuario", OtherKey="CodUsuarioResposavelTecnico")]
		public EntitySet<InspecaoCSV> InspecaoCSVs1
		{
			get
			{
				return this._InspecaoCSVs1;
			}
			set
			{
				this._InspecaoCSVs1.Assign(value);
			}
		}
		
		/// <summary>
		/// This collection is linked through CodUsuarioInspetor, and InspecaoCVCs1 below is linked
		/// through CodUsuarioResposavelTecnico.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCVC", Storage="_InspecaoCVCs", ThisKey="CodUsuario", OtherKey="CodUsuarioInspetor")]
		public EntitySet<InspecaoCVC> InspecaoCVCs
		{
			get
			{
				return this._InspecaoCVCs;
			}
			set
			{
				this._InspecaoCVCs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_InspecaoCVC1", Storage="_InspecaoCVCs1", ThisKey="CodUsuario", OtherKey="CodUsuarioResposavelTecnico")]
		public EntitySet<InspecaoCVC> InspecaoCVCs1
		{
			get
			{
				return this._InspecaoCVCs1;
			}
			set
			{
				this._InspecaoCVCs1.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The event is only raised when it has subscribers. The method is virtual, so a derived
		/// class can change how the notification is sent, and every setter and every attach or
		/// detach callback will use that version.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this builds new event arguments on every call so that
		/// each one carries the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// When an item is added to InspecaoCIDERMGs, this user first raises its own
		/// PropertyChanging, then becomes the item's Usuario. A child added to the collection
		/// therefore also points back to this user.
		/// </summary>
		private void attach_InspecaoCIDERMGs(InspecaoCIDERMG entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		/// <summary>
		/// When an item is removed from the collection, its Usuario reference is cleared, after the
		/// same PropertyChanging notice on this user.
		/// </summary>
		private void detach_InspecaoCIDERMGs(InspecaoCIDERMG entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// The "1" collection sets Usuario1 instead of Usuario, so adding the same record to both
		/// collections fills both of its user references.
		/// </summary>
		private void attach_InspecaoCIDERMGs1(InspecaoCIDERMG entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = this;
		}
		
		private void detach_InspecaoCIDERMGs1(InspecaoCIDERMG entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = null;
		}
		
		/// <summary>
		/// Follows the same pattern for InspecaoCPSV: the unsuffixed collection sets the child's
		/// Usuario.
		/// </summary>
		private void attach_InspecaoCPSVs(InspecaoCPSV entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_InspecaoCPSVs(InspecaoCPSV entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// This callback sets Usuario1 on the InspecaoCPSV item added to InspecaoCPSVs1.
		/// </summary>
		private void attach_InspecaoCPSVs1(InspecaoCPSV entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = this;
		}
		
		private void detach_InspecaoCPSVs1(InspecaoCPSV entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = null;
		}
		
		/// <summary>
		/// InspecaoCSV items added to InspecaoCSVs get this user as their Usuario.
		/// </summary>
		private void attach_InspecaoCSVs(InspecaoCSV entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_InspecaoCSVs(InspecaoCSV entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// InspecaoCSV items added to InspecaoCSVs1 get this user as their Usuario1.
		/// </summary>
		private void attach_InspecaoCSVs1(InspecaoCSV entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = this;
		}
		
		private void detach_InspecaoCSVs1(InspecaoCSV entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = null;
		}
		
		/// <summary>
		/// InspecaoCVC items added to InspecaoCVCs get this user as their Usuario.
		/// </summary>
		private void attach_InspecaoCVCs(InspecaoCVC entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_InspecaoCVCs(InspecaoCVC entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// InspecaoCVC items added to InspecaoCVCs1 get this user as their Usuario1.
		/// </summary>
		private void attach_InspecaoCVCs1(InspecaoCVC entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = this;
		}
		
		/// <summary>
		/// Removing an item from InspecaoCVCs1 clears its Usuario1 but leaves its Usuario reference
		/// as it was.
		/// </summary>
		private void detach_InspecaoCVCs1(InspecaoCVC entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = null;
		}
	}
}
#pragma warning restore 1591
