/*
 * Maps a row of the dbo.Movimento table for LINQ to SQL, with one property per column and
 * properties for the rows linked through CodMovimento. Each column setter compares the new value
 * with its backing field and, only on a real change, raises PropertyChanging before storing and
 * PropertyChanged after. A DataContext watching these events can record original values just
 * before the first edit. The three single-entity associations (MovimentoCIDERMG, MovimentoISV,
 * MovimentoLaudo) keep both ends of the link in step by setting the child's Movimento
 * back-reference. The MovimentoImagems collection does the same through attach and detach
 * callbacks that the constructor hands to its EntitySet.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Implementing INotifyPropertyChanging as well as INotifyPropertyChanged lets LINQ to SQL
	/// change tracking learn of an edit when it starts, rather than comparing whole-object
	/// snapshots at submit time.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Movimento")]
	public class Movimento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance is shared by every Movimento and every property, so
		/// PropertyChanging handlers always get an empty property name and cannot tell which member
		/// is about to change; PropertyChanged, by contrast, carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodMovimento;
		
		private int _CodLinhaInspecao;
		
		private System.DateTime _DataHoraAquisicaoLocal;
		
		private System.DateTime _DataHoraAquisicaoServidor;
		
		/// <summary>
		/// The image columns are held as System.Data.Linq.Binary, whose equality operators compare
		/// byte contents, so the setter guard skips assignments of an identical image even when it
		/// is a different Binary object.
		/// </summary>
		private System.Data.Linq.Binary _Traseira;
		
		private System.Data.Linq.Binary _Dianteira;
		
		private System.Data.Linq.Binary _Panoramica;
		
		private string _MD5Traseira;
		
		private string _MD5Dianteira;
		
		private string _MD5Panoramica;
		
		private System.Nullable<int> _xc;
		
		private System.Nullable<int> _yc;
		
		private string _PlacaConfirmada;
		
		private string _PlacaOCR;
		
		private string _PlacaOCREstatistico;
		
		private string _PlacaOCRCalnonex;

		private Nullable<int> _OcorrenciasOCREstatistico;

		private string _BloqueadoPor;
		
		private long _NumeroPassagem;
		
		private int _CodSituacaoMovimento;
		
		private System.Nullable<bool> _Conforme;
		
		private bool _ProcessouOCR;
		
		private string _ArquivoFilmagem;
		
		private string _NumeroChassi;
		
		private bool _Anexado;
		
		private string _Latitude;
		
		private string _Longitude;
		
		private System.Nullable<int> _CodigoMovimentoOriginal;
		
		private System.Nullable<bool> _GravouVideo;
		
		private string _Maquina;

		/// <summary>
		/// EntityRef is a struct, and its default value has no loaded or assigned entity, so
		/// HasLoadedOrAssignedValue starts false for each single-entity association.
		/// </summary>
		private EntityRef<MovimentoCIDERMG> _MovimentoCIDERMG;

		private EntitySet<MovimentoImagem> _MovimentoImagems;
		
		private EntityRef<MovimentoISV> _MovimentoISV;
		
		private EntityRef<MovimentoLaudo> _MovimentoLaudo;
		
		public Movimento()
		{
			this._MovimentoCIDERMG = default(EntityRef<MovimentoCIDERMG>);
			// The collection is created here with both callbacks, so MovimentoImagems is never
			// null and every image added to or removed from it passes through
			// attach_MovimentoImagems or detach_MovimentoImagems.
			this._MovimentoImagems = new EntitySet<MovimentoImagem>(new Action<MovimentoImagem>(this.attach_MovimentoImagems), new Action<MovimentoImagem>(this.detach_MovimentoImagems));
			this._MovimentoISV = default(EntityRef<MovimentoISV>);
			this._MovimentoLaudo = default(EntityRef<MovimentoLaudo>);
		}
		
		/// <summary>
		/// The database generates the identity primary key; AutoSync.OnInsert reads it back into
		/// _CodMovimento after an insert, and each association below joins other tables on this
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMovimento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodMovimento
		{
			get
			{
				return this._CodMovimento;
			}
			set
			{
				// The guard means setting a field to its current value, say 5 over 5, raises no
				// events and so gives change tracking nothing to record; every column setter in
				// this class follows the same compare, notify, store, notify order.
				if ((this._CodMovimento != value))
				{
					this.SendPropertyChanging();
					this._CodMovimento = value;
					this.SendPropertyChanged("CodMovimento");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic concurrency check, so an
		/// update does not fail when another writer has changed it since the row was read. The same
		/// applies to every column except the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodLinhaInspecao", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CodLinhaInspecao
		{
			get
			{
				return this._CodLinhaInspecao;
			}
			set
			{
				if ((this._CodLinhaInspecao != value))
				{
					this.SendPropertyChanging();
					this._CodLinhaInspecao = value;
					this.SendPropertyChanged("CodLinhaInspecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHoraAquisicaoLocal", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DataHoraAquisicaoLocal
		{
			get
			{
				return this._DataHoraAquisicaoLocal;
			}
			set
			{
				if ((this._DataHoraAquisicaoLocal != value))
				{
					this.SendPropertyChanging();
					this._DataHoraAquisicaoLocal = value;
					this.SendPropertyChanged("DataHoraAquisicaoLocal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHoraAquisicaoServidor", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DataHoraAquisicaoServidor
		{
			get
			{
				return this._DataHoraAquisicaoServidor;
			}
			set
			{
				if ((this._DataHoraAquisicaoServidor != value))
				{
					this.SendPropertyChanging();
					this._DataHoraAquisicaoServidor = value;
					this.SendPropertyChanged("DataHoraAquisicaoServidor");
				}
			}
		}
		
		/// <summary>
		/// The column is declared non-nullable in both DbType and CanBeNull, as are the other two
		/// image columns, so all three must hold a value before the row is inserted.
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
				if ((this._Traseira != value))
				{
					this.SendPropertyChanging();
					this._Traseira = value;
					this.SendPropertyChanged("Traseira");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dianteira", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Panoramica", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Panoramica
		{
			get
			{
				return this._Panoramica;
			}
			set
			{
				if ((this._Panoramica != value))
				{
					this.SendPropertyChanging();
					this._Panoramica = value;
					this.SendPropertyChanged("Panoramica");
				}
			}
		}
		
		/// <summary>
		/// The three MD5 text columns are likewise NOT NULL, each limited to 50 characters by the
		/// VarChar(50) mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MD5Traseira", DbType="VarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string MD5Traseira
		{
			get
			{
				return this._MD5Traseira;
			}
			set
			{
				if ((this._MD5Traseira != value))
				{
					this.SendPropertyChanging();
					this._MD5Traseira = value;
					this.SendPropertyChanged("MD5Traseira");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MD5Dianteira", DbType="VarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string MD5Dianteira
		{
			get
			{
				return this._MD5Dianteira;
			}
			set
			{
				if ((this._MD5Dianteira != value))
				{
					this.SendPropertyChanging();
					this._MD5Dianteira = value;
					this.SendPropertyChanged("MD5Dianteira");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MD5Panoramica", DbType="VarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string MD5Panoramica
		{
			get
			{
				return this._MD5Panoramica;
			}
			set
			{
				if ((this._MD5Panoramica != value))
				{
					this.SendPropertyChanging();
					this._MD5Panoramica = value;
					this.SendPropertyChanged("MD5Panoramica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xc", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> xc
		{
			get
			{
				return this._xc;
			}
			set
			{
				if ((this._xc != value))
				{
					this.SendPropertyChanging();
					this._xc = value;
					this.SendPropertyChanged("xc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yc", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> yc
		{
			get
			{
				return this._yc;
			}
			set
			{
				if ((this._yc != value))
				{
					this.SendPropertyChanging();
					this._yc = value;
					this.SendPropertyChanged("yc");
				}
			}
		}
		
		/// <summary>
		/// Char(7) is fixed-length in SQL Server, so a shorter value is stored padded with spaces,
		/// and reading "ABC12" back yields "ABC12" followed by two spaces; the same holds for the
		/// three OCR plate columns below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlacaConfirmada", DbType="Char(7)", UpdateCheck=UpdateCheck.Never)]
		public string PlacaConfirmada
		{
			get
			{
				return this._PlacaConfirmada;
			}
			set
			{
				if ((this._PlacaConfirmada != value))
				{
					this.SendPropertyChanging();
					this._PlacaConfirmada = value;
					this.SendPropertyChanged("PlacaConfirmada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlacaOCR", DbType="Char(7)", UpdateCheck=UpdateCheck.Never)]
		public string PlacaOCR
		{
			get
			{
				return this._PlacaOCR;
			}
			set
			{
				if ((this._PlacaOCR != value))
				{
					this.SendPropertyChanging();
					this._PlacaOCR = value;
					this.SendPropertyChanged("PlacaOCR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlacaOCREstatistico", DbType="Char(7)", UpdateCheck=UpdateCheck.Never)]
		public string PlacaOCREstatistico
		{
			get
			{
				return this._PlacaOCREstatistico;
			}
			set
			{
				if ((this._PlacaOCREstatistico != value))
				{
					this.SendPropertyChanging();
					this._PlacaOCREstatistico = value;
					this.SendPropertyChanged("PlacaOCREstatistico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlacaOCRCalnonex", DbType="Char(7)", UpdateCheck=UpdateCheck.Never)]
		public string PlacaOCRCalnonex
		{
			get
			{
				return this._PlacaOCRCalnonex;
			}
			set
			{
				if ((this._PlacaOCRCalnonex != value))
				{
					this.SendPropertyChanging();
					this._PlacaOCRCalnonex = value;
					this.SendPropertyChanged("PlacaOCRCalnonex");
				}
			}
		}
		
		/// <summary>
		/// A nullable Int column, so null here is distinct from a count of zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OcorrenciasOCREstatistico", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> OcorrenciasOCREstatistico
		{
			get
			{
				return this._OcorrenciasOCREstatistico;
			}
			set
			{
				if ((this._OcorrenciasOCREstatistico != value))
				{
					this.SendPropertyChanging();
					this._OcorrenciasOCREstatistico = value;
					this.SendPropertyChanged("OcorrenciasOCREstatistico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BloqueadoPor", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string BloqueadoPor
		{
			get
			{
				return this._BloqueadoPor;
			}
			set
			{
				if ((this._BloqueadoPor != value))
				{
					this.SendPropertyChanging();
					this._BloqueadoPor = value;
					this.SendPropertyChanged("BloqueadoPor");
				}
			}
		}
		
		/// <summary>
		/// The BigInt column maps to a 64-bit long, giving a wider range than the int key
		/// CodMovimento.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroPassagem", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long NumeroPassagem
		{
			get
			{
				return this._NumeroPassagem;
			}
			set
			{
				if ((this._NumeroPassagem != value))
				{
					this.SendPropertyChanging();
					this._NumeroPassagem = value;
					this.SendPropertyChanged("NumeroPassagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSituacaoMovimento", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CodSituacaoMovimento
		{
			get
			{
				return this._CodSituacaoMovimento;
			}
			set
			{
				if ((this._CodSituacaoMovimento != value))
				{
					this.SendPropertyChanging();
					this._CodSituacaoMovimento = value;
					this.SendPropertyChanged("CodSituacaoMovimento");
				}
			}
		}
		
		/// <summary>
		/// A nullable Bit maps to bool?, giving three states: null, true and false. ProcessouOCR
		/// and Anexado below are NOT NULL and hold only true or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Conforme", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> Conforme
		{
			get
			{
				return this._Conforme;
			}
			set
			{
				if ((this._Conforme != value))
				{
					this.SendPropertyChanging();
					this._Conforme = value;
					this.SendPropertyChanged("Conforme");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessouOCR", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ProcessouOCR
		{
			get
			{
				return this._ProcessouOCR;
			}
			set
			{
				if ((this._ProcessouOCR != value))
				{
					this.SendPropertyChanging();
					this._ProcessouOCR = value;
					this.SendPropertyChanged("ProcessouOCR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArquivoFilmagem", DbType="VarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string ArquivoFilmagem
		{
			get
			{
				return this._ArquivoFilmagem;
			}
			set
			{
				if ((this._ArquivoFilmagem != value))
				{
					this.SendPropertyChanging();
					this._ArquivoFilmagem = value;
					this.SendPropertyChanged("ArquivoFilmagem");
				}
			}
		}
		
		/// <summary>
		/// Values longer than 21 characters do not fit the VarChar(21) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroChassi", DbType="VarChar(21)", UpdateCheck=UpdateCheck.Never)]
		public string NumeroChassi
		{
			get
			{
				return this._NumeroChassi;
			}
			set
			{
				if ((this._NumeroChassi != value))
				{
					this.SendPropertyChanging();
					this._NumeroChassi = value;
					this.SendPropertyChanged("NumeroChassi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Anexado", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Anexado
		{
			get
			{
				return this._Anexado;
			}
			set
			{
				if ((this._Anexado != value))
				{
					this.SendPropertyChanging();
					this._Anexado = value;
					this.SendPropertyChanged("Anexado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Latitude", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string Latitude
		{
			get
			{
				return this._Latitude;
			}
			set
			{
				if ((this._Latitude != value))
				{
					this.SendPropertyChanging();
					this._Latitude = value;
					this.SendPropertyChanged("Latitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Longitude", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string Longitude
		{
			get
			{
				return this._Longitude;
			}
			set
			{
				if ((this._Longitude != value))
				{
					this.SendPropertyChanging();
					this._Longitude = value;
					this.SendPropertyChanged("Longitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodigoMovimentoOriginal", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CodigoMovimentoOriginal
		{
			get
			{
				return this._CodigoMovimentoOriginal;
			}
			set
			{
				if ((this._CodigoMovimentoOriginal != value))
				{
					this.SendPropertyChanging();
					this._CodigoMovimentoOriginal = value;
					this.SendPropertyChanged("CodigoMovimentoOriginal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GravouVideo", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> GravouVideo
		{
			get
			{
				return this._GravouVideo;
			}
			set
			{
				if ((this._GravouVideo != value))
				{
					this.SendPropertyChanging();
					this._GravouVideo = value;
					this.SendPropertyChanged("GravouVideo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Maquina", DbType="VarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string Maquina
		{
			get
			{
				return this._Maquina;
			}
			set
			{
				if ((this._Maquina != value))
				{
					this.SendPropertyChanging();
					this._Maquina = value;
					this.SendPropertyChanged("Maquina");
				}
			}
		}
		
		/// <summary>
		/// A one-to-one link in which this entity is the parent side, since IsForeignKey is false
		/// and the child row carries the matching CodMovimento.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_MovimentoCIDERMG", Storage="_MovimentoCIDERMG", ThisKey="CodMovimento", OtherKey="CodMovimento", IsUnique=true, IsForeignKey=false)]
		public MovimentoCIDERMG MovimentoCIDERMG
		{
			get
			{
				return this._MovimentoCIDERMG.Entity;
			}
			set
			{
				MovimentoCIDERMG previousValue = this._MovimentoCIDERMG.Entity;
				// The HasLoadedOrAssignedValue check lets the first assignment go through even
				// when it equals the current value. For example, setting null on a new Movimento,
				// where the previous value is also null, still stores null as an assigned value
				// instead of leaving the reference unset.
				if (((previousValue != value) 
							|| (this._MovimentoCIDERMG.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference on this side is cleared before the old child's Movimento
						// is set to null, so this object no longer points to that child while that
						// assignment runs.
						this._MovimentoCIDERMG.Entity = null;
						previousValue.Movimento = null;
					}
					// The new child is stored first and only then given this object as its
					// Movimento, so both ends name each other once the setter returns; passing
					// null just detaches the old child.
					this._MovimentoCIDERMG.Entity = value;
					if ((value != null))
					{
						value.Movimento = this;
					}
					this.SendPropertyChanged("MovimentoCIDERMG");
				}
			}
		}
		
		/// <summary>
		/// A one-to-many link with no IsUnique flag, joining any number of MovimentoImagem rows on
		/// CodMovimento.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_MovimentoImagem", Storage="_MovimentoImagems", ThisKey="CodMovimento", OtherKey="CodMovimento")]
		public EntitySet<MovimentoImagem> MovimentoImagems
		{
			get
			{
				return this._MovimentoImagems;
			}
			set
			{
				// Assign replaces the current contents of the existing EntitySet rather than
				// swapping the instance, so removals and additions still run through the detach
				// and attach callbacks, and references to the old collection see the new items.
				this._MovimentoImagems.Assign(value);
			}
		}
		
		/// <summary>
		/// It follows the same one-to-one pattern and both-end bookkeeping as MovimentoCIDERMG
		/// above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_MovimentoISV", Storage="_MovimentoISV", ThisKey="CodMovimento", OtherKey="CodMovimento", IsUnique=true, IsForeignKey=false)]
		public MovimentoISV MovimentoISV
		{
			get
			{
				return this._MovimentoISV.Entity;
			}
			set
			{
				MovimentoISV previousValue = this._MovimentoISV.Entity;
				if (((previousValue != value) 
							|| (this._MovimentoISV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MovimentoISV.Entity = null;
						previousValue.Movimento = null;
					}
					this._MovimentoISV.Entity = value;
					if ((value != null))
					{
						value.Movimento = this;
					}
					this.SendPropertyChanged("MovimentoISV");
				}
			}
		}
		
		/// <summary>
		/// It also follows that one-to-one pattern, with the child's CodMovimento keyed back to
		/// this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_MovimentoLaudo", Storage="_MovimentoLaudo", ThisKey="CodMovimento", OtherKey="CodMovimento", IsUnique=true, IsForeignKey=false)]
		public MovimentoLaudo MovimentoLaudo
		{
			get
			{
				return this._MovimentoLaudo.Entity;
			}
			set
			{
				MovimentoLaudo previousValue = this._MovimentoLaudo.Entity;
				if (((previousValue != value) 
							|| (this._MovimentoLaudo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MovimentoLaudo.Entity = null;
						previousValue.Movimento = null;
					}
					this._MovimentoLaudo.Entity = value;
					if ((value != null))
					{
						value.Movimento = this;
					}
					this.SendPropertyChanged("MovimentoLaudo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before any backing field changes, so a listener sees the old values at the moment
		/// the event fires. It is protected and virtual so derived classes can override the
		/// notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is built per call, carrying the name of the property that has just
		/// been stored.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The EntitySet calls this when an image is added. It first raises PropertyChanging on
		/// this parent, then points the image's Movimento at this object so both ends agree.
		/// </summary>
		private void attach_MovimentoImagems(MovimentoImagem entity)
		{
			this.SendPropertyChanging();
			entity.Movimento = this;
		}
		
		/// <summary>
		/// The EntitySet calls this when an image is removed. It clears the image's back-reference,
		/// so the image no longer names this Movimento as its parent.
		/// </summary>
		private void detach_MovimentoImagems(MovimentoImagem entity)
		{
			this.SendPropertyChanging();
			entity.Movimento = null;
		}
	}

}
#pragma warning restore 1591
