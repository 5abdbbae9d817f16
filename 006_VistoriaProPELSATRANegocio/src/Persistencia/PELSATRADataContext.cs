/*
 * Maps three tables, dbo.FrameVideoMonitoramento, dbo.VideoMovimento and dbo.VideoMonitoramento,
 * to change-tracked LINQ to SQL entities. VideoMonitoramento and VideoMovimento each own a set of
 * link rows whose attach and detach callbacks set each row's back-reference to the owner or clear
 * it. FrameVideoMonitoramento is such a link row: its key is the pair CodFrame and
 * CodVideoMonitoramento, each also a foreign key, and its reference setters keep those key fields
 * and the other side's collection in step. The key setters refuse a change once the matching
 * reference has been loaded or assigned, and the two video entities take their keys from identity
 * columns read back after insert.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Both key columns are marked IsPrimaryKey, so a row's identity is the pair; frame 3 in
	/// monitoring 10 is the key (3, 10), and the same frame may appear once in each monitoring.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FrameVideoMonitoramento")]
	public class FrameVideoMonitoramento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared arguments with an empty property name, reused by every PropertyChanging raise of
		/// this type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodFrame;
		
		private int _CodVideoMonitoramento;
		
		/// <summary>
		/// Neither reference is loaded or assigned on a new instance, so the key setters accept
		/// values until one of these is set.
		/// </summary>
		private EntityRef<VideoMonitoramento> _VideoMonitoramento;
		
		private EntityRef<Frame> _Frame;
		
		public FrameVideoMonitoramento()
		{
			this._VideoMonitoramento = default(EntityRef<VideoMonitoramento>);
			this._Frame = default(EntityRef<Frame>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodFrame", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodFrame
		{
			get
			{
				return this._CodFrame;
			}
			set
			{
				if ((this._CodFrame != value))
				{
					// With the Frame reference already present, changing CodFrame alone would
					// break agreement between key and reference, so it throws; reassign Frame
					// instead.
					if (this._Frame.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodFrame = value;
					this.SendPropertyChanged("CodFrame");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodVideoMonitoramento", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodVideoMonitoramento
		{
			get
			{
				return this._CodVideoMonitoramento;
			}
			set
			{
				if ((this._CodVideoMonitoramento != value))
				{
					// Same rule as CodFrame, tied to the VideoMonitoramento reference.
					if (this._VideoMonitoramento.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodVideoMonitoramento = value;
					this.SendPropertyChanged("CodVideoMonitoramento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VideoMonitoramento_FrameVideoMonitoramento", Storage="_VideoMonitoramento", ThisKey="CodVideoMonitoramento", OtherKey="CodVideoMonitoramento", IsForeignKey=true)]
		public VideoMonitoramento VideoMonitoramento
		{
			get
			{
				return this._VideoMonitoramento.Entity;
			}
			set
			{
				VideoMonitoramento previousValue = this._VideoMonitoramento.Entity;
				// Proceeds when the value differs, or when the reference has never been loaded or
				// assigned, so even an initial null assignment marks it as set.
				if (((previousValue != value) 
							|| (this._VideoMonitoramento.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing Entity before Remove means a removal that calls back into this
						// setter with null finds previousValue already null and stops.
						this._VideoMonitoramento.Entity = null;
						previousValue.FrameVideoMonitoramentos.Remove(this);
					}
					this._VideoMonitoramento.Entity = value;
					if ((value != null))
					{
						value.FrameVideoMonitoramentos.Add(this);
						// Copies whatever key the parent holds now; a parent not yet inserted
						// still has the default 0, since its key comes from an identity column.
						this._CodVideoMonitoramento = value.CodVideoMonitoramento;
					}
					else
					{
						// Clearing the reference zeroes this half of the composite key.
						this._CodVideoMonitoramento = default(int);
					}
					this.SendPropertyChanged("VideoMonitoramento");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes setting Frame to null mark this link row for deletion on
		/// SubmitChanges, instead of leaving a row with CodFrame 0; the CASCADE rule is declared on
		/// the mapping for the database's delete behaviour.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Frame_FrameVideoMonitoramento", Storage="_Frame", ThisKey="CodFrame", OtherKey="CodFrame", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Frame Frame
		{
			get
			{
				return this._Frame.Entity;
			}
			set
			{
				Frame previousValue = this._Frame.Entity;
				if (((previousValue != value) 
							|| (this._Frame.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Frame.Entity = null;
						previousValue.FrameVideoMonitoramentos.Remove(this);
					}
					this._Frame.Entity = value;
					if ((value != null))
					{
						value.FrameVideoMonitoramentos.Add(this);
						// The field is written directly so that the CodFrame setter's guard, which
						// would now throw, is skipped; only the Frame change event is raised.
						this._CodFrame = value.CodFrame;
					}
					else
					{
						this._CodFrame = default(int);
					}
					this.SendPropertyChanged("Frame");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every column and reference setter calls this before writing, giving a listener
				// the entity in its previous state.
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

	/// <summary>
	/// Header row that owns FrameVideoMovimento link rows through CodVideoMovimento; it holds no
	/// reference to any other entity.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VideoMovimento")]
	public class VideoMovimento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodVideoMovimento;
		
		private int _NumeroPassagem;
		
		private System.DateTime _DaraHoraInicial;
		
		private System.DateTime _DataHoraFinal;
		
		private bool _Transmitido;
		
		private EntitySet<FrameVideoMovimento> _FrameVideoMovimentos;
		
		public VideoMovimento()
		{
			this._FrameVideoMovimentos = new EntitySet<FrameVideoMovimento>(new Action<FrameVideoMovimento>(this.attach_FrameVideoMovimentos), new Action<FrameVideoMovimento>(this.detach_FrameVideoMovimentos));
		}
		
		/// <summary>
		/// Marked IsDbGenerated, so the database assigns the value on insert and AutoSync.OnInsert
		/// copies it back into this property afterwards; until then it stays 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodVideoMovimento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodVideoMovimento
		{
			get
			{
				return this._CodVideoMovimento;
			}
			set
			{
				if ((this._CodVideoMovimento != value))
				{
					this.SendPropertyChanging();
					this._CodVideoMovimento = value;
					this.SendPropertyChanged("CodVideoMovimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroPassagem", DbType="Int NOT NULL")]
		public int NumeroPassagem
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaraHoraInicial", DbType="DateTime NOT NULL")]
		public System.DateTime DaraHoraInicial
		{
			get
			{
				return this._DaraHoraInicial;
			}
			set
			{
				if ((this._DaraHoraInicial != value))
				{
					this.SendPropertyChanging();
					this._DaraHoraInicial = value;
					this.SendPropertyChanged("DaraHoraInicial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHoraFinal", DbType="DateTime NOT NULL")]
		public System.DateTime DataHoraFinal
		{
			get
			{
				return this._DataHoraFinal;
			}
			set
			{
				if ((this._DataHoraFinal != value))
				{
					this.SendPropertyChanging();
					this._DataHoraFinal = value;
					this.SendPropertyChanged("DataHoraFinal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transmitido", DbType="Bit NOT NULL")]
		public bool Transmitido
		{
			get
			{
				return this._Transmitido;
			}
			set
			{
				if ((this._Transmitido != value))
				{
					this.SendPropertyChanging();
					this._Transmitido = value;
					this.SendPropertyChanged("Transmitido");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VideoMovimento_FrameVideoMovimento", Storage="_FrameVideoMovimentos", ThisKey="CodVideoMovimento", OtherKey="CodVideoMovimento")]
		public EntitySet<FrameVideoMovimento> FrameVideoMovimentos
		{
			get
			{
				return this._FrameVideoMovimentos;
			}
			set
			{
				// Assign refills the existing set, so the constructor's callbacks still fire for
				// the items it adds and removes.
				this._FrameVideoMovimentos.Assign(value);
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
		
		/// <summary>
		/// Called when a row is added to FrameVideoMovimentos: the tracker is notified for this
		/// owner, then the row's VideoMovimento is set to this entity.
		/// </summary>
		private void attach_FrameVideoMovimentos(FrameVideoMovimento entity)
		{
			this.SendPropertyChanging();
			entity.VideoMovimento = this;
		}
		
		/// <summary>
		/// Called when a row leaves the set, clearing the row's VideoMovimento after notifying the
		/// tracker.
		/// </summary>
		private void detach_FrameVideoMovimentos(FrameVideoMovimento entity)
		{
			this.SendPropertyChanging();
			entity.VideoMovimento = null;
		}
	}

	/// <summary>
	/// Header row that owns FrameVideoMonitoramento link rows; the link row's VideoMonitoramento
	/// setter adds to and removes from the set below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VideoMonitoramento")]
	public class VideoMonitoramento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CodVideoMonitoramento;
		
		private System.DateTime _Data;
		
		/// <summary>
		/// Stored as a plain int with no range check in the setter.
		/// </summary>
		private int _Hora;
		
		private System.DateTime _DaraHoraInicial;
		
		private System.DateTime _DataHoraFinal;
		
		private bool _Transmitido;
		
		private EntitySet<FrameVideoMonitoramento> _FrameVideoMonitoramentos;
		
		public VideoMonitoramento()
		{
			this._FrameVideoMonitoramentos = new EntitySet<FrameVideoMonitoramento>(new Action<FrameVideoMonitoramento>(this.attach_FrameVideoMonitoramentos), new Action<FrameVideoMonitoramento>(this.detach_FrameVideoMonitoramentos));
		}
		
		/// <summary>
		/// Database identity key, read back after insert by AutoSync.OnInsert; link rows copy it
		/// through their VideoMonitoramento setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodVideoMonitoramento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodVideoMonitoramento
		{
			get
			{
				return this._CodVideoMonitoramento;
			}
			set
			{
				if ((this._CodVideoMonitoramento != value))
				{
					this.SendPropertyChanging();
					this._CodVideoMonitoramento = value;
					this.SendPropertyChanged("CodVideoMonitoramento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Data", DbType="DateTime NOT NULL")]
		public System.DateTime Data
		{
			get
			{
				return this._Data;
			}
			set
			{
				if ((this._Data != value))
				{
					this.SendPropertyChanging();
					this._Data = value;
					this.SendPropertyChanged("Data");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hora", DbType="Int NOT NULL")]
		public int Hora
		{
			get
			{
				return this._Hora;
			}
			set
			{
				if ((this._Hora != value))
				{
					this.SendPropertyChanging();
					this._Hora = value;
					this.SendPropertyChanged("Hora");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaraHoraInicial", DbType="DateTime NOT NULL")]
		public System.DateTime DaraHoraInicial
		{
			get
			{
				return this._DaraHoraInicial;
			}
			set
			{
				if ((this._DaraHoraInicial != value))
				{
					this.SendPropertyChanging();
					this._DaraHoraInicial = value;
					this.SendPropertyChanged("DaraHoraInicial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHoraFinal", DbType="DateTime NOT NULL")]
		public System.DateTime DataHoraFinal
		{
			get
			{
				return this._DataHoraFinal;
			}
			set
			{
				if ((this._DataHoraFinal != value))
				{
					this.SendPropertyChanging();
					this._DataHoraFinal = value;
					this.SendPropertyChanged("DataHoraFinal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transmitido", DbType="Bit NOT NULL")]
		public bool Transmitido
		{
			get
			{
				return this._Transmitido;
			}
			set
			{
				if ((this._Transmitido != value))
				{
					this.SendPropertyChanging();
					this._Transmitido = value;
					this.SendPropertyChanged("Transmitido");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VideoMonitoramento_FrameVideoMonitoramento", Storage="_FrameVideoMonitoramentos", ThisKey="CodVideoMonitoramento", OtherKey="CodVideoMonitoramento")]
		public EntitySet<FrameVideoMonitoramento> FrameVideoMonitoramentos
		{
			get
			{
				return this._FrameVideoMonitoramentos;
			}
			set
			{
				// Replaces contents in place so the attach and detach callbacks keep applying to
				// new rows.
				this._FrameVideoMonitoramentos.Assign(value);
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
		
		/// <summary>
		/// Runs on add to FrameVideoMonitoramentos; assigning the row's VideoMonitoramento goes
		/// through that setter, which also copies this entity's key into the row's
		/// CodVideoMonitoramento.
		/// </summary>
		private void attach_FrameVideoMonitoramentos(FrameVideoMonitoramento entity)
		{
			this.SendPropertyChanging();
			entity.VideoMonitoramento = this;
		}
		
		/// <summary>
		/// Runs on removal; the row's VideoMonitoramento setter then resets its
		/// CodVideoMonitoramento to 0.
		/// </summary>
		private void detach_FrameVideoMonitoramentos(FrameVideoMonitoramento entity)
		{
			this.SendPropertyChanging();
			entity.VideoMonitoramento = null;
		}
	}
}
