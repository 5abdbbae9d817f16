/*
 * Maps one row of the dbo.Inspecao table to an object for LINQ to SQL, with one property per
 * column and one property per related table. Each column setter ignores an equal value, raises
 * PropertyChanging before storing the new value and PropertyChanged after it, and a DataContext
 * uses those events to track edits. Child rows that share the CodInspecao key are reached through
 * EntitySet collections or single EntityRef slots, and the setters and attach callbacks also set
 * each child's Inspecao back-reference so both sides agree. The UF and Cliente references own the
 * SiglaUF and CodCliente keys: once either reference holds a value, its key changes only by
 * assigning a new reference.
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

	/// <summary>
	/// Binds the class to the dbo.Inspecao table. Because the class implements both notification
	/// interfaces, LINQ to SQL can learn of edits through the events raised below instead of
	/// comparing a copy of each loaded object's original values.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Inspecao")]
	public class Inspecao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Allocated once and passed by SendPropertyChanging for every property, so a
		/// PropertyChanging listener is told that the object is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing value of the primary key; every association below uses CodInspecao as ThisKey,
		/// so child rows are matched by holding the same number in their own CodInspecao column.
		/// </summary>
		private int _CodInspecao;
		
		private string _NumeroNF;
		
		private string _NumeroOS;
		
		/// <summary>
		/// A non-nullable DateTime, so a new object holds DateTime.MinValue here until a value is
		/// assigned; that default lies below the earliest value the SQL DateTime type accepts, so
		/// the property must be set before the row is inserted.
		/// </summary>
		private System.DateTime _DataInspecao;
		
		private string _Proprietario;
		
		private string _CPF;
		
		private string _CNPJ;
		
		private string _Endereco;
		
		private string _Municipio;
		
		private string _SiglaUF;
		
		private string _CEP;
		
		private string _Telefone;
		
		private string _Fax;
		
		private string _Email;
		
		/// <summary>
		/// Starts as false on a new object and is written to the Bit NOT NULL column as is; there
		/// is no "unknown" state for this flag.
		/// </summary>
		private bool _Conforme;
		
		/// <summary>
		/// Holds the key of the related Cliente row; the Cliente setter writes this field directly,
		/// and the CodCliente setter refuses to change it once _Cliente holds a value.
		/// </summary>
		private System.Nullable<int> _CodCliente;
		
		private System.Nullable<int> _NumeroOSIntegracao;
		
		private System.Nullable<int> _CodigoUsuarioDigitacao;
		
		private string _NomeCondutor;
		
		private System.Nullable<int> _CodUsuarioPortalInspetor;
		
		private System.Nullable<int> _CodUsuarioPortalResponsavelTecnico;
		
		private System.Nullable<int> _NumeroConsultaBIN;
		
		private System.Nullable<System.DateTime> _DataEmissao;
		
		private System.Nullable<int> _CodChecklist;
		
		private System.Nullable<int> _CodInspecaoMovel;
		
		private bool _Reinspecao;
		
		private System.Nullable<System.DateTime> _DataNascimento;
		
		/// <summary>
		/// EntitySet fields hold the one-to-many children of this inspection; the EntityRef fields
		/// that follow each hold at most one related object.
		/// </summary>
		private EntitySet<InspecaoAnaliseGase> _InspecaoAnaliseGase;
		
		private EntityRef<InspecaoCIDERMG> _InspecaoCIDERMG;
		
		private EntityRef<InspecaoCITV> _InspecaoCITV;
		
		private EntityRef<InspecaoCPSV> _InspecaoCPSV;
		
		private EntitySet<InspecaoEdicao> _InspecaoEdicao;
		
		private EntityRef<InspecaoFrenagemMotocicleta> _InspecaoFrenagemMotocicleta;
		
		private EntityRef<InspecaoLaudo> _InspecaoLaudo;
		
		private EntitySet<InspecaoLaudoCondicaoVistoria> _InspecaoLaudoCondicaoVistoria;
		
		private EntityRef<InspecaoOpacidade> _InspecaoOpacidade;
		
		private EntityRef<InspecaoSinistro> _InspecaoSinistro;
		
		private EntityRef<InspecaoVeiculoGNV> _InspecaoVeiculoGNV;
		
		private EntityRef<InspecaoLaudoSP> _InspecaoLaudoSP;
		
		private EntityRef<InspecaoCSV> _InspecaoCSV;
		
		private EntitySet<InspecaoFoto> _InspecaoFoto;
		
		private EntityRef<InspecaoCSVSerpro> _InspecaoCSVSerpro;
		
		private EntitySet<InspecaoVeiculo> _InspecaoVeiculo;
		
		private EntitySet<InspecaoTeste> _InspecaoTeste;
		
		private EntityRef<InspecaoCVC> _InspecaoCVC;
		
		private EntityRef<InspecaoLaudo2> _InspecaoLaudo2;
		
		private EntityRef<InspecaoLinhaMecanizada> _InspecaoLinhaMecanizada;
		
		private EntityRef<InspecaoInmetro> _InspecaoInmetro;
		
		private EntityRef<InspecaoVeiculoPeso> _InspecaoVeiculoPeso;
		
		private EntityRef<InspecaoVeiculoFrenometro> _InspecaoVeiculoFrenometro;
		
		/// <summary>
		/// The two references whose keys live in this row (SiglaUF and CodCliente); every other
		/// reference points at a table whose rows carry this row's CodInspecao.
		/// </summary>
		private EntityRef<UF> _UF;
		
		private EntityRef<Cliente> _Cliente;

		/// <summary>
		/// Prepares the association holders; the scalar fields keep their language defaults (null
		/// strings and nullables, false, DateTime.MinValue, zero key) until set or loaded.
		/// </summary>
		public Inspecao()
		{
			// Each collection gets an attach and a detach callback, so adding or removing an item
			// through the set also fixes that item's Inspecao back-reference and marks this object
			// as changing.
			this._InspecaoAnaliseGase = new EntitySet<InspecaoAnaliseGase>(new Action<InspecaoAnaliseGase>(this.attach_InspecaoAnaliseGase), new Action<InspecaoAnaliseGase>(this.detach_InspecaoAnaliseGase));
			// A default EntityRef has no loader and no assigned value, so reading the property
			// returns null and HasLoadedOrAssignedValue is false until a DataContext fills it or a
			// setter assigns it.
			this._InspecaoCIDERMG = default(EntityRef<InspecaoCIDERMG>);
			this._InspecaoCITV = default(EntityRef<InspecaoCITV>);
			this._InspecaoCPSV = default(EntityRef<InspecaoCPSV>);
			this._InspecaoEdicao = new EntitySet<InspecaoEdicao>(new Action<InspecaoEdicao>(this.attach_InspecaoEdicao), new Action<InspecaoEdicao>(this.detach_InspecaoEdicao));
			this._InspecaoFrenagemMotocicleta = default(EntityRef<InspecaoFrenagemMotocicleta>);
			this._InspecaoLaudo = default(EntityRef<InspecaoLaudo>);
			this._InspecaoLaudoCondicaoVistoria = new EntitySet<InspecaoLaudoCondicaoVistoria>(new Action<InspecaoLaudoCondicaoVistoria>(this.attach_InspecaoLaudoCondicaoVistoria), new Action<InspecaoLaudoCondicaoVistoria>(this.detach_InspecaoLaudoCondicaoVistoria));
			this._InspecaoOpacidade = default(EntityRef<InspecaoOpacidade>);
			this._InspecaoSinistro = default(EntityRef<InspecaoSinistro>);
			this._InspecaoVeiculoGNV = default(EntityRef<InspecaoVeiculoGNV>);
			this._InspecaoLaudoSP = default(EntityRef<InspecaoLaudoSP>);
			this._InspecaoCSV = default(EntityRef<InspecaoCSV>);
			this._InspecaoFoto = new EntitySet<InspecaoFoto>(new Action<InspecaoFoto>(this.attach_InspecaoFoto), new Action<InspecaoFoto>(this.detach_InspecaoFoto));
			this._InspecaoCSVSerpro = default(EntityRef<InspecaoCSVSerpro>);
			this._InspecaoVeiculo = new EntitySet<InspecaoVeiculo>(new Action<InspecaoVeiculo>(this.attach_InspecaoVeiculo), new Action<InspecaoVeiculo>(this.detach_InspecaoVeiculo));
			this._InspecaoTeste = new EntitySet<InspecaoTeste>(new Action<InspecaoTeste>(this.attach_InspecaoTeste), new Action<InspecaoTeste>(this.detach_InspecaoTeste));
			this._InspecaoCVC = default(EntityRef<InspecaoCVC>);
			this._InspecaoLaudo2 = default(EntityRef<InspecaoLaudo2>);
			this._InspecaoLinhaMecanizada = default(EntityRef<InspecaoLinhaMecanizada>);
			this._InspecaoInmetro = default(EntityRef<InspecaoInmetro>);
			this._InspecaoVeiculoPeso = default(EntityRef<InspecaoVeiculoPeso>);
			this._InspecaoVeiculoFrenometro = default(EntityRef<InspecaoVeiculoFrenometro>);
			this._UF = default(EntityRef<UF>);
			this._Cliente = default(EntityRef<Cliente>);
		}
		
		/// <summary>
		/// Identity primary key: the database produces the value, and AutoSync.OnInsert reads it
		/// back into _CodInspecao after the insert, so a new object shows zero here until it has
		/// been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecao", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodInspecao
		{
			get
			{
				return this._CodInspecao;
			}
			set
			{
				// Uses the built-in != for int; assigning the current value raises no events and
				// leaves the object unmarked.
				if ((this._CodInspecao != value))
				{
					// PropertyChanging must fire before the field changes so a tracker can record
					// the object as modified while it still holds its old state; PropertyChanged
					// follows with the property name.
					this.SendPropertyChanging();
					this._CodInspecao = value;
					this.SendPropertyChanged("CodInspecao");
				}
			}
		}
		
		/// <summary>
		/// The column is VarChar(30) NOT NULL; the setter checks neither the length nor null, so a
		/// longer or null value is first rejected when the row reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroNF", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string NumeroNF
		{
			get
			{
				return this._NumeroNF;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal string held
				// by another instance is treated as no change.
				if ((this._NumeroNF != value))
				{
					this.SendPropertyChanging();
					this._NumeroNF = value;
					this.SendPropertyChanged("NumeroNF");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroOS", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string NumeroOS
		{
			get
			{
				return this._NumeroOS;
			}
			set
			{
				if ((this._NumeroOS != value))
				{
					this.SendPropertyChanging();
					this._NumeroOS = value;
					this.SendPropertyChanged("NumeroOS");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable column; see the note on _DataInspecao about the default value of a new
		/// object.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(200) NOT NULL; as with the other text columns, nothing here trims or limits the
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Proprietario", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string Proprietario
		{
			get
			{
				return this._Proprietario;
			}
			set
			{
				if ((this._Proprietario != value))
				{
					this.SendPropertyChanging();
					this._Proprietario = value;
					this.SendPropertyChanged("Proprietario");
				}
			}
		}
		
		/// <summary>
		/// Char(11) is fixed-length in SQL Server, so a shorter value read back from the database
		/// comes padded with trailing spaces, and comparing it with the unpadded string counts as a
		/// change.
		/// </summary>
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
					this.SendPropertyChanging();
					this._CPF = value;
					this.SendPropertyChanged("CPF");
				}
			}
		}
		
		/// <summary>
		/// Char(14) with the same fixed-length padding as CPF; both columns are nullable and
		/// nothing here requires exactly one of them to be filled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNPJ", DbType="Char(14)")]
		public string CNPJ
		{
			get
			{
				return this._CNPJ;
			}
			set
			{
				if ((this._CNPJ != value))
				{
					this.SendPropertyChanging();
					this._CNPJ = value;
					this.SendPropertyChanged("CNPJ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Endereco", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string Endereco
		{
			get
			{
				return this._Endereco;
			}
			set
			{
				if ((this._Endereco != value))
				{
					this.SendPropertyChanging();
					this._Endereco = value;
					this.SendPropertyChanged("Endereco");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Municipio", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Municipio
		{
			get
			{
				return this._Municipio;
			}
			set
			{
				if ((this._Municipio != value))
				{
					this.SendPropertyChanging();
					this._Municipio = value;
					this.SendPropertyChanged("Municipio");
				}
			}
		}
		
		/// <summary>
		/// Foreign key column for the UF association; it can be set directly only while the UF
		/// reference has never been loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiglaUF", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string SiglaUF
		{
			get
			{
				return this._SiglaUF;
			}
			set
			{
				if ((this._SiglaUF != value))
				{
					// Once _UF has loaded or been given an entity, the key belongs to that
					// reference: for example, after inspecao.UF = someUf, assigning a different
					// SiglaUF throws, while assigning the same SiglaUF returns early at the
					// equality check without throwing.
					if (this._UF.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SiglaUF = value;
					this.SendPropertyChanged("SiglaUF");
				}
			}
		}
		
		/// <summary>
		/// Char(8) and nullable; stored as text, so any leading zeros in the value are kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CEP", DbType="Char(8)")]
		public string CEP
		{
			get
			{
				return this._CEP;
			}
			set
			{
				if ((this._CEP != value))
				{
					this.SendPropertyChanging();
					this._CEP = value;
					this.SendPropertyChanged("CEP");
				}
			}
		}
		
		/// <summary>
		/// VarChar(11), nullable; the setter accepts any string and the database enforces the
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telefone", DbType="VarChar(11)")]
		public string Telefone
		{
			get
			{
				return this._Telefone;
			}
			set
			{
				if ((this._Telefone != value))
				{
					this.SendPropertyChanging();
					this._Telefone = value;
					this.SendPropertyChanged("Telefone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="VarChar(11)")]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(250)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL; see the note on _Conforme for the default of a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Conforme", DbType="Bit NOT NULL")]
		public bool Conforme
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
		
		/// <summary>
		/// Foreign key column for the Cliente association; null means the row has no client, which
		/// the nullable Int column allows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodCliente", DbType="Int")]
		public System.Nullable<int> CodCliente
		{
			get
			{
				return this._CodCliente;
			}
			set
			{
				if ((this._CodCliente != value))
				{
					// Same rule as SiglaUF: after Cliente has been loaded or assigned, change the
					// client by assigning Cliente, which also updates this key.
					if (this._Cliente.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodCliente = value;
					this.SendPropertyChanged("CodCliente");
				}
			}
		}
		
		/// <summary>
		/// Plain nullable Int column with no association; Nullable != treats null and a number as
		/// different, so moving between them raises the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroOSIntegracao", DbType="Int")]
		public System.Nullable<int> NumeroOSIntegracao
		{
			get
			{
				return this._NumeroOSIntegracao;
			}
			set
			{
				if ((this._NumeroOSIntegracao != value))
				{
					this.SendPropertyChanging();
					this._NumeroOSIntegracao = value;
					this.SendPropertyChanged("NumeroOSIntegracao");
				}
			}
		}
		
		/// <summary>
		/// Plain nullable Int column; no reference object is attached to this key, so it can be
		/// changed at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodigoUsuarioDigitacao", DbType="Int")]
		public System.Nullable<int> CodigoUsuarioDigitacao
		{
			get
			{
				return this._CodigoUsuarioDigitacao;
			}
			set
			{
				if ((this._CodigoUsuarioDigitacao != value))
				{
					this.SendPropertyChanging();
					this._CodigoUsuarioDigitacao = value;
					this.SendPropertyChanged("CodigoUsuarioDigitacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomeCondutor", DbType="VarChar(100)")]
		public string NomeCondutor
		{
			get
			{
				return this._NomeCondutor;
			}
			set
			{
				if ((this._NomeCondutor != value))
				{
					this.SendPropertyChanging();
					this._NomeCondutor = value;
					this.SendPropertyChanged("NomeCondutor");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association property here, so no reference check guards the value.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroConsultaBIN", DbType="Int")]
		public System.Nullable<int> NumeroConsultaBIN
		{
			get
			{
				return this._NumeroConsultaBIN;
			}
			set
			{
				if ((this._NumeroConsultaBIN != value))
				{
					this.SendPropertyChanging();
					this._NumeroConsultaBIN = value;
					this.SendPropertyChanged("NumeroConsultaBIN");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; unlike DataInspecao, leaving it unset stores NULL rather than a
		/// default date.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodInspecaoMovel", DbType="Int")]
		public System.Nullable<int> CodInspecaoMovel
		{
			get
			{
				return this._CodInspecaoMovel;
			}
			set
			{
				if ((this._CodInspecaoMovel != value))
				{
					this.SendPropertyChanging();
					this._CodInspecaoMovel = value;
					this.SendPropertyChanged("CodInspecaoMovel");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL, false on a new object until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reinspecao", DbType="Bit NOT NULL")]
		public bool Reinspecao
		{
			get
			{
				return this._Reinspecao;
			}
			set
			{
				if ((this._Reinspecao != value))
				{
					this.SendPropertyChanging();
					this._Reinspecao = value;
					this.SendPropertyChanged("Reinspecao");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; the setter compares full DateTime values, so a change only in the
		/// time part still counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataNascimento", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataNascimento
		{
			get
			{
				return this._DataNascimento;
			}
			set
			{
				if ((this._DataNascimento != value))
				{
					this.SendPropertyChanging();
					this._DataNascimento = value;
					this.SendPropertyChanged("DataNascimento");
				}
			}
		}
		
		/// <summary>
		/// One-to-many association: the children are InspecaoAnaliseGase rows whose CodInspecao
		/// equals this row's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoAnaliseGase", Storage="_InspecaoAnaliseGase", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoAnaliseGase> InspecaoAnaliseGase
		{
			get
			{
				return this._InspecaoAnaliseGase;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the set
				// object, so the attach and detach callbacks registered in the constructor still
				// run for each item added or removed.
				this._InspecaoAnaliseGase.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one association with the key on the child side (IsForeignKey=false,
		/// IsUnique=true): at most one InspecaoCIDERMG row matches this CodInspecao.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCIDERMG", Storage="_InspecaoCIDERMG", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCIDERMG InspecaoCIDERMG
		{
			get
			{
				return this._InspecaoCIDERMG.Entity;
			}
			set
			{
				InspecaoCIDERMG previousValue = this._InspecaoCIDERMG.Entity;
				// The second test lets the setter run even when the new value equals the current
				// null, which happens on a fresh object; assigning marks the reference as
				// assigned, so it is no longer treated as unloaded.
				if (((previousValue != value) 
							|| (this._InspecaoCIDERMG.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The slot is cleared before the old child's back-reference, so if that
					// child's setter reaches back into this property with null it finds
					// previousValue already null and the slot assigned, and stops there.
					if ((previousValue != null))
					{
						this._InspecaoCIDERMG.Entity = null;
						previousValue.Inspecao = null;
					}
					// The slot is set before value.Inspecao = this, so a reach-back from the child
					// with the same object hits the equality test and does not recurse.
					this._InspecaoCIDERMG.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoCIDERMG");
				}
			}
		}
		
		/// <summary>
		/// Same swap pattern as InspecaoCIDERMG: detach the old child, store the new one, then
		/// point the new child at this inspection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCITV", Storage="_InspecaoCITV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCITV InspecaoCITV
		{
			get
			{
				return this._InspecaoCITV.Entity;
			}
			set
			{
				InspecaoCITV previousValue = this._InspecaoCITV.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCITV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCITV.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoCITV.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoCITV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCPSV", Storage="_InspecaoCPSV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCPSV InspecaoCPSV
		{
			get
			{
				return this._InspecaoCPSV.Entity;
			}
			set
			{
				InspecaoCPSV previousValue = this._InspecaoCPSV.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCPSV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCPSV.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoCPSV.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoCPSV");
				}
			}
		}
		
		/// <summary>
		/// One-to-many collection of InspecaoEdicao rows keyed by CodInspecao; items are wired
		/// through attach_InspecaoEdicao and detach_InspecaoEdicao.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoEdicao", Storage="_InspecaoEdicao", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoEdicao> InspecaoEdicao
		{
			get
			{
				return this._InspecaoEdicao;
			}
			set
			{
				this._InspecaoEdicao.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoFrenagemMotocicleta", Storage="_InspecaoFrenagemMotocicleta", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoFrenagemMotocicleta InspecaoFrenagemMotocicleta
		{
			get
			{
				return this._InspecaoFrenagemMotocicleta.Entity;
			}
			set
			{
				InspecaoFrenagemMotocicleta previousValue = this._InspecaoFrenagemMotocicleta.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoFrenagemMotocicleta.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoFrenagemMotocicleta.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoFrenagemMotocicleta.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoFrenagemMotocicleta");
				}
			}
		}
		
		/// <summary>
		/// Example: with laudoA attached, assigning laudoB raises PropertyChanging, empties the
		/// slot, sets laudoA.Inspecao to null, stores laudoB and sets laudoB.Inspecao to this
		/// inspection; assigning null performs only the first three steps.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLaudo", Storage="_InspecaoLaudo", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoLaudo InspecaoLaudo
		{
			get
			{
				return this._InspecaoLaudo.Entity;
			}
			set
			{
				InspecaoLaudo previousValue = this._InspecaoLaudo.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoLaudo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoLaudo.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoLaudo.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoLaudo");
				}
			}
		}
		
		/// <summary>
		/// Collection association; unlike the single-object slots it may hold any number of rows,
		/// including none.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLaudoCondicaoVistoria", Storage="_InspecaoLaudoCondicaoVistoria", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoLaudoCondicaoVistoria> InspecaoLaudoCondicaoVistoria
		{
			get
			{
				return this._InspecaoLaudoCondicaoVistoria;
			}
			set
			{
				this._InspecaoLaudoCondicaoVistoria.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoOpacidade", Storage="_InspecaoOpacidade", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoOpacidade InspecaoOpacidade
		{
			get
			{
				return this._InspecaoOpacidade.Entity;
			}
			set
			{
				InspecaoOpacidade previousValue = this._InspecaoOpacidade.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoOpacidade.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoOpacidade.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoOpacidade.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoOpacidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoSinistro", Storage="_InspecaoSinistro", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoSinistro InspecaoSinistro
		{
			get
			{
				return this._InspecaoSinistro.Entity;
			}
			set
			{
				InspecaoSinistro previousValue = this._InspecaoSinistro.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoSinistro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoSinistro.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoSinistro.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoSinistro");
				}
			}
		}
		
		/// <summary>
		/// One-to-one slot following the same detach-then-attach order as the other single
		/// references.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoVeiculoGNV", Storage="_InspecaoVeiculoGNV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoVeiculoGNV InspecaoVeiculoGNV
		{
			get
			{
				return this._InspecaoVeiculoGNV.Entity;
			}
			set
			{
				InspecaoVeiculoGNV previousValue = this._InspecaoVeiculoGNV.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoVeiculoGNV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoVeiculoGNV.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoVeiculoGNV.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoVeiculoGNV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLaudoSP", Storage="_InspecaoLaudoSP", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoLaudoSP InspecaoLaudoSP
		{
			get
			{
				return this._InspecaoLaudoSP.Entity;
			}
			set
			{
				InspecaoLaudoSP previousValue = this._InspecaoLaudoSP.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoLaudoSP.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoLaudoSP.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoLaudoSP.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoLaudoSP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCSV", Storage="_InspecaoCSV", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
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
						previousValue.Inspecao = null;
					}
					this._InspecaoCSV.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoCSV");
				}
			}
		}
		
		/// <summary>
		/// Collection of InspecaoFoto rows; assigning a new sequence replaces the whole collection
		/// through Assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoFoto", Storage="_InspecaoFoto", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoFoto> InspecaoFoto
		{
			get
			{
				return this._InspecaoFoto;
			}
			set
			{
				this._InspecaoFoto.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCSVSerpro", Storage="_InspecaoCSVSerpro", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCSVSerpro InspecaoCSVSerpro
		{
			get
			{
				return this._InspecaoCSVSerpro.Entity;
			}
			set
			{
				InspecaoCSVSerpro previousValue = this._InspecaoCSVSerpro.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCSVSerpro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCSVSerpro.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoCSVSerpro.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoCSVSerpro");
				}
			}
		}
		
		/// <summary>
		/// Collection of InspecaoVeiculo rows sharing this CodInspecao, maintained through the
		/// attach and detach callbacks near the end of the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoVeiculo", Storage="_InspecaoVeiculo", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoVeiculo> InspecaoVeiculo
		{
			get
			{
				return this._InspecaoVeiculo;
			}
			set
			{
				this._InspecaoVeiculo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoTeste", Storage="_InspecaoTeste", ThisKey="CodInspecao", OtherKey="CodInspecao")]
		public EntitySet<InspecaoTeste> InspecaoTeste
		{
			get
			{
				return this._InspecaoTeste;
			}
			set
			{
				this._InspecaoTeste.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoCVC", Storage="_InspecaoCVC", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoCVC InspecaoCVC
		{
			get
			{
				return this._InspecaoCVC.Entity;
			}
			set
			{
				InspecaoCVC previousValue = this._InspecaoCVC.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoCVC.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoCVC.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoCVC.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoCVC");
				}
			}
		}
		
		/// <summary>
		/// A separate one-to-one slot from InspecaoLaudo; each has its own association name and
		/// storage field, so setting one does not touch the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLaudo2", Storage="_InspecaoLaudo2", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoLaudo2 InspecaoLaudo2
		{
			get
			{
				return this._InspecaoLaudo2.Entity;
			}
			set
			{
				InspecaoLaudo2 previousValue = this._InspecaoLaudo2.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoLaudo2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoLaudo2.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoLaudo2.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoLaudo2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoLinhaMecanizada", Storage="_InspecaoLinhaMecanizada", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoLinhaMecanizada InspecaoLinhaMecanizada
		{
			get
			{
				return this._InspecaoLinhaMecanizada.Entity;
			}
			set
			{
				InspecaoLinhaMecanizada previousValue = this._InspecaoLinhaMecanizada.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoLinhaMecanizada.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoLinhaMecanizada.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoLinhaMecanizada.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoLinhaMecanizada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoInmetro", Storage="_InspecaoInmetro", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoInmetro InspecaoInmetro
		{
			get
			{
				return this._InspecaoInmetro.Entity;
			}
			set
			{
				InspecaoInmetro previousValue = this._InspecaoInmetro.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoInmetro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoInmetro.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoInmetro.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoInmetro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoVeiculoPeso", Storage="_InspecaoVeiculoPeso", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoVeiculoPeso InspecaoVeiculoPeso
		{
			get
			{
				return this._InspecaoVeiculoPeso.Entity;
			}
			set
			{
				InspecaoVeiculoPeso previousValue = this._InspecaoVeiculoPeso.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoVeiculoPeso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoVeiculoPeso.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoVeiculoPeso.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoVeiculoPeso");
				}
			}
		}
		
		/// <summary>
		/// Last of the one-to-one child slots; it follows the same detach-then-attach order.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inspecao_InspecaoVeiculoFrenometro", Storage="_InspecaoVeiculoFrenometro", ThisKey="CodInspecao", OtherKey="CodInspecao", IsUnique=true, IsForeignKey=false)]
		public InspecaoVeiculoFrenometro InspecaoVeiculoFrenometro
		{
			get
			{
				return this._InspecaoVeiculoFrenometro.Entity;
			}
			set
			{
				InspecaoVeiculoFrenometro previousValue = this._InspecaoVeiculoFrenometro.Entity;
				if (((previousValue != value) 
							|| (this._InspecaoVeiculoFrenometro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InspecaoVeiculoFrenometro.Entity = null;
						previousValue.Inspecao = null;
					}
					this._InspecaoVeiculoFrenometro.Entity = value;
					if ((value != null))
					{
						value.Inspecao = this;
					}
					this.SendPropertyChanged("InspecaoVeiculoFrenometro");
				}
			}
		}
		
		/// <summary>
		/// Parent reference whose key (SiglaUF) lives in this row; IsForeignKey=true marks this
		/// side as the owner of the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UF_Inspecao", Storage="_UF", ThisKey="SiglaUF", OtherKey="SiglaUF", IsForeignKey=true)]
		public UF UF
		{
			get
			{
				return this._UF.Entity;
			}
			set
			{
				UF previousValue = this._UF.Entity;
				if (((previousValue != value) 
							|| (this._UF.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UF.Entity = null;
						// Removes this inspection from the old UF's Inspecao collection after the
						// slot has been cleared, so both sides stop referring to each other.
						previousValue.Inspecao.Remove(this);
					}
					this._UF.Entity = value;
					if ((value != null))
					{
						// The slot already holds the new UF when this runs, so a reach-back that
						// sets UF to the same object finds it equal and already assigned, and does
						// nothing.
						value.Inspecao.Add(this);
						// Writes the field, not the SiglaUF property: the property would throw
						// here because _UF now holds a value, and the UF setter has already raised
						// the change events.
						this._SiglaUF = value.SiglaUF;
					}
					else
					{
						// Clearing the reference also clears the key, so SiglaUF becomes null.
						this._SiglaUF = default(string);
					}
					this.SendPropertyChanged("UF");
				}
			}
		}
		
		/// <summary>
		/// Parent reference whose key is CodCliente; it works like UF but keeps a nullable key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cliente_Inspecao", Storage="_Cliente", ThisKey="CodCliente", OtherKey="CodCliente", IsForeignKey=true)]
		public Cliente Cliente
		{
			get
			{
				return this._Cliente.Entity;
			}
			set
			{
				Cliente previousValue = this._Cliente.Entity;
				if (((previousValue != value) 
							|| (this._Cliente.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cliente.Entity = null;
						previousValue.Inspecao.Remove(this);
					}
					this._Cliente.Entity = value;
					if ((value != null))
					{
						value.Inspecao.Add(this);
						// Example: assigning a Cliente whose CodCliente is 42 stores 42 in
						// _CodCliente and adds this inspection to that client's Inspecao
						// collection.
						this._CodCliente = value.CodCliente;
					}
					else
					{
						// Assigning null leaves CodCliente as null, which the nullable Int column
						// accepts.
						this._CodCliente = default(Nullable<int>);
					}
					this.SendPropertyChanged("Cliente");
				}
			}
		}
		
		/// <summary>
		/// Raised before a column or reference changes; the DataContext tracks edits through this
		/// event.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual so a subclass can change or extend how the pre-change notice is
		/// sent; with no subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new event args on each call because, unlike the changing notice, each carries
		/// the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to the InspecaoAnaliseGase set; it marks this object as
		/// changing and points the item's back-reference here.
		/// </summary>
		private void attach_InspecaoAnaliseGase(InspecaoAnaliseGase entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = this;
		}
		
		/// <summary>
		/// Runs when an item leaves the set; clearing the item's back-reference removes its link to
		/// this inspection.
		/// </summary>
		private void detach_InspecaoAnaliseGase(InspecaoAnaliseGase entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = null;
		}
		
		private void attach_InspecaoEdicao(InspecaoEdicao entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = this;
		}
		
		private void detach_InspecaoEdicao(InspecaoEdicao entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = null;
		}
		
		private void attach_InspecaoLaudoCondicaoVistoria(InspecaoLaudoCondicaoVistoria entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = this;
		}
		
		private void detach_InspecaoLaudoCondicaoVistoria(InspecaoLaudoCondicaoVistoria entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = null;
		}
		
		/// <summary>
		/// The attach and detach pairs from here on repeat the same two steps for their own
		/// collections.
		/// </summary>
		private void attach_InspecaoFoto(InspecaoFoto entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = this;
		}
		
		private void detach_InspecaoFoto(InspecaoFoto entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = null;
		}
		
		private void attach_InspecaoVeiculo(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = this;
		}
		
		private void detach_InspecaoVeiculo(InspecaoVeiculo entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = null;
		}
		
		private void attach_InspecaoTeste(InspecaoTeste entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = this;
		}
		
		/// <summary>
		/// Detach callback for the InspecaoTeste set, wired in the constructor alongside its attach
		/// counterpart.
		/// </summary>
		private void detach_InspecaoTeste(InspecaoTeste entity)
		{
			this.SendPropertyChanging();
			entity.Inspecao = null;
		}
	}
}
#pragma warning restore 1591
