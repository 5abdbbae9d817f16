/*
 * Maps one row of the dbo.InspecaoCIV table to an object through LINQ to SQL attributes, with each
 * mapped property reading and writing the backing field named in its Storage setting. Every setter
 * compares the new value with the stored one and, only when they differ, raises PropertyChanging
 * before the write and PropertyChanged after it, so a change tracker sees the old value first.
 * CodInspecao is both the primary key and the foreign key to the related InspecaoInmetro. The
 * InspecaoInmetro property keeps that key and the two-way link in step.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InspecaoCIV")]
	public class InspecaoCIV : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every setter, so PropertyChanging handlers never learn
		/// which property is about to change, only that one is.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key and foreign key at once; the InspecaoInmetro setter writes this field
		/// directly, bypassing the CodInspecao setter and its events.
		/// </summary>
		private int _CodInspecao;
		
		private int _NumeroCIV;
		
		private System.Nullable<int> _NumeroCIVImpresso;
		
		private System.Nullable<int> _NumeroCIVAnterior;
		
		private System.Nullable<int> _NumeroOIAIVAnterior;
		
		private System.Nullable<int> _NumeroCIPP;
		
		private string _Equipamento;
		
		private string _CertificadoDescontaminacao;
		
		private string _DescontaminadorRegistrado;
		
		private string _CertificadoCronotacografo;
		
		private string _PostoCronotacografo;
		
		private int _CodTipoCIV;
		
		private int _CodSituacaoCIV;
		
		private System.Nullable<int> _NumeroCIVNaoConforme;
		
		private string _ObservacaoRNC;
		
		private bool _MostrarAssinaturaInspetorRNC;
		
		private bool _MostrarAssinaturaRTRNC;
		
		private System.Nullable<int> _NumeroCIV2Via;
		
		private bool _CertificadoEmitido;
		
		private string _Placa;
		
		private string _Chassi;
		
		/// <summary>
		/// Holds the related InspecaoInmetro; HasLoadedOrAssignedValue on it decides whether
		/// CodInspecao may still be changed and whether the association setter must run even for an
		/// equal value.
		/// </summary>
		private EntityRef<InspecaoInmetro> _InspecaoInmetro;
		
		public InspecaoCIV()
		{
			// A default EntityRef has no loaded or assigned value, so on a new object CodInspecao
			// is freely settable and the first InspecaoInmetro assignment always runs, even with
			// null.
			this._InspecaoInmetro = default(EntityRef<InspecaoInmetro>);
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
				// Equal values return early, so assigning the current key never throws and raises
				// no events.
				if ((this._CodInspecao != value))
				{
					// Once the related entity is loaded or assigned, changing the key directly
					// throws ForeignKeyReferenceAlreadyHasValueException because the key would no
					// longer match that entity; assigning InspecaoInmetro updates the key instead.
					if (this._InspecaoInmetro.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised before the field is written so listeners can still read the original
					// value.
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCIV", DbType="Int NOT NULL")]
		public int NumeroCIV
		{
			get
			{
				return this._NumeroCIV;
			}
			set
			{
				if ((this._NumeroCIV != value))
				{
					this.SendPropertyChanging();
					this._NumeroCIV = value;
					this.SendPropertyChanged("NumeroCIV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCIVImpresso", DbType="Int")]
		public System.Nullable<int> NumeroCIVImpresso
		{
			get
			{
				return this._NumeroCIVImpresso;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null versus any number as
				// different, so setting null over null raises nothing, while null over 5 raises
				// both events.
				if ((this._NumeroCIVImpresso != value))
				{
					this.SendPropertyChanging();
					this._NumeroCIVImpresso = value;
					this.SendPropertyChanged("NumeroCIVImpresso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCIVAnterior", DbType="Int")]
		public System.Nullable<int> NumeroCIVAnterior
		{
			get
			{
				return this._NumeroCIVAnterior;
			}
			set
			{
				if ((this._NumeroCIVAnterior != value))
				{
					this.SendPropertyChanging();
					this._NumeroCIVAnterior = value;
					this.SendPropertyChanged("NumeroCIVAnterior");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroOIAIVAnterior", DbType="Int")]
		public System.Nullable<int> NumeroOIAIVAnterior
		{
			get
			{
				return this._NumeroOIAIVAnterior;
			}
			set
			{
				if ((this._NumeroOIAIVAnterior != value))
				{
					this.SendPropertyChanging();
					this._NumeroOIAIVAnterior = value;
					this.SendPropertyChanged("NumeroOIAIVAnterior");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCIPP", DbType="Int")]
		public System.Nullable<int> NumeroCIPP
		{
			get
			{
				return this._NumeroCIPP;
			}
			set
			{
				if ((this._NumeroCIPP != value))
				{
					this.SendPropertyChanging();
					this._NumeroCIPP = value;
					this.SendPropertyChanged("NumeroCIPP");
				}
			}
		}
		
		/// <summary>
		/// String inequality compares contents, not references; the setter does not check the
		/// length against VarChar(20), nor do the other string setters check theirs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Equipamento", DbType="VarChar(20)")]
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
					this.SendPropertyChanging();
					this._Equipamento = value;
					this.SendPropertyChanged("Equipamento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CertificadoDescontaminacao", DbType="VarChar(50)")]
		public string CertificadoDescontaminacao
		{
			get
			{
				return this._CertificadoDescontaminacao;
			}
			set
			{
				if ((this._CertificadoDescontaminacao != value))
				{
					this.SendPropertyChanging();
					this._CertificadoDescontaminacao = value;
					this.SendPropertyChanged("CertificadoDescontaminacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescontaminadorRegistrado", DbType="VarChar(150)")]
		public string DescontaminadorRegistrado
		{
			get
			{
				return this._DescontaminadorRegistrado;
			}
			set
			{
				if ((this._DescontaminadorRegistrado != value))
				{
					this.SendPropertyChanging();
					this._DescontaminadorRegistrado = value;
					this.SendPropertyChanged("DescontaminadorRegistrado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CertificadoCronotacografo", DbType="VarChar(50)")]
		public string CertificadoCronotacografo
		{
			get
			{
				return this._CertificadoCronotacografo;
			}
			set
			{
				if ((this._CertificadoCronotacografo != value))
				{
					this.SendPropertyChanging();
					this._CertificadoCronotacografo = value;
					this.SendPropertyChanged("CertificadoCronotacografo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostoCronotacografo", DbType="VarChar(150)")]
		public string PostoCronotacografo
		{
			get
			{
				return this._PostoCronotacografo;
			}
			set
			{
				if ((this._PostoCronotacografo != value))
				{
					this.SendPropertyChanging();
					this._PostoCronotacografo = value;
					this.SendPropertyChanged("PostoCronotacografo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoCIV", DbType="Int NOT NULL")]
		public int CodTipoCIV
		{
			get
			{
				return this._CodTipoCIV;
			}
			set
			{
				if ((this._CodTipoCIV != value))
				{
					this.SendPropertyChanging();
					this._CodTipoCIV = value;
					this.SendPropertyChanged("CodTipoCIV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoCIV", DbType="Int NOT NULL")]
		public int CodSituacaoCIV
		{
			get
			{
				return this._CodSituacaoCIV;
			}
			set
			{
				if ((this._CodSituacaoCIV != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoCIV = value;
					this.SendPropertyChanged("CodSituacaoCIV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCIVNaoConforme", DbType="Int")]
		public System.Nullable<int> NumeroCIVNaoConforme
		{
			get
			{
				return this._NumeroCIVNaoConforme;
			}
			set
			{
				if ((this._NumeroCIVNaoConforme != value))
				{
					this.SendPropertyChanging();
					this._NumeroCIVNaoConforme = value;
					this.SendPropertyChanged("NumeroCIVNaoConforme");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObservacaoRNC", DbType="VarChar(2000)")]
		public string ObservacaoRNC
		{
			get
			{
				return this._ObservacaoRNC;
			}
			set
			{
				if ((this._ObservacaoRNC != value))
				{
					this.SendPropertyChanging();
					this._ObservacaoRNC = value;
					this.SendPropertyChanged("ObservacaoRNC");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable bool for a Bit NOT NULL column, so a new object starts with false here
		/// until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MostrarAssinaturaInspetorRNC", DbType="Bit NOT NULL")]
		public bool MostrarAssinaturaInspetorRNC
		{
			get
			{
				return this._MostrarAssinaturaInspetorRNC;
			}
			set
			{
				if ((this._MostrarAssinaturaInspetorRNC != value))
				{
					this.SendPropertyChanging();
					this._MostrarAssinaturaInspetorRNC = value;
					this.SendPropertyChanged("MostrarAssinaturaInspetorRNC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MostrarAssinaturaRTRNC", DbType="Bit NOT NULL")]
		public bool MostrarAssinaturaRTRNC
		{
			get
			{
				return this._MostrarAssinaturaRTRNC;
			}
			set
			{
				if ((this._MostrarAssinaturaRTRNC != value))
				{
					this.SendPropertyChanging();
					this._MostrarAssinaturaRTRNC = value;
					this.SendPropertyChanged("MostrarAssinaturaRTRNC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroCIV2Via", DbType="Int")]
		public System.Nullable<int> NumeroCIV2Via
		{
			get
			{
				return this._NumeroCIV2Via;
			}
			set
			{
				if ((this._NumeroCIV2Via != value))
				{
					this.SendPropertyChanging();
					this._NumeroCIV2Via = value;
					this.SendPropertyChanged("NumeroCIV2Via");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CertificadoEmitido", DbType="Bit NOT NULL")]
		public bool CertificadoEmitido
		{
			get
			{
				return this._CertificadoEmitido;
			}
			set
			{
				if ((this._CertificadoEmitido != value))
				{
					this.SendPropertyChanging();
					this._CertificadoEmitido = value;
					this.SendPropertyChanged("CertificadoEmitido");
				}
			}
		}
		
		/// <summary>
		/// VarChar(7) is only declared for the mapping; nothing in this setter trims or validates
		/// the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Placa", DbType="VarChar(7)")]
		public string Placa
		{
			get
			{
				return this._Placa;
			}
			set
			{
				if ((this._Placa != value))
				{
					this.SendPropertyChanging();
					this._Placa = value;
					this.SendPropertyChanged("Placa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Chassi", DbType="VarChar(21)")]
		public string Chassi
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
		
		/// <summary>
		/// DeleteOnNull is set, so in LINQ to SQL setting this property to null marks this row for
		/// deletion on submit rather than leaving an orphan with no parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InspecaoInmetro_InspecaoCIV", Storage="_InspecaoInmetro", ThisKey="CodInspecao", OtherKey="CodInspecao", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public InspecaoInmetro InspecaoInmetro
		{
			get
			{
				return this._InspecaoInmetro.Entity;
			}
			set
			{
				InspecaoInmetro previousValue = this._InspecaoInmetro.Entity;
				// The second clause forces the body to run on the first assignment even when the
				// value equals the current Entity, which on a fresh object is null.
				if (((previousValue != value) 
							|| (this._InspecaoInmetro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old partner is detached first, and this side's own reference is cleared
					// before its InspecaoCIV property is reset, so this object no longer points to
					// it at that moment.
					if ((previousValue != null))
					{
						this._InspecaoInmetro.Entity = null;
						previousValue.InspecaoCIV = null;
					}
					this._InspecaoInmetro.Entity = value;
					if ((value != null))
					{
						// Sets the reverse link and then copies the key; for example, a value with
						// CodInspecao 42 leaves _CodInspecao at 42, with no CodInspecao change
						// events, only InspecaoInmetro ones.
						value.InspecaoCIV = this;
						this._CodInspecao = value.CodInspecao;
					}
					else
					{
						// Without a partner the key falls back to 0, the int default.
						this._CodInspecao = default(int);
					}
					this.SendPropertyChanged("InspecaoInmetro");
				}
			}
		}
		
		/// <summary>
		/// Raised with emptyChangingEventArgs by every setter before a real change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each real change with the property name, including "InspecaoInmetro" from
		/// the association setter.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can add work before changes; the null check skips raising when
		/// nobody has subscribed.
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
				// A new args object is built per call to carry the specific property name, unlike
				// the shared one used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
