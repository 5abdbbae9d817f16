#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The TableAttribute is what ties this class to dbo.Sincronizacao; without it a DataContext
	/// would not treat instances as rows. The class enforces no rule about the order or range of
	/// its dates and accepts whatever value a setter is given.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sincronizacao")]
	public class Sincronizacao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is passed on every PropertyChanging raise, so setters allocate
		/// nothing for that event. It names no particular property, so a listener learns that this
		/// object is about to change but not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Variaveis


        /// <summary>
        /// On a fresh instance these NOT NULL DateTime fields start at default(DateTime), which is
        /// in year 1. That is below the SQL Server datetime range, which begins in 1753, so each
        /// one needs a real value before a new row is submitted, or the insert fails with an
        /// overflow.
        /// </summary>
        private System.DateTime _DataCarrocaria;

		private System.DateTime _DataCategoria;

		private System.DateTime _DataCombustivel;

		private System.DateTime _DataCor;

		private System.DateTime _DataEspecie;

        private System.DateTime _DataMarcaModelo;

		private System.DateTime _DataTipoVeiculo;

		private System.DateTime _DataKitCAGN;

		private System.DateTime _DataInstaladorGNV;

		private System.DateTime _DataCidade;

		private System.DateTime _DataUF;

		private System.DateTime _DataEscopo;

		private System.DateTime _DataEscopoAcreditacao;

		private System.DateTime _DataGrupoTeste;

		private System.DateTime _DataOrgao;

		private System.DateTime _DataDescontaminadorProdutosPerigosos;

		private System.DateTime _DataPostoCronotacografo;

        /// <summary>
        /// Holds the identity primary key. On a new instance it stays 0 until an insert is
        /// submitted and the generated value is copied back, as set by the mapping on
        /// CodSincronizacao.
        /// </summary>
        private int _CodSincronizacao;

		private System.DateTime _DataGrupoTipoVeiculo;

		private System.DateTime _DataGrupoVistoria;
		
		private System.DateTime _DataCategoriaVeiculo;

		private System.DateTime _DataServico2;

		private System.DateTime _DataCodigoTemporal;

		private System.DateTime _DataTipoInspecaoFrota;

		private System.DateTime _DataModalidadeFrota;

		private System.DateTime _DataFotoProdutoPerigoso;

		private System.DateTime _DataGrupoProdutoPerigoso;

		private System.DateTime _DataTipoEquipamentoProdutoPerigoso;

		private System.DateTime _DataRTQEquipamentoProdutoPerigoso;

		private System.DateTime _DataCaracteristicaVeiculo;

		private System.DateTime _DataFotoLIT;

		private System.DateTime _DataFotoCI;

		private System.DateTime _DataChecklist;

		private System.DateTime _DataFotoCIV;

		private System.DateTime _DataTipoFotoInspecao;

		/// <summary>
		/// Unlike the fields above, these three are nullable and map to SQL Date columns. A row may
		/// leave them empty, and null round-trips as SQL NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _DataAlteracaoPermitidaCSV;

		private System.Nullable<System.DateTime> _DataDadoEspecificoCSV;

		private System.Nullable<System.DateTime> _DataEscopoCSV;

		private System.DateTime _DataApontamentosVistoriaSCLV;

        #endregion

        /// <summary>
        /// Must stay parameterless because LINQ to SQL uses it to build instances when reading
        /// rows. Every column names a Storage field, so loaded values go straight into the fields
        /// and no change events fire while a row is materialised.
        /// </summary>
        public Sincronizacao()
		{
		}
		
		/// <summary>
		/// Storage names the field LINQ to SQL reads and writes directly, bypassing this property.
		/// DbType records the column as a non-null datetime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCarrocaria", DbType="DateTime NOT NULL")]
		public System.DateTime DataCarrocaria
		{
			get
			{
				return this._DataCarrocaria;
			}
			set
			{
				// Skips everything when the value is unchanged. Assigning the date already held
				// raises no events, so that assignment never marks the row as modified.
				if ((this._DataCarrocaria != value))
				{
					// PropertyChanging has to come before the write. At this point a tracker
					// listening to it can still capture the old value, which it needs to work out
					// what changed.
					this.SendPropertyChanging();
					this._DataCarrocaria = value;
					// The string must match the property name exactly. If the property is renamed
					// but this literal is not, listeners look for a name that no longer exists.
					this.SendPropertyChanged("DataCarrocaria");
				}
			}
		}
		
		/// <summary>
		/// Same guard, notify, assign, notify sequence as DataCarrocaria; only the field and the
		/// name literal differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCategoria", DbType="DateTime NOT NULL")]
		public System.DateTime DataCategoria
		{
			get
			{
				return this._DataCategoria;
			}
			set
			{
				if ((this._DataCategoria != value))
				{
					this.SendPropertyChanging();
					this._DataCategoria = value;
					this.SendPropertyChanged("DataCategoria");
				}
			}
		}
		
		/// <summary>
		/// Follows the shared setter pattern. For example, assigning the same DateTime twice raises
		/// events only on the first assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCombustivel", DbType="DateTime NOT NULL")]
		public System.DateTime DataCombustivel
		{
			get
			{
				return this._DataCombustivel;
			}
			set
			{
				if ((this._DataCombustivel != value))
				{
					this.SendPropertyChanging();
					this._DataCombustivel = value;
					this.SendPropertyChanged("DataCombustivel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCor", DbType="DateTime NOT NULL")]
		public System.DateTime DataCor
		{
			get
			{
				return this._DataCor;
			}
			set
			{
				if ((this._DataCor != value))
				{
					this.SendPropertyChanging();
					this._DataCor = value;
					this.SendPropertyChanged("DataCor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEspecie", DbType="DateTime NOT NULL")]
		public System.DateTime DataEspecie
		{
			get
			{
				return this._DataEspecie;
			}
			set
			{
				if ((this._DataEspecie != value))
				{
					this.SendPropertyChanging();
					this._DataEspecie = value;
					this.SendPropertyChanged("DataEspecie");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataMarcaModelo", DbType="DateTime NOT NULL")]
		public System.DateTime DataMarcaModelo
		{
			get
			{
				return this._DataMarcaModelo;
			}
			set
			{
				if ((this._DataMarcaModelo != value))
				{
					this.SendPropertyChanging();
					this._DataMarcaModelo = value;
					this.SendPropertyChanged("DataMarcaModelo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataTipoVeiculo", DbType="DateTime NOT NULL")]
		public System.DateTime DataTipoVeiculo
		{
			get
			{
				return this._DataTipoVeiculo;
			}
			set
			{
				if ((this._DataTipoVeiculo != value))
				{
					this.SendPropertyChanging();
					this._DataTipoVeiculo = value;
					this.SendPropertyChanged("DataTipoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataKitCAGN", DbType="DateTime NOT NULL")]
		public System.DateTime DataKitCAGN
		{
			get
			{
				return this._DataKitCAGN;
			}
			set
			{
				if ((this._DataKitCAGN != value))
				{
					this.SendPropertyChanging();
					this._DataKitCAGN = value;
					this.SendPropertyChanged("DataKitCAGN");
				}
			}
		}
		
		/// <summary>
		/// Like the other NOT NULL dates, this needs a value inside the SQL datetime range before
		/// an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataInstaladorGNV", DbType="DateTime NOT NULL")]
		public System.DateTime DataInstaladorGNV
		{
			get
			{
				return this._DataInstaladorGNV;
			}
			set
			{
				if ((this._DataInstaladorGNV != value))
				{
					this.SendPropertyChanging();
					this._DataInstaladorGNV = value;
					this.SendPropertyChanged("DataInstaladorGNV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCidade", DbType="DateTime NOT NULL")]
		public System.DateTime DataCidade
		{
			get
			{
				return this._DataCidade;
			}
			set
			{
				if ((this._DataCidade != value))
				{
					this.SendPropertyChanging();
					this._DataCidade = value;
					this.SendPropertyChanged("DataCidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataUF", DbType="DateTime NOT NULL")]
		public System.DateTime DataUF
		{
			get
			{
				return this._DataUF;
			}
			set
			{
				if ((this._DataUF != value))
				{
					this.SendPropertyChanging();
					this._DataUF = value;
					this.SendPropertyChanged("DataUF");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEscopo", DbType="DateTime NOT NULL")]
		public System.DateTime DataEscopo
		{
			get
			{
				return this._DataEscopo;
			}
			set
			{
				if ((this._DataEscopo != value))
				{
					this.SendPropertyChanging();
					this._DataEscopo = value;
					this.SendPropertyChanged("DataEscopo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEscopoAcreditacao", DbType="DateTime NOT NULL")]
		public System.DateTime DataEscopoAcreditacao
		{
			get
			{
				return this._DataEscopoAcreditacao;
			}
			set
			{
				if ((this._DataEscopoAcreditacao != value))
				{
					this.SendPropertyChanging();
					this._DataEscopoAcreditacao = value;
					this.SendPropertyChanged("DataEscopoAcreditacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataGrupoTeste", DbType="DateTime NOT NULL")]
		public System.DateTime DataGrupoTeste
		{
			get
			{
				return this._DataGrupoTeste;
			}
			set
			{
				if ((this._DataGrupoTeste != value))
				{
					this.SendPropertyChanging();
					this._DataGrupoTeste = value;
					this.SendPropertyChanged("DataGrupoTeste");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataOrgao", DbType="DateTime NOT NULL")]
		public System.DateTime DataOrgao
		{
			get
			{
				return this._DataOrgao;
			}
			set
			{
				if ((this._DataOrgao != value))
				{
					this.SendPropertyChanging();
					this._DataOrgao = value;
					this.SendPropertyChanged("DataOrgao");
				}
			}
		}	
		
		/// <summary>
		/// Same pattern. The long name appears twice, as the Storage string and as the name
		/// literal, and both must track the field and property names.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDescontaminadorProdutosPerigosos", DbType="DateTime NOT NULL")]
		public System.DateTime DataDescontaminadorProdutosPerigosos
		{
			get
			{
				return this._DataDescontaminadorProdutosPerigosos;
			}
			set
			{
				if ((this._DataDescontaminadorProdutosPerigosos != value))
				{
					this.SendPropertyChanging();
					this._DataDescontaminadorProdutosPerigosos = value;
					this.SendPropertyChanged("DataDescontaminadorProdutosPerigosos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataPostoCronotacografo", DbType="DateTime NOT NULL")]
		public System.DateTime DataPostoCronotacografo
		{
			get
			{
				return this._DataPostoCronotacografo;
			}
			set
			{
				if ((this._DataPostoCronotacografo != value))
				{
					this.SendPropertyChanging();
					this._DataPostoCronotacografo = value;
					this.SendPropertyChanged("DataPostoCronotacografo");
				}
			}
		}
		
		/// <summary>
		/// Primary key mapped to an IDENTITY column. IsDbGenerated keeps LINQ to SQL from sending a
		/// value on insert, and AutoSync.OnInsert reads the generated number back into
		/// _CodSincronizacao after the insert. A new row therefore goes from 0 to its assigned key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSincronizacao", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CodSincronizacao
		{
			get
			{
				return this._CodSincronizacao;
			}
			set
			{
				// Uses the same equality guard as the dates, so assigning the key value already
				// held does nothing.
				if ((this._CodSincronizacao != value))
				{
					this.SendPropertyChanging();
					this._CodSincronizacao = value;
					this.SendPropertyChanged("CodSincronizacao");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DataGrupoTipoVeiculo", DbType = "DateTime NOT NULL")]
		public System.DateTime DataGrupoTipoVeiculo
		{
			get
			{
				return this._DataGrupoTipoVeiculo;
			}
			set
			{
				if ((this._DataGrupoTipoVeiculo != value))
				{
                    this.SendPropertyChanging();
					this._DataGrupoTipoVeiculo = value;
                    this.SendPropertyChanged("DataGrupoTipoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataGrupoVistoria", DbType="DateTime NOT NULL")]
		public System.DateTime DataGrupoVistoria
		{
			get
			{
				return this._DataGrupoVistoria;
			}
			set
			{
				if ((this._DataGrupoVistoria != value))
				{
					this.SendPropertyChanging();
					this._DataGrupoVistoria = value;
					this.SendPropertyChanged("DataGrupoVistoria");
				}
			}
		}
		
		/// <summary>
		/// Same compare-then-notify setter; a matching name literal keeps bindings on
		/// DataCategoriaVeiculo working.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCategoriaVeiculo", DbType="DateTime NOT NULL")]
		public System.DateTime DataCategoriaVeiculo
		{
			get
			{
				return this._DataCategoriaVeiculo;
			}
			set
			{
				if ((this._DataCategoriaVeiculo != value))
				{
					this.SendPropertyChanging();
					this._DataCategoriaVeiculo = value;
					this.SendPropertyChanged("DataCategoriaVeiculo");
				}
			}
		}

		/// <summary>
		/// Same pattern; listeners receive exactly "DataServico2" as the changed property's name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DataServico2", DbType = "DateTime NOT NULL")]
		public System.DateTime DataServico2
		{
			get
			{
				return this._DataServico2;
			}
			set
			{
				if ((this._DataServico2 != value))
				{
					this.SendPropertyChanging();
					this._DataServico2 = value;
					this.SendPropertyChanged("DataServico2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCodigoTemporal", DbType="DateTime NOT NULL")]
		public System.DateTime DataCodigoTemporal
		{
			get
			{
				return this._DataCodigoTemporal;
			}
			set
			{
				if ((this._DataCodigoTemporal != value))
				{
					this.SendPropertyChanging();
					this._DataCodigoTemporal = value;
					this.SendPropertyChanged("DataCodigoTemporal");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataTipoInspecaoFrota", DbType="DateTime NOT NULL")]
		public System.DateTime DataTipoInspecaoFrota
		{
			get
			{
				return this._DataTipoInspecaoFrota;
			}
			set
			{
				if ((this._DataTipoInspecaoFrota != value))
				{
					this.SendPropertyChanging();
					this._DataTipoInspecaoFrota = value;
					this.SendPropertyChanged("DataTipoInspecaoFrota");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataModalidadeFrota", DbType="DateTime NOT NULL")]
		public System.DateTime DataModalidadeFrota
		{
			get
			{
				return this._DataModalidadeFrota;
			}
			set
			{
				if ((this._DataModalidadeFrota != value))
				{
					this.SendPropertyChanging();
					this._DataModalidadeFrota = value;
					this.SendPropertyChanged("DataModalidadeFrota");
				}
			}
		}

		/// <summary>
		/// Identical setter shape. PropertyChanging is raised with the shared empty-named args, and
		/// PropertyChanged carries this property's name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataFotoProdutoPerigoso", DbType="DateTime NOT NULL")]
		public System.DateTime DataFotoProdutoPerigoso
		{
			get
			{
				return this._DataFotoProdutoPerigoso;
			}
			set
			{
				if ((this._DataFotoProdutoPerigoso != value))
				{
					this.SendPropertyChanging();
					this._DataFotoProdutoPerigoso = value;
					this.SendPropertyChanged("DataFotoProdutoPerigoso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataGrupoProdutoPerigoso", DbType="DateTime NOT NULL")]
		public System.DateTime DataGrupoProdutoPerigoso
		{
			get
			{
				return this._DataGrupoProdutoPerigoso;
			}
			set
			{
				if ((this._DataGrupoProdutoPerigoso != value))
				{
					this.SendPropertyChanging();
					this._DataGrupoProdutoPerigoso = value;
					this.SendPropertyChanged("DataGrupoProdutoPerigoso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataTipoEquipamentoProdutoPerigoso", DbType="DateTime NOT NULL")]
		public System.DateTime DataTipoEquipamentoProdutoPerigoso
		{
			get
			{
				return this._DataTipoEquipamentoProdutoPerigoso;
			}
			set
			{
				if ((this._DataTipoEquipamentoProdutoPerigoso != value))
				{
					this.SendPropertyChanging();
					this._DataTipoEquipamentoProdutoPerigoso = value;
					this.SendPropertyChanged("DataTipoEquipamentoProdutoPerigoso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataRTQEquipamentoProdutoPerigoso", DbType="DateTime NOT NULL")]
		public System.DateTime DataRTQEquipamentoProdutoPerigoso
		{
			get
			{
				return this._DataRTQEquipamentoProdutoPerigoso;
			}
			set
			{
				if ((this._DataRTQEquipamentoProdutoPerigoso != value))
				{
					this.SendPropertyChanging();
					this._DataRTQEquipamentoProdutoPerigoso = value;
					this.SendPropertyChanged("DataRTQEquipamentoProdutoPerigoso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCaracteristicaVeiculo", DbType="DateTime NOT NULL")]
		public System.DateTime DataCaracteristicaVeiculo
		{
			get
			{
				return this._DataCaracteristicaVeiculo;
			}
			set
			{
				if ((this._DataCaracteristicaVeiculo != value))
				{
					this.SendPropertyChanging();
					this._DataCaracteristicaVeiculo = value;
					this.SendPropertyChanged("DataCaracteristicaVeiculo");
				}
			}
		}

		/// <summary>
		/// Same pattern as the other non-null dates, with its own Storage field and name literal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataFotoLIT", DbType="DateTime NOT NULL")]
		public System.DateTime DataFotoLIT
		{
			get
			{
				return this._DataFotoLIT;
			}
			set
			{
				if ((this._DataFotoLIT != value))
				{
					this.SendPropertyChanging();
					this._DataFotoLIT = value;
					this.SendPropertyChanged("DataFotoLIT");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataFotoCI", DbType="DateTime NOT NULL")]
		public System.DateTime DataFotoCI
		{
			get
			{
				return this._DataFotoCI;
			}
			set
			{
				if ((this._DataFotoCI != value))
				{
					this.SendPropertyChanging();
					this._DataFotoCI = value;
					this.SendPropertyChanged("DataFotoCI");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataChecklist", DbType="DateTime NOT NULL")]
		public System.DateTime DataChecklist
		{
			get
			{
				return this._DataChecklist;
			}
			set
			{
				if ((this._DataChecklist != value))
				{
					this.SendPropertyChanging();
					this._DataChecklist = value;
					this.SendPropertyChanged("DataChecklist");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataFotoCIV", DbType="DateTime NOT NULL")]
		public System.DateTime DataFotoCIV
		{
			get
			{
				return this._DataFotoCIV;
			}
			set
			{
				if ((this._DataFotoCIV != value))
				{
					this.SendPropertyChanging();
					this._DataFotoCIV = value;
					this.SendPropertyChanged("DataFotoCIV");
				}
			}
		}

		/// <summary>
		/// Last of the DateTime NOT NULL group before the three nullable Date columns; it behaves
		/// like the rest.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataTipoFotoInspecao", DbType="DateTime NOT NULL")]
		public System.DateTime DataTipoFotoInspecao
		{
			get
			{
				return this._DataTipoFotoInspecao;
			}
			set
			{
				if ((this._DataTipoFotoInspecao != value))
				{
					this.SendPropertyChanging();
					this._DataTipoFotoInspecao = value;
					this.SendPropertyChanged("DataTipoFotoInspecao");
				}
			}
		}
		
		/// <summary>
		/// DbType Date keeps only the calendar day, so any time of day set here is lost when the
		/// row is saved. For example, a value at 14:30 comes back at 00:00 on the same day after a
		/// reload, and then compares unequal to the value still held in memory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataAlteracaoPermitidaCSV", DbType="Date")]
		public System.Nullable<System.DateTime> DataAlteracaoPermitidaCSV
		{
			get
			{
				return this._DataAlteracaoPermitidaCSV;
			}
			set
			{
				// The != operator on Nullable<DateTime> is lifted. Null against null counts as
				// equal and skips the events, null against a date is unequal and raises them, and
				// two dates compare by value as in the non-null setters.
				if ((this._DataAlteracaoPermitidaCSV != value))
				{
					this.SendPropertyChanging();
					this._DataAlteracaoPermitidaCSV = value;
					this.SendPropertyChanged("DataAlteracaoPermitidaCSV");
				}
			}
		}
		
		/// <summary>
		/// Same nullable Date behaviour as DataAlteracaoPermitidaCSV: the time of day is dropped on
		/// save, and assigning null to a null field does nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDadoEspecificoCSV", DbType="Date")]
		public System.Nullable<System.DateTime> DataDadoEspecificoCSV
		{
			get
			{
				return this._DataDadoEspecificoCSV;
			}
			set
			{
				if ((this._DataDadoEspecificoCSV != value))
				{
					this.SendPropertyChanging();
					this._DataDadoEspecificoCSV = value;
					this.SendPropertyChanged("DataDadoEspecificoCSV");
				}
			}
		}

		/// <summary>
		/// Third nullable Date column. Setting it from a date back to null raises both events, and
		/// the column is then saved as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEscopoCSV", DbType="Date")]
		public System.Nullable<System.DateTime> DataEscopoCSV
		{
			get
			{
				return this._DataEscopoCSV;
			}
			set
			{
				if ((this._DataEscopoCSV != value))
				{
					this.SendPropertyChanging();
					this._DataEscopoCSV = value;
					this.SendPropertyChanged("DataEscopoCSV");
				}
			}
		}

		/// <summary>
		/// Final column mapping. It is non-null, so like the other DateTime fields it must be
		/// inside the SQL datetime range before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataApontamentosVistoriaSCLV", DbType="DateTime NOT NULL")]
		public System.DateTime DataApontamentosVistoriaSCLV
		{
			get
			{
				return this._DataApontamentosVistoriaSCLV;
			}
			set
			{
				// The guard compares full DateTime values including ticks, so two values on the
				// same second that differ in milliseconds still count as a change.
				if ((this._DataApontamentosVistoriaSCLV != value))
				{
					this.SendPropertyChanging();
					this._DataApontamentosVistoriaSCLV = value;
					this.SendPropertyChanged("DataApontamentosVistoriaSCLV");
				}
			}
		}

        /// <summary>
        /// Every setter raises these events whenever a value actually changes. PropertyChanging
        /// fires before the write and PropertyChanged after it.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Virtual so a derived entity can add behaviour. With no subscriber, the null check makes
		/// the call a no-op. Subscribers always receive the shared static args rather than a new
		/// object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each raise because, unlike PropertyChanging, it carries the
		/// property name. Listeners use that name to decide which value to re-read.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
