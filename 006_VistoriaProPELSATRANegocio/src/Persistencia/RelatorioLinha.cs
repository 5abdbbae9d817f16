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
	/// LINQ to SQL builds its mapping from this TableAttribute and from the ColumnAttribute and
	/// AssociationAttribute markers below. No ColumnAttribute here gives a Name, so each column
	/// name is taken from its property name, and renaming a property changes which column it maps
	/// to. Implementing both change interfaces lets a DataContext or a binding hear about every
	/// edit through the two events declared at the end of the class, and each setter raises them in
	/// a fixed order.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RelatorioLinha")]
	public class RelatorioLinha : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args instance with an empty property name is shared by every RelatorioLinha and
		/// every property. PropertyChanging listeners therefore learn only that something on the
		/// object is about to change, never which property; only PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity primary key. It holds 0 on a new object until an insert
		/// returns the value the database issued.
		/// </summary>
		private int _CodRelatorioLinha;
		
		/// <summary>
		/// The header text fields carry their size limits only in the DbType strings: 100
		/// characters for the title and 40 for the rest. The setters themselves accept a string of
		/// any length.
		/// </summary>
		private string _TituloRelatorio;
		
		private string _OrdemServico;
		
		/// <summary>
		/// This field and _DataInspecao are never null. A new object starts at DateTime.MinValue,
		/// which lies below the range of a SQL Server datetime column, so both must be assigned
		/// before the row is inserted.
		/// </summary>
		private System.DateTime _DataEmissao;

        private System.DateTime _DataInspecao;

        /// <summary>
        /// Backs a Bit NOT NULL column. A new object therefore saves as false unless Resultado is
        /// assigned.
        /// </summary>
        private bool _Resultado;

		/// <summary>
		/// Vehicle identity text. Like every string field here it stays null until assigned, and
		/// null is written to the nullable VarChar column as is.
		/// </summary>
		private string _Placa;

		private string _Chassi;

		private string _NotaFiscal;
		
		private string _MarcaModelo;
		
		private string _Categoria;
		
		/// <summary>
		/// Kept as VarChar(40) text rather than a number, so the class never validates or converts
		/// a distance value.
		/// </summary>
		private string _Quilometragem;

		/// <summary>
		/// Key that the first association matches against UsuarioInmetro.CodUsuarioInmetro. It is
		/// null when no user is linked, and it is rewritten by the UsuarioInmetro setter as well as
		/// by its own setter.
		/// </summary>
		private System.Nullable<int> _CodInspetor;

		/// <summary>
		/// Key for the second association, matched against the same CodUsuarioInmetro column. It is
		/// rewritten by the UsuarioInmetro1 setter.
		/// </summary>
		private System.Nullable<int> _CodResponsavelTecnico;

		/// <summary>
		/// Measurement values run from here through _AlinhamentoEixoUnidade and are all strings.
		/// Any comparison against the Limite fields has to parse them first. This first group holds
		/// Esq and Dir values for indexes 1 to 4.
		/// </summary>
		private string _FSForcaMaximaFrenagemEixoEsq1;
		
		private string _FSForcaMaximaFrenagemEixoDir1;
		
		private string _FSForcaMaximaFrenagemEixoEsq2;
		
		private string _FSForcaMaximaFrenagemEixoDir2;
		
		private string _FSForcaMaximaFrenagemEixoEsq3;
		
		private string _FSForcaMaximaFrenagemEixoDir3;
		
		private string _FSForcaMaximaFrenagemEixoEsq4;
		
		private string _FSForcaMaximaFrenagemEixoDir4;
		
		/// <summary>
		/// A single unit string serves all eight FSForcaMaximaFrenagem values above, so those
		/// values have to be recorded in one common unit.
		/// </summary>
		private string _FSForcaMaximaFrenagemUnidade;
		
		/// <summary>
		/// Second Esq/Dir group for indexes 1 to 4. Its own unit string follows at
		/// _FSPesoRodaEixoUnidade.
		/// </summary>
		private string _FSPesoRodaEixoEsq1;
		
		private string _FSPesoRodaEixoDir1;
		
		private string _FSPesoRodaEixoEsq2;
		
		private string _FSPesoRodaEixoDir2;
		
		private string _FSPesoRodaEixoEsq3;
		
		private string _FSPesoRodaEixoDir3;
		
		private string _FSPesoRodaEixoEsq4;
		
		private string _FSPesoRodaEixoDir4;
		
		private string _FSPesoRodaEixoUnidade;
		
		/// <summary>
		/// Third Esq/Dir group. Its shared unit field is named _FSEficienciaRodaUnidade, without
		/// the word Eixo used in the neighbouring groups.
		/// </summary>
		private string _FSEficienciaRodaEixoEsq1;
		
		private string _FSEficienciaRodaEixoDir1;
		
		private string _FSEficienciaRodaEixoEsq2;
		
		private string _FSEficienciaRodaEixoDir2;
		
		private string _FSEficienciaRodaEixoEsq3;
		
		private string _FSEficienciaRodaEixoDir3;
		
		private string _FSEficienciaRodaEixoEsq4;
		
		private string _FSEficienciaRodaEixoDir4;
		
		private string _FSEficienciaRodaUnidade;
		
		/// <summary>
		/// Unlike the groups above, this group keeps a single value per index 1 to 4, followed by
		/// both a Limite and a Unidade string.
		/// </summary>
		private string _FSDesequilibrioFreioServicoEixo1;
		
		private string _FSDesequilibrioFreioServicoEixo2;
		
		private string _FSDesequilibrioFreioServicoEixo3;
		
		private string _FSDesequilibrioFreioServicoEixo4;
		
		private string _FSDesequilibrioFreioServicoEixoLimite;
		
		private string _FSDesequilibrioFreioServicoEixoUnidade;
		
		/// <summary>
		/// One value per index 1 to 4, sharing the unit in _FSPesoEixoUnidade.
		/// </summary>
		private string _FSPesoEixo1;
		
		private string _FSPesoEixo2;
		
		private string _FSPesoEixo3;
		
		private string _FSPesoEixo4;
		
		private string _FSPesoEixoUnidade;

        /// <summary>
        /// One value per index 1 to 4, with its unit in _FSEficienciaFrenagemEixoUnidade and no
        /// Limite field.
        /// </summary>
        private string _FSEficienciaFrenagemEixo1;

        private string _FSEficienciaFrenagemEixo2;

        private string _FSEficienciaFrenagemEixo3;

        private string _FSEficienciaFrenagemEixo4;

        private string _FSEficienciaFrenagemEixoUnidade;

        /// <summary>
        /// From here to _FSEficienciaTotalFrenagemUnidade the values are single totals, and each
        /// total has its own unit field.
        /// </summary>
        private string _FSForcaTotalFrenagem;

        private string _FSForcaTotalFrenagemUnidade;

        private string _FSPesoBruto;

        private string _FSPesoBrutoUnidade;

        private string _FSEficienciaTotalFrenagem;

        /// <summary>
        /// Limit text stored beside the total it relates to. The class never compares the two, so
        /// any pass or fail rule applied to them lives outside this class.
        /// </summary>
        private string _FSEficienciaTotalFrenagemLimite;

        private string _FSEficienciaTotalFrenagemUnidade;

        /// <summary>
        /// S-prefixed Esq/Dir group for indexes 1 to 4, followed by a single unit string.
        /// </summary>
        private string _SPesoDinamicoMinimoEixoEsq1;
		
		private string _SPesoDinamicoMinimoEixoDir1;
		
		private string _SPesoDinamicoMinimoEixoEsq2;
		
		private string _SPesoDinamicoMinimoEixoDir2;
		
		private string _SPesoDinamicoMinimoEixoEsq3;
		
		private string _SPesoDinamicoMinimoEixoDir3;
		
		private string _SPesoDinamicoMinimoEixoEsq4;
		
		private string _SPesoDinamicoMinimoEixoDir4;
		
		private string _SPesoDinamicoMinimoEixoUnidade;
		
		/// <summary>
		/// A second S-prefixed Esq/Dir group. Here the Unidade field comes before the Limite field,
		/// the reverse of the FS groups.
		/// </summary>
		private string _SEficienciaEixoEsq1;
		
		private string _SEficienciaEixoDir1;
		
		private string _SEficienciaEixoEsq2;
		
		private string _SEficienciaEixoDir2;
		
		private string _SEficienciaEixoEsq3;
		
		private string _SEficienciaEixoDir3;
		
		private string _SEficienciaEixoEsq4;
		
		private string _SEficienciaEixoDir4;
		
		private string _SEficienciaEixoUnidade;
		
		private string _SEficienciaEixoLimite;
		
		/// <summary>
		/// One value per index 1 to 4, then a unit and a limit string.
		/// </summary>
		private string _SDesequilibrioEixo1;
		
		private string _SDesequilibrioEixo2;
		
		private string _SDesequilibrioEixo3;
		
		private string _SDesequilibrioEixo4;
		
		private string _SDesequilibrioEixoUnidade;
		
		private string _SDesequilibrioEixoLimite;
		
		/// <summary>
		/// FE-prefixed Esq/Dir group for indexes 1 to 4, sharing _FEForcaMaximaFrenagemUnidade.
		/// </summary>
		private string _FEForcaMaximaFrenagemEixoEsq1;
		
		private string _FEForcaMaximaFrenagemEixoDir1;
		
		private string _FEForcaMaximaFrenagemEixoEsq2;
		
		private string _FEForcaMaximaFrenagemEixoDir2;
		
		private string _FEForcaMaximaFrenagemEixoEsq3;
		
		private string _FEForcaMaximaFrenagemEixoDir3;
		
		private string _FEForcaMaximaFrenagemEixoEsq4;
		
		private string _FEForcaMaximaFrenagemEixoDir4;
		
		private string _FEForcaMaximaFrenagemUnidade;
		
		/// <summary>
		/// Single FE total, with its limit and unit stored as separate strings.
		/// </summary>
		private string _FEEficienciaTotalFrenagem;
		
		private string _FEEficienciaTotalFrenagemLimite;
		
		private string _FEEficienciaTotalFrenagemUnidade;
		
		/// <summary>
		/// One value per index 1 to 4, followed by a limit and a unit string.
		/// </summary>
		private string _AlinhamentoEixo1;
		
		private string _AlinhamentoEixo2;
		
		private string _AlinhamentoEixo3;
		
		private string _AlinhamentoEixo4;
		
		private string _AlinhamentoEixoLimite;
		
		private string _AlinhamentoEixoUnidade;

        /// <summary>
        /// Equipment and software fields are VarChar(50), wider than the 40-character measurement
        /// columns.
        /// </summary>
        private string _CodigoEquipamento;

        private string _VersaoSoftware;

        /// <summary>
        /// Plain nullable ints. Unlike CodInspetor and CodResponsavelTecnico, no association reads
        /// them, so their setters have no reference guard.
        /// </summary>
        private System.Nullable<int> _CodUsuarioPortalInspetor;

        private System.Nullable<int> _CodUsuarioPortalResponsavelTecnico;

        /// <summary>
        /// Holds the UsuarioInmetro reached through CodInspetor. Its HasLoadedOrAssignedValue flag
        /// is what the CodInspetor setter checks before it lets the key change.
        /// </summary>
        private EntityRef<UsuarioInmetro> _UsuarioInmetro;

		/// <summary>
		/// Holds the UsuarioInmetro reached through CodResponsavelTecnico, checked in the same way
		/// by that key's setter.
		/// </summary>
		private EntityRef<UsuarioInmetro> _UsuarioInmetro1;

		public RelatorioLinha()
		{
            // A default EntityRef has no loaded or assigned value. Until an association is loaded
            // or assigned, both key properties can therefore be set freely.
            this._UsuarioInmetro = default(EntityRef<UsuarioInmetro>);
			this._UsuarioInmetro1 = default(EntityRef<UsuarioInmetro>);
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT, and AutoSync.OnInsert reads the new
		/// identity back afterwards. A new object reads 0 here until submitted, then holds the key
		/// the database issued. It is also the primary key LINQ to SQL uses to identify the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodRelatorioLinha", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodRelatorioLinha
		{
			get
			{
				return this._CodRelatorioLinha;
			}
			set
			{
				// The inequality guard means that assigning the current value raises no events and
				// marks nothing as changed. Every setter below repeats this guard.
				if ((this._CodRelatorioLinha != value))
				{
					// PropertyChanging has to fire before the field is written, so a change
					// tracker still sees the old value. Swapping this call with the assignment
					// would expose the new value instead.
					this.SendPropertyChanging();
					this._CodRelatorioLinha = value;
					// The literal must match the property name exactly. A different string would
					// notify listeners about a property that does not exist on this class.
					this.SendPropertyChanged("CodRelatorioLinha");
				}
			}
		}
		
		/// <summary>
		/// The only column declared VarChar(100); every other header text column is VarChar(40).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TituloRelatorio", DbType="VarChar(100)")]
		public string TituloRelatorio
		{
			get
			{
				return this._TituloRelatorio;
			}
			set
			{
				// String inequality compares content, not references, and is case-sensitive.
				// Replacing "ABC" with an equal "ABC" raises nothing, replacing it with "abc"
				// raises both events, and null versus "" also counts as a change.
				if ((this._TituloRelatorio != value))
				{
					this.SendPropertyChanging();
					this._TituloRelatorio = value;
					this.SendPropertyChanged("TituloRelatorio");
				}
			}
		}
		
		/// <summary>
		/// Stored as text, so an order number keeps any leading zeros or letters exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrdemServico", DbType="VarChar(40)")]
		public string OrdemServico
		{
			get
			{
				return this._OrdemServico;
			}
			set
			{
				if ((this._OrdemServico != value))
				{
					this.SendPropertyChanging();
					this._OrdemServico = value;
					this.SendPropertyChanged("OrdemServico");
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL column. The setter does not check the range, so a value the database
		/// rejects only fails at insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEmissao", DbType="DateTime NOT NULL")]
		public System.DateTime DataEmissao
		{
			get
			{
				return this._DataEmissao;
			}
			set
			{
				// DateTime inequality compares ticks only and ignores Kind. A value with the same
				// ticks but a different Kind is treated as unchanged, and the stored Kind stays as
				// it was.
				if ((this._DataEmissao != value))
				{
					this.SendPropertyChanging();
					this._DataEmissao = value;
					this.SendPropertyChanged("DataEmissao");
				}
			}
		}

        /// <summary>
        /// The second required date. The same rules as DataEmissao apply: assign it before the
        /// first insert, and changes of Kind alone are not detected.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DataInspecao", DbType = "DateTime NOT NULL")]
        public System.DateTime DataInspecao
        {
            get
            {
                return this._DataInspecao;
            }
            set
            {
                // As in DataEmissao, the comparison ignores Kind, so only a change of ticks raises
                // the events.
                if ((this._DataInspecao != value))
                {
                    this.SendPropertyChanging();
                    this._DataInspecao = value;
                    this.SendPropertyChanged("DataInspecao");
                }
            }
        }

        /// <summary>
        /// Required bit. In the database it cannot be null, and in C# it cannot be either.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Resultado", DbType = "Bit NOT NULL")]
        public bool Resultado
        {
            get
            {
                return this._Resultado;
            }
            set
            {
                // A new object already holds false, so assigning false to it raises no events,
                // while assigning true raises both.
                if ((this._Resultado != value))
                {
                    this.SendPropertyChanging();
                    this._Resultado = value;
                    this.SendPropertyChanged("Resultado");
                }
            }
        }

        /// <summary>
        /// Placa, Chassi, NotaFiscal, MarcaModelo and Categoria all map to VarChar(40) columns with
        /// no NOT NULL, so null is a valid stored value for each.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Placa", DbType="VarChar(40)")]
		public string Placa
		{
			get
			{
				return this._Placa;
			}
			set
			{
				// Same content comparison as the other string setters. Whitespace or case
				// differences count as changes.
				if ((this._Placa != value))
				{
					this.SendPropertyChanging();
					this._Placa = value;
					this.SendPropertyChanged("Placa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Chassi", DbType="VarChar(40)")]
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
        /// Kept as text of up to 40 characters at the database. The setter performs no format
        /// check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotaFiscal", DbType="VarChar(40)")]
		public string NotaFiscal
		{
			get
			{
				return this._NotaFiscal;
			}
			set
			{
				if ((this._NotaFiscal != value))
				{
					this.SendPropertyChanging();
					this._NotaFiscal = value;
					this.SendPropertyChanged("NotaFiscal");
				}
			}
		}
		
		/// <summary>
		/// The setter writes whatever string it is given. Trimming or casing rules, if any, are
		/// applied by callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarcaModelo", DbType="VarChar(40)")]
		public string MarcaModelo
		{
			get
			{
				return this._MarcaModelo;
			}
			set
			{
				if ((this._MarcaModelo != value))
				{
					this.SendPropertyChanging();
					this._MarcaModelo = value;
					this.SendPropertyChanged("MarcaModelo");
				}
			}
		}
		
		/// <summary>
		/// Text column like the others. No list of allowed values is enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Categoria", DbType="VarChar(40)")]
		public string Categoria
		{
			get
			{
				return this._Categoria;
			}
			set
			{
				if ((this._Categoria != value))
				{
					this.SendPropertyChanging();
					this._Categoria = value;
					this.SendPropertyChanged("Categoria");
				}
			}
		}

        /// <summary>
        /// A number kept as text, so ordering or arithmetic on it must parse it outside this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Quilometragem", DbType = "VarChar(40)")]
        public string Quilometragem
        {
            get
            {
                return this._Quilometragem;
            }
            set
            {
                if ((this._Quilometragem != value))
                {
                    this.SendPropertyChanging();
                    this._Quilometragem = value;
                    this.SendPropertyChanged("Quilometragem");
                }
            }
        }

        /// <summary>
        /// The foreign-key side of the UsuarioInmetro association named in the AssociationAttribute
        /// further down. The Int column allows null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodInspetor", DbType = "Int")]
        public System.Nullable<int> CodInspetor
        {
            get
            {
                return this._CodInspetor;
            }
            set
            {
                // Lifted Nullable<int> inequality: null to 0 counts as a change, while 5 to 5 does
                // not. The check runs before the guard, so setting the same value never throws.
                if ((this._CodInspetor != value))
                {
                    // Once UsuarioInmetro has been loaded or assigned, the key can no longer be
                    // changed directly. To relink the row, assign UsuarioInmetro instead, which
                    // rewrites _CodInspetor itself. The throw happens before SendPropertyChanging,
                    // so no event fires and the field keeps its value.
                    if (this._UsuarioInmetro.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CodInspetor = value;
                    this.SendPropertyChanged("CodInspetor");
                }
            }
        }

        /// <summary>
        /// Foreign-key side of the UsuarioInmetro1 association. It has the same nullable Int column
        /// and the same rules as CodInspetor.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodResponsavelTecnico", DbType = "Int")]
        public System.Nullable<int> CodResponsavelTecnico
        {
            get
            {
                return this._CodResponsavelTecnico;
            }
            set
            {
                // A different value is needed to reach the guard. Assigning the value already
                // stored returns quietly, even when the reference is loaded.
                if ((this._CodResponsavelTecnico != value))
                {
                    // Guards with _UsuarioInmetro1, not _UsuarioInmetro. The two keys are locked
                    // independently, so loading one association leaves the other key writable.
                    if (this._UsuarioInmetro1.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CodResponsavelTecnico = value;
                    this.SendPropertyChanged("CodResponsavelTecnico");
                }
            }
        }

        /// <summary>
        /// First of the measurement properties. All of them are strings mapped to VarChar(40) and
        /// use the plain compare, notify, write, notify setter, with no parsing or range check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemEixoEsq1", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemEixoEsq1
		{
			get
			{
				return this._FSForcaMaximaFrenagemEixoEsq1;
			}
			set
			{
				// An empty string and null differ under this comparison. Clearing a value from ""
				// to null therefore raises both events and changes what is stored.
				if ((this._FSForcaMaximaFrenagemEixoEsq1 != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemEixoEsq1 = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemEixoEsq1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemEixoDir1", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemEixoDir1
		{
			get
			{
				return this._FSForcaMaximaFrenagemEixoDir1;
			}
			set
			{
				if ((this._FSForcaMaximaFrenagemEixoDir1 != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemEixoDir1 = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemEixoDir1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemEixoEsq2", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemEixoEsq2
		{
			get
			{
				return this._FSForcaMaximaFrenagemEixoEsq2;
			}
			set
			{
				if ((this._FSForcaMaximaFrenagemEixoEsq2 != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemEixoEsq2 = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemEixoEsq2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemEixoDir2", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemEixoDir2
		{
			get
			{
				return this._FSForcaMaximaFrenagemEixoDir2;
			}
			set
			{
				if ((this._FSForcaMaximaFrenagemEixoDir2 != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemEixoDir2 = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemEixoDir2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemEixoEsq3", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemEixoEsq3
		{
			get
			{
				return this._FSForcaMaximaFrenagemEixoEsq3;
			}
			set
			{
				if ((this._FSForcaMaximaFrenagemEixoEsq3 != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemEixoEsq3 = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemEixoEsq3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemEixoDir3", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemEixoDir3
		{
			get
			{
				return this._FSForcaMaximaFrenagemEixoDir3;
			}
			set
			{
				if ((this._FSForcaMaximaFrenagemEixoDir3 != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemEixoDir3 = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemEixoDir3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemEixoEsq4", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemEixoEsq4
		{
			get
			{
				return this._FSForcaMaximaFrenagemEixoEsq4;
			}
			set
			{
				if ((this._FSForcaMaximaFrenagemEixoEsq4 != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemEixoEsq4 = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemEixoEsq4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemEixoDir4", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemEixoDir4
		{
			get
			{
				return this._FSForcaMaximaFrenagemEixoDir4;
			}
			set
			{
				if ((this._FSForcaMaximaFrenagemEixoDir4 != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemEixoDir4 = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemEixoDir4");
				}
			}
		}
		
		/// <summary>
		/// The unit for the FSForcaMaximaFrenagem group is a separate column. Changing it does not
		/// touch or convert the eight values it describes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSForcaMaximaFrenagemUnidade", DbType="VarChar(40)")]
		public string FSForcaMaximaFrenagemUnidade
		{
			get
			{
				return this._FSForcaMaximaFrenagemUnidade;
			}
			set
			{
				if ((this._FSForcaMaximaFrenagemUnidade != value))
				{
					this.SendPropertyChanging();
					this._FSForcaMaximaFrenagemUnidade = value;
					this.SendPropertyChanged("FSForcaMaximaFrenagemUnidade");
				}
			}
		}
		
		/// <summary>
		/// Second FS-prefixed Esq/Dir group. Its properties mirror the fields one to one, indexes 1
		/// to 4.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoEsq1", DbType="VarChar(40)")]
		public string FSPesoRodaEixoEsq1
		{
			get
			{
				return this._FSPesoRodaEixoEsq1;
			}
			set
			{
				if ((this._FSPesoRodaEixoEsq1 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoEsq1 = value;
					this.SendPropertyChanged("FSPesoRodaEixoEsq1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoDir1", DbType="VarChar(40)")]
		public string FSPesoRodaEixoDir1
		{
			get
			{
				return this._FSPesoRodaEixoDir1;
			}
			set
			{
				if ((this._FSPesoRodaEixoDir1 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoDir1 = value;
					this.SendPropertyChanged("FSPesoRodaEixoDir1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoEsq2", DbType="VarChar(40)")]
		public string FSPesoRodaEixoEsq2
		{
			get
			{
				return this._FSPesoRodaEixoEsq2;
			}
			set
			{
				if ((this._FSPesoRodaEixoEsq2 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoEsq2 = value;
					this.SendPropertyChanged("FSPesoRodaEixoEsq2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoDir2", DbType="VarChar(40)")]
		public string FSPesoRodaEixoDir2
		{
			get
			{
				return this._FSPesoRodaEixoDir2;
			}
			set
			{
				if ((this._FSPesoRodaEixoDir2 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoDir2 = value;
					this.SendPropertyChanged("FSPesoRodaEixoDir2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoEsq3", DbType="VarChar(40)")]
		public string FSPesoRodaEixoEsq3
		{
			get
			{
				return this._FSPesoRodaEixoEsq3;
			}
			set
			{
				if ((this._FSPesoRodaEixoEsq3 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoEsq3 = value;
					this.SendPropertyChanged("FSPesoRodaEixoEsq3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoDir3", DbType="VarChar(40)")]
		public string FSPesoRodaEixoDir3
		{
			get
			{
				return this._FSPesoRodaEixoDir3;
			}
			set
			{
				if ((this._FSPesoRodaEixoDir3 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoDir3 = value;
					this.SendPropertyChanged("FSPesoRodaEixoDir3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoEsq4", DbType="VarChar(40)")]
		public string FSPesoRodaEixoEsq4
		{
			get
			{
				return this._FSPesoRodaEixoEsq4;
			}
			set
			{
				if ((this._FSPesoRodaEixoEsq4 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoEsq4 = value;
					this.SendPropertyChanged("FSPesoRodaEixoEsq4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoDir4", DbType="VarChar(40)")]
		public string FSPesoRodaEixoDir4
		{
			get
			{
				return this._FSPesoRodaEixoDir4;
			}
			set
			{
				if ((this._FSPesoRodaEixoDir4 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoDir4 = value;
					this.SendPropertyChanged("FSPesoRodaEixoDir4");
				}
			}
		}
		
		/// <summary>
		/// Unit column for the FSPesoRodaEixo values above. As with the other units, the class
		/// never checks it for consistency.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoRodaEixoUnidade", DbType="VarChar(40)")]
		public string FSPesoRodaEixoUnidade
		{
			get
			{
				return this._FSPesoRodaEixoUnidade;
			}
			set
			{
				if ((this._FSPesoRodaEixoUnidade != value))
				{
					this.SendPropertyChanging();
					this._FSPesoRodaEixoUnidade = value;
					this.SendPropertyChanged("FSPesoRodaEixoUnidade");
				}
			}
		}
		
		/// <summary>
		/// FSEficienciaRoda group. Its values are text, so a percentage sign or decimal comma is
		/// stored exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaEixoEsq1", DbType="VarChar(40)")]
		public string FSEficienciaRodaEixoEsq1
		{
			get
			{
				return this._FSEficienciaRodaEixoEsq1;
			}
			set
			{
				if ((this._FSEficienciaRodaEixoEsq1 != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaEixoEsq1 = value;
					this.SendPropertyChanged("FSEficienciaRodaEixoEsq1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaEixoDir1", DbType="VarChar(40)")]
		public string FSEficienciaRodaEixoDir1
		{
			get
			{
				return this._FSEficienciaRodaEixoDir1;
			}
			set
			{
				if ((this._FSEficienciaRodaEixoDir1 != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaEixoDir1 = value;
					this.SendPropertyChanged("FSEficienciaRodaEixoDir1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaEixoEsq2", DbType="VarChar(40)")]
		public string FSEficienciaRodaEixoEsq2
		{
			get
			{
				return this._FSEficienciaRodaEixoEsq2;
			}
			set
			{
				if ((this._FSEficienciaRodaEixoEsq2 != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaEixoEsq2 = value;
					this.SendPropertyChanged("FSEficienciaRodaEixoEsq2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaEixoDir2", DbType="VarChar(40)")]
		public string FSEficienciaRodaEixoDir2
		{
			get
			{
				return this._FSEficienciaRodaEixoDir2;
			}
			set
			{
				if ((this._FSEficienciaRodaEixoDir2 != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaEixoDir2 = value;
					this.SendPropertyChanged("FSEficienciaRodaEixoDir2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaEixoEsq3", DbType="VarChar(40)")]
		public string FSEficienciaRodaEixoEsq3
		{
			get
			{
				return this._FSEficienciaRodaEixoEsq3;
			}
			set
			{
				if ((this._FSEficienciaRodaEixoEsq3 != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaEixoEsq3 = value;
					this.SendPropertyChanged("FSEficienciaRodaEixoEsq3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaEixoDir3", DbType="VarChar(40)")]
		public string FSEficienciaRodaEixoDir3
		{
			get
			{
				return this._FSEficienciaRodaEixoDir3;
			}
			set
			{
				if ((this._FSEficienciaRodaEixoDir3 != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaEixoDir3 = value;
					this.SendPropertyChanged("FSEficienciaRodaEixoDir3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaEixoEsq4", DbType="VarChar(40)")]
		public string FSEficienciaRodaEixoEsq4
		{
			get
			{
				return this._FSEficienciaRodaEixoEsq4;
			}
			set
			{
				if ((this._FSEficienciaRodaEixoEsq4 != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaEixoEsq4 = value;
					this.SendPropertyChanged("FSEficienciaRodaEixoEsq4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaEixoDir4", DbType="VarChar(40)")]
		public string FSEficienciaRodaEixoDir4
		{
			get
			{
				return this._FSEficienciaRodaEixoDir4;
			}
			set
			{
				if ((this._FSEficienciaRodaEixoDir4 != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaEixoDir4 = value;
					this.SendPropertyChanged("FSEficienciaRodaEixoDir4");
				}
			}
		}
		
		/// <summary>
		/// Note the property name FSEficienciaRodaUnidade, without Eixo. Code that builds property
		/// names from a pattern has to special-case it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaRodaUnidade", DbType="VarChar(40)")]
		public string FSEficienciaRodaUnidade
		{
			get
			{
				return this._FSEficienciaRodaUnidade;
			}
			set
			{
				if ((this._FSEficienciaRodaUnidade != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaRodaUnidade = value;
					this.SendPropertyChanged("FSEficienciaRodaUnidade");
				}
			}
		}
		
		/// <summary>
		/// Single-value-per-index group. Index 1 to 4 maps straight to the suffix, so four
		/// properties must be read to cover all indexes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSDesequilibrioFreioServicoEixo1", DbType="VarChar(40)")]
		public string FSDesequilibrioFreioServicoEixo1
		{
			get
			{
				return this._FSDesequilibrioFreioServicoEixo1;
			}
			set
			{
				if ((this._FSDesequilibrioFreioServicoEixo1 != value))
				{
					this.SendPropertyChanging();
					this._FSDesequilibrioFreioServicoEixo1 = value;
					this.SendPropertyChanged("FSDesequilibrioFreioServicoEixo1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSDesequilibrioFreioServicoEixo2", DbType="VarChar(40)")]
		public string FSDesequilibrioFreioServicoEixo2
		{
			get
			{
				return this._FSDesequilibrioFreioServicoEixo2;
			}
			set
			{
				if ((this._FSDesequilibrioFreioServicoEixo2 != value))
				{
					this.SendPropertyChanging();
					this._FSDesequilibrioFreioServicoEixo2 = value;
					this.SendPropertyChanged("FSDesequilibrioFreioServicoEixo2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSDesequilibrioFreioServicoEixo3", DbType="VarChar(40)")]
		public string FSDesequilibrioFreioServicoEixo3
		{
			get
			{
				return this._FSDesequilibrioFreioServicoEixo3;
			}
			set
			{
				if ((this._FSDesequilibrioFreioServicoEixo3 != value))
				{
					this.SendPropertyChanging();
					this._FSDesequilibrioFreioServicoEixo3 = value;
					this.SendPropertyChanged("FSDesequilibrioFreioServicoEixo3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSDesequilibrioFreioServicoEixo4", DbType="VarChar(40)")]
		public string FSDesequilibrioFreioServicoEixo4
		{
			get
			{
				return this._FSDesequilibrioFreioServicoEixo4;
			}
			set
			{
				if ((this._FSDesequilibrioFreioServicoEixo4 != value))
				{
					this.SendPropertyChanging();
					this._FSDesequilibrioFreioServicoEixo4 = value;
					this.SendPropertyChanged("FSDesequilibrioFreioServicoEixo4");
				}
			}
		}
		
		/// <summary>
		/// Limit for the group above, stored as text. Any comparison with the four values happens
		/// elsewhere, after parsing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSDesequilibrioFreioServicoEixoLimite", DbType="VarChar(40)")]
		public string FSDesequilibrioFreioServicoEixoLimite
		{
			get
			{
				return this._FSDesequilibrioFreioServicoEixoLimite;
			}
			set
			{
				if ((this._FSDesequilibrioFreioServicoEixoLimite != value))
				{
					this.SendPropertyChanging();
					this._FSDesequilibrioFreioServicoEixoLimite = value;
					this.SendPropertyChanged("FSDesequilibrioFreioServicoEixoLimite");
				}
			}
		}
		
		/// <summary>
		/// Unit for the FSDesequilibrioFreioServico group, and independent of the Limite column
		/// beside it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSDesequilibrioFreioServicoEixoUnidade", DbType="VarChar(40)")]
		public string FSDesequilibrioFreioServicoEixoUnidade
		{
			get
			{
				return this._FSDesequilibrioFreioServicoEixoUnidade;
			}
			set
			{
				if ((this._FSDesequilibrioFreioServicoEixoUnidade != value))
				{
					this.SendPropertyChanging();
					this._FSDesequilibrioFreioServicoEixoUnidade = value;
					this.SendPropertyChanged("FSDesequilibrioFreioServicoEixoUnidade");
				}
			}
		}
		
		/// <summary>
		/// FSPesoEixo values, one per index, read or written individually.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoEixo1", DbType="VarChar(40)")]
		public string FSPesoEixo1
		{
			get
			{
				return this._FSPesoEixo1;
			}
			set
			{
				if ((this._FSPesoEixo1 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoEixo1 = value;
					this.SendPropertyChanged("FSPesoEixo1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoEixo2", DbType="VarChar(40)")]
		public string FSPesoEixo2
		{
			get
			{
				return this._FSPesoEixo2;
			}
			set
			{
				if ((this._FSPesoEixo2 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoEixo2 = value;
					this.SendPropertyChanged("FSPesoEixo2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoEixo3", DbType="VarChar(40)")]
		public string FSPesoEixo3
		{
			get
			{
				return this._FSPesoEixo3;
			}
			set
			{
				if ((this._FSPesoEixo3 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoEixo3 = value;
					this.SendPropertyChanged("FSPesoEixo3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoEixo4", DbType="VarChar(40)")]
		public string FSPesoEixo4
		{
			get
			{
				return this._FSPesoEixo4;
			}
			set
			{
				if ((this._FSPesoEixo4 != value))
				{
					this.SendPropertyChanging();
					this._FSPesoEixo4 = value;
					this.SendPropertyChanged("FSPesoEixo4");
				}
			}
		}
		
		/// <summary>
		/// The unit shared by FSPesoEixo1 to FSPesoEixo4.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSPesoEixoUnidade", DbType="VarChar(40)")]
		public string FSPesoEixoUnidade
		{
			get
			{
				return this._FSPesoEixoUnidade;
			}
			set
			{
				if ((this._FSPesoEixoUnidade != value))
				{
					this.SendPropertyChanging();
					this._FSPesoEixoUnidade = value;
					this.SendPropertyChanged("FSPesoEixoUnidade");
				}
			}
		}

        /// <summary>
        /// FSEficienciaFrenagemEixo values. This group has a unit column but no limit column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSEficienciaFrenagemEixo1", DbType = "VarChar(40)")]
        public string FSEficienciaFrenagemEixo1
        {
            get
            {
                return this._FSEficienciaFrenagemEixo1;
            }
            set
            {
                if ((this._FSEficienciaFrenagemEixo1 != value))
                {
                    this.SendPropertyChanging();
                    this._FSEficienciaFrenagemEixo1 = value;
                    this.SendPropertyChanged("FSEficienciaFrenagemEixo1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSEficienciaFrenagemEixo2", DbType = "VarChar(40)")]
        public string FSEficienciaFrenagemEixo2
        {
            get
            {
                return this._FSEficienciaFrenagemEixo2;
            }
            set
            {
                if ((this._FSEficienciaFrenagemEixo2 != value))
                {
                    this.SendPropertyChanging();
                    this._FSEficienciaFrenagemEixo2 = value;
                    this.SendPropertyChanged("FSEficienciaFrenagemEixo2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSEficienciaFrenagemEixo3", DbType = "VarChar(40)")]
        public string FSEficienciaFrenagemEixo3
        {
            get
            {
                return this._FSEficienciaFrenagemEixo3;
            }
            set
            {
                if ((this._FSEficienciaFrenagemEixo3 != value))
                {
                    this.SendPropertyChanging();
                    this._FSEficienciaFrenagemEixo3 = value;
                    this.SendPropertyChanged("FSEficienciaFrenagemEixo3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSEficienciaFrenagemEixo4", DbType = "VarChar(40)")]
        public string FSEficienciaFrenagemEixo4
        {
            get
            {
                return this._FSEficienciaFrenagemEixo4;
            }
            set
            {
                if ((this._FSEficienciaFrenagemEixo4 != value))
                {
                    this.SendPropertyChanging();
                    this._FSEficienciaFrenagemEixo4 = value;
                    this.SendPropertyChanged("FSEficienciaFrenagemEixo4");
                }
            }
        }

        /// <summary>
        /// Unit for the four FSEficienciaFrenagemEixo values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSEficienciaFrenagemEixoUnidade", DbType = "VarChar(40)")]
        public string FSEficienciaFrenagemEixoUnidade
        {
            get
            {
                return this._FSEficienciaFrenagemEixoUnidade;
            }
            set
            {
                if ((this._FSEficienciaFrenagemEixoUnidade != value))
                {
                    this.SendPropertyChanging();
                    this._FSEficienciaFrenagemEixoUnidade = value;
                    this.SendPropertyChanged("FSEficienciaFrenagemEixoUnidade");
                }
            }
        }

        /// <summary>
        /// A single total rather than a per-index value, with its unit in the next property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSForcaTotalFrenagem", DbType = "VarChar(40)")]
        public string FSForcaTotalFrenagem
        {
            get
            {
                return this._FSForcaTotalFrenagem;
            }
            set
            {
                if ((this._FSForcaTotalFrenagem != value))
                {
                    this.SendPropertyChanging();
                    this._FSForcaTotalFrenagem = value;
                    this.SendPropertyChanged("FSForcaTotalFrenagem");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSForcaTotalFrenagemUnidade", DbType = "VarChar(40)")]
        public string FSForcaTotalFrenagemUnidade
        {
            get
            {
                return this._FSForcaTotalFrenagemUnidade;
            }
            set
            {
                if ((this._FSForcaTotalFrenagemUnidade != value))
                {
                    this.SendPropertyChanging();
                    this._FSForcaTotalFrenagemUnidade = value;
                    this.SendPropertyChanged("FSForcaTotalFrenagemUnidade");
                }
            }
        }

        /// <summary>
        /// A single text value with its own unit column; the class never relates it to the
        /// per-index FSPesoEixo values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSPesoBruto", DbType = "VarChar(40)")]
        public string FSPesoBruto
        {
            get
            {
                return this._FSPesoBruto;
            }
            set
            {
                if ((this._FSPesoBruto != value))
                {
                    this.SendPropertyChanging();
                    this._FSPesoBruto = value;
                    this.SendPropertyChanged("FSPesoBruto");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSPesoBrutoUnidade", DbType = "VarChar(40)")]
        public string FSPesoBrutoUnidade
        {
            get
            {
                return this._FSPesoBrutoUnidade;
            }
            set
            {
                if ((this._FSPesoBrutoUnidade != value))
                {
                    this.SendPropertyChanging();
                    this._FSPesoBrutoUnidade = value;
                    this.SendPropertyChanged("FSPesoBrutoUnidade");
                }
            }
        }

        /// <summary>
        /// Total value whose limit and unit follow as separate properties. All three are written
        /// independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaTotalFrenagem", DbType="VarChar(40)")]
		public string FSEficienciaTotalFrenagem
		{
			get
			{
				return this._FSEficienciaTotalFrenagem;
			}
			set
			{
				if ((this._FSEficienciaTotalFrenagem != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaTotalFrenagem = value;
					this.SendPropertyChanged("FSEficienciaTotalFrenagem");
				}
			}
		}
		
		/// <summary>
		/// The limit is stored as text beside the value it bounds, and the class never evaluates
		/// it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaTotalFrenagemLimite", DbType="VarChar(40)")]
		public string FSEficienciaTotalFrenagemLimite
		{
			get
			{
				return this._FSEficienciaTotalFrenagemLimite;
			}
			set
			{
				if ((this._FSEficienciaTotalFrenagemLimite != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaTotalFrenagemLimite = value;
					this.SendPropertyChanged("FSEficienciaTotalFrenagemLimite");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEficienciaTotalFrenagemUnidade", DbType="VarChar(40)")]
		public string FSEficienciaTotalFrenagemUnidade
		{
			get
			{
				return this._FSEficienciaTotalFrenagemUnidade;
			}
			set
			{
				if ((this._FSEficienciaTotalFrenagemUnidade != value))
				{
					this.SendPropertyChanging();
					this._FSEficienciaTotalFrenagemUnidade = value;
					this.SendPropertyChanged("FSEficienciaTotalFrenagemUnidade");
				}
			}
		}
		
		/// <summary>
		/// S-prefixed Esq/Dir group. Each index has one Esq and one Dir property, eight in all,
		/// plus one unit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoEsq1", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoEsq1
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoEsq1;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoEsq1 != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoEsq1 = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoEsq1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoDir1", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoDir1
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoDir1;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoDir1 != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoDir1 = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoDir1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoEsq2", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoEsq2
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoEsq2;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoEsq2 != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoEsq2 = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoEsq2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoDir2", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoDir2
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoDir2;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoDir2 != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoDir2 = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoDir2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoEsq3", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoEsq3
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoEsq3;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoEsq3 != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoEsq3 = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoEsq3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoDir3", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoDir3
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoDir3;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoDir3 != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoDir3 = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoDir3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoEsq4", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoEsq4
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoEsq4;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoEsq4 != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoEsq4 = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoEsq4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoDir4", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoDir4
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoDir4;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoDir4 != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoDir4 = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoDir4");
				}
			}
		}
		
		/// <summary>
		/// Unit shared by the eight SPesoDinamicoMinimoEixo values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPesoDinamicoMinimoEixoUnidade", DbType="VarChar(40)")]
		public string SPesoDinamicoMinimoEixoUnidade
		{
			get
			{
				return this._SPesoDinamicoMinimoEixoUnidade;
			}
			set
			{
				if ((this._SPesoDinamicoMinimoEixoUnidade != value))
				{
					this.SendPropertyChanging();
					this._SPesoDinamicoMinimoEixoUnidade = value;
					this.SendPropertyChanged("SPesoDinamicoMinimoEixoUnidade");
				}
			}
		}
		
		/// <summary>
		/// S-prefixed efficiency Esq/Dir group for indexes 1 to 4.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoEsq1", DbType="VarChar(40)")]
		public string SEficienciaEixoEsq1
		{
			get
			{
				return this._SEficienciaEixoEsq1;
			}
			set
			{
				if ((this._SEficienciaEixoEsq1 != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoEsq1 = value;
					this.SendPropertyChanged("SEficienciaEixoEsq1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoDir1", DbType="VarChar(40)")]
		public string SEficienciaEixoDir1
		{
			get
			{
				return this._SEficienciaEixoDir1;
			}
			set
			{
				if ((this._SEficienciaEixoDir1 != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoDir1 = value;
					this.SendPropertyChanged("SEficienciaEixoDir1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoEsq2", DbType="VarChar(40)")]
		public string SEficienciaEixoEsq2
		{
			get
			{
				return this._SEficienciaEixoEsq2;
			}
			set
			{
				if ((this._SEficienciaEixoEsq2 != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoEsq2 = value;
					this.SendPropertyChanged("SEficienciaEixoEsq2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoDir2", DbType="VarChar(40)")]
		public string SEficienciaEixoDir2
		{
			get
			{
				return this._SEficienciaEixoDir2;
			}
			set
			{
				if ((this._SEficienciaEixoDir2 != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoDir2 = value;
					this.SendPropertyChanged("SEficienciaEixoDir2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoEsq3", DbType="VarChar(40)")]
		public string SEficienciaEixoEsq3
		{
			get
			{
				return this._SEficienciaEixoEsq3;
			}
			set
			{
				if ((this._SEficienciaEixoEsq3 != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoEsq3 = value;
					this.SendPropertyChanged("SEficienciaEixoEsq3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoDir3", DbType="VarChar(40)")]
		public string SEficienciaEixoDir3
		{
			get
			{
				return this._SEficienciaEixoDir3;
			}
			set
			{
				if ((this._SEficienciaEixoDir3 != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoDir3 = value;
					this.SendPropertyChanged("SEficienciaEixoDir3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoEsq4", DbType="VarChar(40)")]
		public string SEficienciaEixoEsq4
		{
			get
			{
				return this._SEficienciaEixoEsq4;
			}
			set
			{
				if ((this._SEficienciaEixoEsq4 != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoEsq4 = value;
					this.SendPropertyChanged("SEficienciaEixoEsq4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoDir4", DbType="VarChar(40)")]
		public string SEficienciaEixoDir4
		{
			get
			{
				return this._SEficienciaEixoDir4;
			}
			set
			{
				if ((this._SEficienciaEixoDir4 != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoDir4 = value;
					this.SendPropertyChanged("SEficienciaEixoDir4");
				}
			}
		}
		
		/// <summary>
		/// Unit for the SEficienciaEixo group. It is declared before the Limite property, the
		/// reverse of the FS groups' order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoUnidade", DbType="VarChar(40)")]
		public string SEficienciaEixoUnidade
		{
			get
			{
				return this._SEficienciaEixoUnidade;
			}
			set
			{
				if ((this._SEficienciaEixoUnidade != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoUnidade = value;
					this.SendPropertyChanged("SEficienciaEixoUnidade");
				}
			}
		}
		
		/// <summary>
		/// Limit for the SEficienciaEixo values, kept as text and never evaluated by the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEficienciaEixoLimite", DbType="VarChar(40)")]
		public string SEficienciaEixoLimite
		{
			get
			{
				return this._SEficienciaEixoLimite;
			}
			set
			{
				if ((this._SEficienciaEixoLimite != value))
				{
					this.SendPropertyChanging();
					this._SEficienciaEixoLimite = value;
					this.SendPropertyChanged("SEficienciaEixoLimite");
				}
			}
		}
		
		/// <summary>
		/// One value per index 1 to 4, followed by a unit and then a limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SDesequilibrioEixo1", DbType="VarChar(40)")]
		public string SDesequilibrioEixo1
		{
			get
			{
				return this._SDesequilibrioEixo1;
			}
			set
			{
				if ((this._SDesequilibrioEixo1 != value))
				{
					this.SendPropertyChanging();
					this._SDesequilibrioEixo1 = value;
					this.SendPropertyChanged("SDesequilibrioEixo1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SDesequilibrioEixo2", DbType="VarChar(40)")]
		public string SDesequilibrioEixo2
		{
			get
			{
				return this._SDesequilibrioEixo2;
			}
			set
			{
				if ((this._SDesequilibrioEixo2 != value))
				{
					this.SendPropertyChanging();
					this._SDesequilibrioEixo2 = value;
					this.SendPropertyChanged("SDesequilibrioEixo2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SDesequilibrioEixo3", DbType="VarChar(40)")]
		public string SDesequilibrioEixo3
		{
			get
			{
				return this._SDesequilibrioEixo3;
			}
			set
			{
				if ((this._SDesequilibrioEixo3 != value))
				{
					this.SendPropertyChanging();
					this._SDesequilibrioEixo3 = value;
					this.SendPropertyChanged("SDesequilibrioEixo3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SDesequilibrioEixo4", DbType="VarChar(40)")]
		public string SDesequilibrioEixo4
		{
			get
			{
				return this._SDesequilibrioEixo4;
			}
			set
			{
				if ((this._SDesequilibrioEixo4 != value))
				{
					this.SendPropertyChanging();
					this._SDesequilibrioEixo4 = value;
					this.SendPropertyChanged("SDesequilibrioEixo4");
				}
			}
		}
		
		/// <summary>
		/// Unit for SDesequilibrioEixo1 to SDesequilibrioEixo4.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SDesequilibrioEixoUnidade", DbType="VarChar(40)")]
		public string SDesequilibrioEixoUnidade
		{
			get
			{
				return this._SDesequilibrioEixoUnidade;
			}
			set
			{
				if ((this._SDesequilibrioEixoUnidade != value))
				{
					this.SendPropertyChanging();
					this._SDesequilibrioEixoUnidade = value;
					this.SendPropertyChanged("SDesequilibrioEixoUnidade");
				}
			}
		}
		
		/// <summary>
		/// Limit for the same group. As elsewhere, the comparison is left to other code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SDesequilibrioEixoLimite", DbType="VarChar(40)")]
		public string SDesequilibrioEixoLimite
		{
			get
			{
				return this._SDesequilibrioEixoLimite;
			}
			set
			{
				if ((this._SDesequilibrioEixoLimite != value))
				{
					this.SendPropertyChanging();
					this._SDesequilibrioEixoLimite = value;
					this.SendPropertyChanged("SDesequilibrioEixoLimite");
				}
			}
		}
		
		/// <summary>
		/// FE-prefixed Esq/Dir group. Its layout matches the FSForcaMaximaFrenagem group: eight
		/// values and one unit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemEixoEsq1", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemEixoEsq1
		{
			get
			{
				return this._FEForcaMaximaFrenagemEixoEsq1;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemEixoEsq1 != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemEixoEsq1 = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemEixoEsq1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemEixoDir1", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemEixoDir1
		{
			get
			{
				return this._FEForcaMaximaFrenagemEixoDir1;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemEixoDir1 != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemEixoDir1 = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemEixoDir1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemEixoEsq2", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemEixoEsq2
		{
			get
			{
				return this._FEForcaMaximaFrenagemEixoEsq2;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemEixoEsq2 != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemEixoEsq2 = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemEixoEsq2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemEixoDir2", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemEixoDir2
		{
			get
			{
				return this._FEForcaMaximaFrenagemEixoDir2;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemEixoDir2 != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemEixoDir2 = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemEixoDir2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemEixoEsq3", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemEixoEsq3
		{
			get
			{
				return this._FEForcaMaximaFrenagemEixoEsq3;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemEixoEsq3 != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemEixoEsq3 = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemEixoEsq3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemEixoDir3", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemEixoDir3
		{
			get
			{
				return this._FEForcaMaximaFrenagemEixoDir3;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemEixoDir3 != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemEixoDir3 = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemEixoDir3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemEixoEsq4", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemEixoEsq4
		{
			get
			{
				return this._FEForcaMaximaFrenagemEixoEsq4;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemEixoEsq4 != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemEixoEsq4 = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemEixoEsq4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemEixoDir4", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemEixoDir4
		{
			get
			{
				return this._FEForcaMaximaFrenagemEixoDir4;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemEixoDir4 != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemEixoDir4 = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemEixoDir4");
				}
			}
		}
		
		/// <summary>
		/// Unit for the eight FEForcaMaximaFrenagem values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEForcaMaximaFrenagemUnidade", DbType="VarChar(40)")]
		public string FEForcaMaximaFrenagemUnidade
		{
			get
			{
				return this._FEForcaMaximaFrenagemUnidade;
			}
			set
			{
				if ((this._FEForcaMaximaFrenagemUnidade != value))
				{
					this.SendPropertyChanging();
					this._FEForcaMaximaFrenagemUnidade = value;
					this.SendPropertyChanged("FEForcaMaximaFrenagemUnidade");
				}
			}
		}
		
		/// <summary>
		/// Single FE total; the next two properties give its limit and unit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEEficienciaTotalFrenagem", DbType="VarChar(40)")]
		public string FEEficienciaTotalFrenagem
		{
			get
			{
				return this._FEEficienciaTotalFrenagem;
			}
			set
			{
				if ((this._FEEficienciaTotalFrenagem != value))
				{
					this.SendPropertyChanging();
					this._FEEficienciaTotalFrenagem = value;
					this.SendPropertyChanged("FEEficienciaTotalFrenagem");
				}
			}
		}
		
		/// <summary>
		/// Limit text for FEEficienciaTotalFrenagem.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEEficienciaTotalFrenagemLimite", DbType="VarChar(40)")]
		public string FEEficienciaTotalFrenagemLimite
		{
			get
			{
				return this._FEEficienciaTotalFrenagemLimite;
			}
			set
			{
				if ((this._FEEficienciaTotalFrenagemLimite != value))
				{
					this.SendPropertyChanging();
					this._FEEficienciaTotalFrenagemLimite = value;
					this.SendPropertyChanged("FEEficienciaTotalFrenagemLimite");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEEficienciaTotalFrenagemUnidade", DbType="VarChar(40)")]
		public string FEEficienciaTotalFrenagemUnidade
		{
			get
			{
				return this._FEEficienciaTotalFrenagemUnidade;
			}
			set
			{
				if ((this._FEEficienciaTotalFrenagemUnidade != value))
				{
					this.SendPropertyChanging();
					this._FEEficienciaTotalFrenagemUnidade = value;
					this.SendPropertyChanged("FEEficienciaTotalFrenagemUnidade");
				}
			}
		}
		
		/// <summary>
		/// One value per index 1 to 4, followed by a limit and then a unit, the same order the FS
		/// groups use.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlinhamentoEixo1", DbType="VarChar(40)")]
		public string AlinhamentoEixo1
		{
			get
			{
				return this._AlinhamentoEixo1;
			}
			set
			{
				if ((this._AlinhamentoEixo1 != value))
				{
					this.SendPropertyChanging();
					this._AlinhamentoEixo1 = value;
					this.SendPropertyChanged("AlinhamentoEixo1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlinhamentoEixo2", DbType="VarChar(40)")]
		public string AlinhamentoEixo2
		{
			get
			{
				return this._AlinhamentoEixo2;
			}
			set
			{
				if ((this._AlinhamentoEixo2 != value))
				{
					this.SendPropertyChanging();
					this._AlinhamentoEixo2 = value;
					this.SendPropertyChanged("AlinhamentoEixo2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlinhamentoEixo3", DbType="VarChar(40)")]
		public string AlinhamentoEixo3
		{
			get
			{
				return this._AlinhamentoEixo3;
			}
			set
			{
				if ((this._AlinhamentoEixo3 != value))
				{
					this.SendPropertyChanging();
					this._AlinhamentoEixo3 = value;
					this.SendPropertyChanged("AlinhamentoEixo3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlinhamentoEixo4", DbType="VarChar(40)")]
		public string AlinhamentoEixo4
		{
			get
			{
				return this._AlinhamentoEixo4;
			}
			set
			{
				if ((this._AlinhamentoEixo4 != value))
				{
					this.SendPropertyChanging();
					this._AlinhamentoEixo4 = value;
					this.SendPropertyChanged("AlinhamentoEixo4");
				}
			}
		}
		
		/// <summary>
		/// Limit shared by AlinhamentoEixo1 to AlinhamentoEixo4.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlinhamentoEixoLimite", DbType="VarChar(40)")]
		public string AlinhamentoEixoLimite
		{
			get
			{
				return this._AlinhamentoEixoLimite;
			}
			set
			{
				if ((this._AlinhamentoEixoLimite != value))
				{
					this.SendPropertyChanging();
					this._AlinhamentoEixoLimite = value;
					this.SendPropertyChanged("AlinhamentoEixoLimite");
				}
			}
		}
		
		/// <summary>
		/// Unit for the four AlinhamentoEixo values; this property ends the measurement block.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlinhamentoEixoUnidade", DbType="VarChar(40)")]
		public string AlinhamentoEixoUnidade
		{
			get
			{
				return this._AlinhamentoEixoUnidade;
			}
			set
			{
				if ((this._AlinhamentoEixoUnidade != value))
				{
					this.SendPropertyChanging();
					this._AlinhamentoEixoUnidade = value;
					this.SendPropertyChanged("AlinhamentoEixoUnidade");
				}
			}
		}

        /// <summary>
        /// VarChar(50) column. As elsewhere, the length is enforced only by the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodigoEquipamento", DbType = "VarChar(50)")]
        public string CodigoEquipamento
        {
            get
            {
                return this._CodigoEquipamento;
            }
            set
            {
                if ((this._CodigoEquipamento != value))
                {
                    this.SendPropertyChanging();
                    this._CodigoEquipamento = value;
                    this.SendPropertyChanged("CodigoEquipamento");
                }
            }
        }

        /// <summary>
        /// Also VarChar(50). The value is stored exactly as given and never parsed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VersaoSoftware", DbType = "VarChar(50)")]
        public string VersaoSoftware
        {
            get
            {
                return this._VersaoSoftware;
            }
            set
            {
                if ((this._VersaoSoftware != value))
                {
                    this.SendPropertyChanging();
                    this._VersaoSoftware = value;
                    this.SendPropertyChanged("VersaoSoftware");
                }
            }
        }

        /// <summary>
        /// A plain nullable key with no association and no reference guard, so it can be changed at
        /// any time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodUsuarioPortalInspetor", DbType = "Int")]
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

        /// <summary>
        /// Also a plain nullable key with no association. Assigning it never throws, unlike
        /// CodResponsavelTecnico.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodUsuarioPortalResponsavelTecnico", DbType = "Int")]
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
        /// Links this row to a UsuarioInmetro through CodInspetor = CodUsuarioInmetro. IsForeignKey
        /// marks this class as the child side, and the parent lists its child rows in its
        /// RelatorioLinha collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsuarioInmetro_RelatorioLinha", Storage="_UsuarioInmetro", ThisKey="CodInspetor", OtherKey="CodUsuarioInmetro", IsForeignKey=true)]
        public UsuarioInmetro UsuarioInmetro
        {
            get
            {
                // Reading Entity may trigger a deferred load of the related user when the row came
                // from a DataContext that allows it.
                return this._UsuarioInmetro.Entity;
            }
            set
            {
                // The old reference is captured before any change, so it can be detached from its
                // collection afterwards.
                UsuarioInmetro previousValue = this._UsuarioInmetro.Entity;
                // Work is done when the reference changes or when nothing has been loaded or
                // assigned yet. Assigning null to a new object therefore still runs: it marks the
                // reference as assigned and sets _CodInspetor to null. From then on the
                // CodInspetor setter refuses direct changes.
                if (((previousValue != value) 
                            || (this._UsuarioInmetro.HasLoadedOrAssignedValue == false)))
                {
                    // Raised before anything is detached, so listeners see the object before any
                    // of the association changes.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing Entity before calling Remove matters. If Remove calls back into
                        // this setter with null, that call finds null already stored and returns
                        // without doing anything.
                        this._UsuarioInmetro.Entity = null;
                        // Takes this row out of the old user's RelatorioLinha collection, so that
                        // the user no longer lists it.
                        previousValue.RelatorioLinha.Remove(this);
                    }
                    // Entity is stored before Add for the same reason. A call back from Add with
                    // this value finds it already set and returns.
                    this._UsuarioInmetro.Entity = value;
                    if ((value != null))
                    {
                        value.RelatorioLinha.Add(this);
                        // Writes the field, not the CodInspetor property, because the property's
                        // guard would now throw. For a user whose CodUsuarioInmetro is 7,
                        // _CodInspetor becomes 7.
                        this._CodInspetor = value.CodUsuarioInmetro;
                    }
                    else
                    {
                        // Unlinking sets the key to null, so the saved row then has no inspector
                        // link.
                        this._CodInspetor = default(Nullable<int>);
                    }
                    // Only "UsuarioInmetro" is announced. Listeners watching CodInspetor get no
                    // separate PropertyChanged, even though the key changed.
                    this.SendPropertyChanged("UsuarioInmetro");
                }
            }
        }
        /// <summary>
        /// Second link to the same UsuarioInmetro type, through CodResponsavelTecnico. The parent
        /// keeps these rows in a separate collection, RelatorioLinha1, so the two roles never mix.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "UsuarioInmetro_RelatorioLinha1", Storage = "_UsuarioInmetro1", ThisKey = "CodResponsavelTecnico", OtherKey = "CodUsuarioInmetro", IsForeignKey = true)]
        public UsuarioInmetro UsuarioInmetro1
        {
            get
            {
                return this._UsuarioInmetro1.Entity;
            }
            set
            {
                // The previous user is captured before the change, exactly as in UsuarioInmetro.
                UsuarioInmetro previousValue = this._UsuarioInmetro1.Entity;
                // Also runs for a first assignment of null, which marks _UsuarioInmetro1 as
                // assigned and locks CodResponsavelTecnico.
                if (((previousValue != value)
                            || (this._UsuarioInmetro1.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove, so a call back into this setter during Remove
                        // finds nothing to change.
                        this._UsuarioInmetro1.Entity = null;
                        // Removes this row from the old user's RelatorioLinha1 collection, not
                        // from RelatorioLinha.
                        previousValue.RelatorioLinha1.Remove(this);
                    }
                    // Stored before Add, so a call back from Add sees the same value and returns.
                    this._UsuarioInmetro1.Entity = value;
                    if ((value != null))
                    {
                        value.RelatorioLinha1.Add(this);
                        // Direct field write, since the CodResponsavelTecnico setter would throw
                        // now that the reference is assigned.
                        this._CodResponsavelTecnico = value.CodUsuarioInmetro;
                    }
                    else
                    {
                        // Unlinking clears the key, so the row saves with a null
                        // CodResponsavelTecnico.
                        this._CodResponsavelTecnico = default(Nullable<int>);
                    }
                    // Announces only "UsuarioInmetro1"; no notice names CodResponsavelTecnico.
                    this.SendPropertyChanged("UsuarioInmetro1");
                }
            }
        }
        /// <summary>
        /// Raised by every setter before its write, always with the shared empty-name args.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each write with the exact property name. The association setters use their
		/// own names here, not the key names.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Virtual, so a subclass can intercept every pending change. When no handler is attached,
		/// the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the static shared args, so no allocation happens per change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called only after the field has been written, so handlers read the new value through the
		/// property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created on each call to carry the property name, unlike the
				// shared instance used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
