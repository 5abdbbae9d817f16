/*
 * Maps one row of the dbo.LinhaInspecao table to a LINQ to SQL entity, including text settings for
 * cameras, acquisition, capture timing and measuring devices, plus an optional link to a Municipio
 * row. Each mapped property has a private backing field, named in its Storage attribute. When LINQ
 * to SQL materializes a row it writes these fields directly, so loading raises no events. A setter
 * change runs in a fixed order: the partial Changing hook, PropertyChanging, the field write,
 * PropertyChanged, then the partial Changed hook. The Municipio association and the CodMunicipio
 * key share the _CodMunicipio field and are kept in step by the association setter.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LinhaInspecao")]
	public partial class LinhaInspecao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing fields like this one are filled straight from query results through the Storage
		/// mapping, so values read from the database never pass through the setters or their hooks.
		/// </summary>
		private string _Nome;
		
		private int _CodTipoLinhaInspecao;
		
		/// <summary>
		/// Primary key storage; it stays 0 on a new instance until an insert is submitted and the
		/// database-generated identity is read back.
		/// </summary>
		private int _CodLinhaInspecao;
		
		private string _NomePlaca;
		
		private string _TipoPlaca;
		
		private string _BrilhoFG0;
		
		private string _ContrasteFG0;
		
		private string _NivelFG0;
		
		private string _BrilhoFG1;
		
		private string _ContrasteFG1;
		
		private string _NivelFG1;
		
		private string _BrilhoFG2;
		
		private string _ContrasteFG2;
		
		private string _NivelFG2;
		
		private string _BrilhoFG3;
		
		private string _ContrasteFG3;
		
		private string _NivelFG3;
		
		private string _CameraPanoramica;
		
		private string _CameraDianteira;
		
		private string _CameraTraseira;
		
		private string _TipoPlacaIO;
		
		private string _ConfiguracaoEletricaSensores;
		
		private string _LogicaAquisicao;
		
		private string _SentidoAquisicao;
		
		private string _PortaCOM;
		
		private string _TempoCapturaDianteira;
		
		private string _TempoCapturaTraseira;
		
		private int _CodMonitoramentoFilmagem;
		
		private bool _CapturarSemSinalVideo;
		
		private string _Opacimetro;
		
		private string _AnalisadorGases;
		
		private string _MedidorNivelSonoro;
		
		private string _LinhaMecanizada;
		
		/// <summary>
		/// Nullable because the Numero column allows NULL; null here is written as SQL NULL, not as
		/// 0.
		/// </summary>
		private System.Nullable<int> _Numero;
		
		/// <summary>
		/// Shared by the CodMunicipio property and the Municipio association: the association
		/// setter writes this field directly to keep the key matching the referenced entity.
		/// </summary>
		private System.Nullable<int> _CodMunicipio;
		
		private string _Delay;
		
		private bool _ExecutarRotinasAutomaticas;
		
		private string _CaminhoVideos;
		
		private string _IPCameraDianteira;
		
		private string _IPCameraTraseira;
		
		private string _IPCameraPanoramica;
		
		private string _Maquina;
		
		/// <summary>
		/// Holds the deferred reference to the related Municipio; its HasLoadedOrAssignedValue flag
		/// decides whether CodMunicipio may still be set directly.
		/// </summary>
		private EntityRef<Municipio> _Municipio;

		#region Construtor

		/// <summary>
		/// Starts the reference empty, so HasLoadedOrAssignedValue is false until the Municipio is
		/// loaded or assigned, and CodMunicipio can be set freely until then.
		/// </summary>
		public LinhaInspecao()
		{
			this._Municipio = default(EntityRef<Municipio>);
		}

		#endregion

		#region [DataBase] Colunas

		/// <summary>
		/// Mapped to VarChar(20); the setter does not check length, so a longer name is only
		/// rejected by the column when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", DbType="VarChar(20)")]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				// Assigning the same value does nothing: no hooks, no events, and the change
				// tracker does not see the entity as modified; string comparison here is by value,
				// so an equal but distinct string also counts as unchanged.
				if ((this._Nome != value))
				{
					// The Changing hook runs before any event or write, so a partial
					// implementation that throws leaves the field and the tracked state untouched.
					this.OnNomeChanging(value);
					// Raised before the write so that a DataContext tracking this entity can take
					// its snapshot of original values while the old value is still in place;
					// moving it after the assignment would lose the original.
					this.SendPropertyChanging();
					this._Nome = value;
					// The name passed must match the property name exactly, or bound listeners
					// will not refresh.
					this.SendPropertyChanged("Nome");
					this.OnNomeChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL with no nullable type, so a row inserted without setting it stores 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodTipoLinhaInspecao", DbType="Int NOT NULL")]
		public int CodTipoLinhaInspecao
		{
			get
			{
				return this._CodTipoLinhaInspecao;
			}
			set
			{
				if ((this._CodTipoLinhaInspecao != value))
				{
					this.OnCodTipoLinhaInspecaoChanging(value);
					this.SendPropertyChanging();
					this._CodTipoLinhaInspecao = value;
					this.SendPropertyChanged("CodTipoLinhaInspecao");
					this.OnCodTipoLinhaInspecaoChanged();
				}
			}
		}
		
		/// <summary>
		/// Identity key: IsDbGenerated keeps any value set before insert out of the INSERT, and
		/// AutoSync.OnInsert makes LINQ to SQL read the generated number back into
		/// _CodLinhaInspecao afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodLinhaInspecao", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnCodLinhaInspecaoChanging(value);
					this.SendPropertyChanging();
					this._CodLinhaInspecao = value;
					this.SendPropertyChanged("CodLinhaInspecao");
					this.OnCodLinhaInspecaoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(50) text; null and empty string are different values here and both pass
		/// the change check as distinct.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomePlaca", DbType="VarChar(50)")]
		public string NomePlaca
		{
			get
			{
				return this._NomePlaca;
			}
			set
			{
				if ((this._NomePlaca != value))
				{
					this.OnNomePlacaChanging(value);
					this.SendPropertyChanging();
					this._NomePlaca = value;
					this.SendPropertyChanged("NomePlaca");
					this.OnNomePlacaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPlaca", DbType="VarChar(50)")]
		public string TipoPlaca
		{
			get
			{
				return this._TipoPlaca;
			}
			set
			{
				if ((this._TipoPlaca != value))
				{
					this.OnTipoPlacaChanging(value);
					this.SendPropertyChanging();
					this._TipoPlaca = value;
					this.SendPropertyChanged("TipoPlaca");
					this.OnTipoPlacaChanged();
				}
			}
		}
		
		/// <summary>
		/// BrilhoFG0 through NivelFG3 form four groups, suffixed 0 to 3, of three VarChar(50) text
		/// values each; nothing here parses them, so any numeric meaning is up to the code that
		/// reads them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrilhoFG0", DbType="VarChar(50)")]
		public string BrilhoFG0
		{
			get
			{
				return this._BrilhoFG0;
			}
			set
			{
				if ((this._BrilhoFG0 != value))
				{
					this.OnBrilhoFG0Changing(value);
					this.SendPropertyChanging();
					this._BrilhoFG0 = value;
					this.SendPropertyChanged("BrilhoFG0");
					this.OnBrilhoFG0Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContrasteFG0", DbType="VarChar(50)")]
		public string ContrasteFG0
		{
			get
			{
				return this._ContrasteFG0;
			}
			set
			{
				if ((this._ContrasteFG0 != value))
				{
					this.OnContrasteFG0Changing(value);
					this.SendPropertyChanging();
					this._ContrasteFG0 = value;
					this.SendPropertyChanged("ContrasteFG0");
					this.OnContrasteFG0Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NivelFG0", DbType="VarChar(50)")]
		public string NivelFG0
		{
			get
			{
				return this._NivelFG0;
			}
			set
			{
				if ((this._NivelFG0 != value))
				{
					this.OnNivelFG0Changing(value);
					this.SendPropertyChanging();
					this._NivelFG0 = value;
					this.SendPropertyChanged("NivelFG0");
					this.OnNivelFG0Changed();
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the FG0 group; a change to one group's value raises notifications only
		/// for that property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrilhoFG1", DbType="VarChar(50)")]
		public string BrilhoFG1
		{
			get
			{
				return this._BrilhoFG1;
			}
			set
			{
				if ((this._BrilhoFG1 != value))
				{
					this.OnBrilhoFG1Changing(value);
					this.SendPropertyChanging();
					this._BrilhoFG1 = value;
					this.SendPropertyChanged("BrilhoFG1");
					this.OnBrilhoFG1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContrasteFG1", DbType="VarChar(50)")]
		public string ContrasteFG1
		{
			get
			{
				return this._ContrasteFG1;
			}
			set
			{
				if ((this._ContrasteFG1 != value))
				{
					this.OnContrasteFG1Changing(value);
					this.SendPropertyChanging();
					this._ContrasteFG1 = value;
					this.SendPropertyChanged("ContrasteFG1");
					this.OnContrasteFG1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NivelFG1", DbType="VarChar(50)")]
		public string NivelFG1
		{
			get
			{
				return this._NivelFG1;
			}
			set
			{
				if ((this._NivelFG1 != value))
				{
					this.OnNivelFG1Changing(value);
					this.SendPropertyChanging();
					this._NivelFG1 = value;
					this.SendPropertyChanged("NivelFG1");
					this.OnNivelFG1Changed();
				}
			}
		}
		
		/// <summary>
		/// FG2 group, stored and notified like the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrilhoFG2", DbType="VarChar(50)")]
		public string BrilhoFG2
		{
			get
			{
				return this._BrilhoFG2;
			}
			set
			{
				if ((this._BrilhoFG2 != value))
				{
					this.OnBrilhoFG2Changing(value);
					this.SendPropertyChanging();
					this._BrilhoFG2 = value;
					this.SendPropertyChanged("BrilhoFG2");
					this.OnBrilhoFG2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContrasteFG2", DbType="VarChar(50)")]
		public string ContrasteFG2
		{
			get
			{
				return this._ContrasteFG2;
			}
			set
			{
				if ((this._ContrasteFG2 != value))
				{
					this.OnContrasteFG2Changing(value);
					this.SendPropertyChanging();
					this._ContrasteFG2 = value;
					this.SendPropertyChanged("ContrasteFG2");
					this.OnContrasteFG2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NivelFG2", DbType="VarChar(50)")]
		public string NivelFG2
		{
			get
			{
				return this._NivelFG2;
			}
			set
			{
				if ((this._NivelFG2 != value))
				{
					this.OnNivelFG2Changing(value);
					this.SendPropertyChanging();
					this._NivelFG2 = value;
					this.SendPropertyChanged("NivelFG2");
					this.OnNivelFG2Changed();
				}
			}
		}
		
		/// <summary>
		/// FG3 group, the last of the four.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrilhoFG3", DbType="VarChar(50)")]
		public string BrilhoFG3
		{
			get
			{
				return this._BrilhoFG3;
			}
			set
			{
				if ((this._BrilhoFG3 != value))
				{
					this.OnBrilhoFG3Changing(value);
					this.SendPropertyChanging();
					this._BrilhoFG3 = value;
					this.SendPropertyChanged("BrilhoFG3");
					this.OnBrilhoFG3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContrasteFG3", DbType="VarChar(50)")]
		public string ContrasteFG3
		{
			get
			{
				return this._ContrasteFG3;
			}
			set
			{
				if ((this._ContrasteFG3 != value))
				{
					this.OnContrasteFG3Changing(value);
					this.SendPropertyChanging();
					this._ContrasteFG3 = value;
					this.SendPropertyChanged("ContrasteFG3");
					this.OnContrasteFG3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NivelFG3", DbType="VarChar(50)")]
		public string NivelFG3
		{
			get
			{
				return this._NivelFG3;
			}
			set
			{
				if ((this._NivelFG3 != value))
				{
					this.OnNivelFG3Changing(value);
					this.SendPropertyChanging();
					this._NivelFG3 = value;
					this.SendPropertyChanged("NivelFG3");
					this.OnNivelFG3Changed();
				}
			}
		}
		
		/// <summary>
		/// The three Camera* text columns are independent of the IPCamera* columns further down;
		/// changing one does not touch the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CameraPanoramica", DbType="VarChar(50)")]
		public string CameraPanoramica
		{
			get
			{
				return this._CameraPanoramica;
			}
			set
			{
				if ((this._CameraPanoramica != value))
				{
					this.OnCameraPanoramicaChanging(value);
					this.SendPropertyChanging();
					this._CameraPanoramica = value;
					this.SendPropertyChanged("CameraPanoramica");
					this.OnCameraPanoramicaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CameraDianteira", DbType="VarChar(50)")]
		public string CameraDianteira
		{
			get
			{
				return this._CameraDianteira;
			}
			set
			{
				if ((this._CameraDianteira != value))
				{
					this.OnCameraDianteiraChanging(value);
					this.SendPropertyChanging();
					this._CameraDianteira = value;
					this.SendPropertyChanged("CameraDianteira");
					this.OnCameraDianteiraChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CameraTraseira", DbType="VarChar(50)")]
		public string CameraTraseira
		{
			get
			{
				return this._CameraTraseira;
			}
			set
			{
				if ((this._CameraTraseira != value))
				{
					this.OnCameraTraseiraChanging(value);
					this.SendPropertyChanging();
					this._CameraTraseira = value;
					this.SendPropertyChanged("CameraTraseira");
					this.OnCameraTraseiraChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as free text of up to 50 characters, with no conversion or validation in the
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPlacaIO", DbType="VarChar(50)")]
		public string TipoPlacaIO
		{
			get
			{
				return this._TipoPlacaIO;
			}
			set
			{
				if ((this._TipoPlacaIO != value))
				{
					this.OnTipoPlacaIOChanging(value);
					this.SendPropertyChanging();
					this._TipoPlacaIO = value;
					this.SendPropertyChanged("TipoPlacaIO");
					this.OnTipoPlacaIOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfiguracaoEletricaSensores", DbType="VarChar(50)")]
		public string ConfiguracaoEletricaSensores
		{
			get
			{
				return this._ConfiguracaoEletricaSensores;
			}
			set
			{
				if ((this._ConfiguracaoEletricaSensores != value))
				{
					this.OnConfiguracaoEletricaSensoresChanging(value);
					this.SendPropertyChanging();
					this._ConfiguracaoEletricaSensores = value;
					this.SendPropertyChanged("ConfiguracaoEletricaSensores");
					this.OnConfiguracaoEletricaSensoresChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogicaAquisicao", DbType="VarChar(50)")]
		public string LogicaAquisicao
		{
			get
			{
				return this._LogicaAquisicao;
			}
			set
			{
				if ((this._LogicaAquisicao != value))
				{
					this.OnLogicaAquisicaoChanging(value);
					this.SendPropertyChanging();
					this._LogicaAquisicao = value;
					this.SendPropertyChanged("LogicaAquisicao");
					this.OnLogicaAquisicaoChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column; any fixed set of allowed values is not enforced by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SentidoAquisicao", DbType="VarChar(50)")]
		public string SentidoAquisicao
		{
			get
			{
				return this._SentidoAquisicao;
			}
			set
			{
				if ((this._SentidoAquisicao != value))
				{
					this.OnSentidoAquisicaoChanging(value);
					this.SendPropertyChanging();
					this._SentidoAquisicao = value;
					this.SendPropertyChanged("SentidoAquisicao");
					this.OnSentidoAquisicaoChanged();
				}
			}
		}
		
		/// <summary>
		/// Kept as text, so a value must be parsed or opened by callers; the setter accepts any
		/// string, including null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortaCOM", DbType="VarChar(50)")]
		public string PortaCOM
		{
			get
			{
				return this._PortaCOM;
			}
			set
			{
				if ((this._PortaCOM != value))
				{
					this.OnPortaCOMChanging(value);
					this.SendPropertyChanging();
					this._PortaCOM = value;
					this.SendPropertyChanged("PortaCOM");
					this.OnPortaCOMChanged();
				}
			}
		}
		
		/// <summary>
		/// Capture time is stored as VarChar(50) rather than a numeric column, so parsing and unit
		/// handling fall on the consumers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TempoCapturaDianteira", DbType="VarChar(50)")]
		public string TempoCapturaDianteira
		{
			get
			{
				return this._TempoCapturaDianteira;
			}
			set
			{
				if ((this._TempoCapturaDianteira != value))
				{
					this.OnTempoCapturaDianteiraChanging(value);
					this.SendPropertyChanging();
					this._TempoCapturaDianteira = value;
					this.SendPropertyChanged("TempoCapturaDianteira");
					this.OnTempoCapturaDianteiraChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TempoCapturaTraseira", DbType="VarChar(50)")]
		public string TempoCapturaTraseira
		{
			get
			{
				return this._TempoCapturaTraseira;
			}
			set
			{
				if ((this._TempoCapturaTraseira != value))
				{
					this.OnTempoCapturaTraseiraChanging(value);
					this.SendPropertyChanging();
					this._TempoCapturaTraseira = value;
					this.SendPropertyChanged("TempoCapturaTraseira");
					this.OnTempoCapturaTraseiraChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL with no association mapped in this class, so no related entity is loaded or
		/// checked for this code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMonitoramentoFilmagem", DbType="Int NOT NULL")]
		public int CodMonitoramentoFilmagem
		{
			get
			{
				return this._CodMonitoramentoFilmagem;
			}
			set
			{
				if ((this._CodMonitoramentoFilmagem != value))
				{
					this.OnCodMonitoramentoFilmagemChanging(value);
					this.SendPropertyChanging();
					this._CodMonitoramentoFilmagem = value;
					this.SendPropertyChanged("CodMonitoramentoFilmagem");
					this.OnCodMonitoramentoFilmagemChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL; a new instance defaults to false and is inserted as 0 unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CapturarSemSinalVideo", DbType="Bit NOT NULL")]
		public bool CapturarSemSinalVideo
		{
			get
			{
				return this._CapturarSemSinalVideo;
			}
			set
			{
				if ((this._CapturarSemSinalVideo != value))
				{
					this.OnCapturarSemSinalVideoChanging(value);
					this.SendPropertyChanging();
					this._CapturarSemSinalVideo = value;
					this.SendPropertyChanged("CapturarSemSinalVideo");
					this.OnCapturarSemSinalVideoChanged();
				}
			}
		}
		
		/// <summary>
		/// The three measuring device columns (Opacimetro, AnalisadorGases, MedidorNivelSonoro) are
		/// plain VarChar(50) text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opacimetro", DbType="VarChar(50)")]
		public string Opacimetro
		{
			get
			{
				return this._Opacimetro;
			}
			set
			{
				if ((this._Opacimetro != value))
				{
					this.OnOpacimetroChanging(value);
					this.SendPropertyChanging();
					this._Opacimetro = value;
					this.SendPropertyChanged("Opacimetro");
					this.OnOpacimetroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnalisadorGases", DbType="VarChar(50)")]
		public string AnalisadorGases
		{
			get
			{
				return this._AnalisadorGases;
			}
			set
			{
				if ((this._AnalisadorGases != value))
				{
					this.OnAnalisadorGasesChanging(value);
					this.SendPropertyChanging();
					this._AnalisadorGases = value;
					this.SendPropertyChanged("AnalisadorGases");
					this.OnAnalisadorGasesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MedidorNivelSonoro", DbType="VarChar(50)")]
		public string MedidorNivelSonoro
		{
			get
			{
				return this._MedidorNivelSonoro;
			}
			set
			{
				if ((this._MedidorNivelSonoro != value))
				{
					this.OnMedidorNivelSonoroChanging(value);
					this.SendPropertyChanging();
					this._MedidorNivelSonoro = value;
					this.SendPropertyChanged("MedidorNivelSonoro");
					this.OnMedidorNivelSonoroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinhaMecanizada", DbType="VarChar(50)")]
		public string LinhaMecanizada
		{
			get
			{
				return this._LinhaMecanizada;
			}
			set
			{
				if ((this._LinhaMecanizada != value))
				{
					this.OnLinhaMecanizadaChanging(value);
					this.SendPropertyChanging();
					this._LinhaMecanizada = value;
					this.SendPropertyChanged("LinhaMecanizada");
					this.OnLinhaMecanizadaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison in the setter treats null to null as unchanged and null to 5 or 5 to
		/// null as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numero", DbType="Int")]
		public System.Nullable<int> Numero
		{
			get
			{
				return this._Numero;
			}
			set
			{
				if ((this._Numero != value))
				{
					this.OnNumeroChanging(value);
					this.SendPropertyChanging();
					this._Numero = value;
					this.SendPropertyChanged("Numero");
					this.OnNumeroChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key to Municipio; while the association holds a loaded or assigned entity, this
		/// key must be changed by assigning Municipio, not by this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodMunicipio", DbType="Int")]
		public System.Nullable<int> CodMunicipio
		{
			get
			{
				return this._CodMunicipio;
			}
			set
			{
				if ((this._CodMunicipio != value))
				{
					// Checked only when the value actually differs, so re-assigning the current
					// key succeeds even after Municipio has been loaded.
					if (this._Municipio.HasLoadedOrAssignedValue)
					{
						// Thrown before any hook or event, leaving the entity unchanged; for
						// example, after reading Municipio once, setting CodMunicipio from 10 to
						// 20 throws here.
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCodMunicipioChanging(value);
					this.SendPropertyChanging();
					this._CodMunicipio = value;
					this.SendPropertyChanged("CodMunicipio");
					this.OnCodMunicipioChanged();
				}
			}
		}
		
		/// <summary>
		/// Delay is text, not a number or TimeSpan; interpreting it is left to callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Delay", DbType="VarChar(50)")]
		public string Delay
		{
			get
			{
				return this._Delay;
			}
			set
			{
				if ((this._Delay != value))
				{
					this.OnDelayChanging(value);
					this.SendPropertyChanging();
					this._Delay = value;
					this.SendPropertyChanged("Delay");
					this.OnDelayChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL; defaults to false on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExecutarRotinasAutomaticas", DbType="Bit NOT NULL")]
		public bool ExecutarRotinasAutomaticas
		{
			get
			{
				return this._ExecutarRotinasAutomaticas;
			}
			set
			{
				if ((this._ExecutarRotinasAutomaticas != value))
				{
					this.OnExecutarRotinasAutomaticasChanging(value);
					this.SendPropertyChanging();
					this._ExecutarRotinasAutomaticas = value;
					this.SendPropertyChanged("ExecutarRotinasAutomaticas");
					this.OnExecutarRotinasAutomaticasChanged();
				}
			}
		}
		
		/// <summary>
		/// Wider VarChar(255) column than most settings here; a longer path is only rejected by the
		/// database on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CaminhoVideos", DbType="VarChar(255)")]
		public string CaminhoVideos
		{
			get
			{
				return this._CaminhoVideos;
			}
			set
			{
				if ((this._CaminhoVideos != value))
				{
					this.OnCaminhoVideosChanging(value);
					this.SendPropertyChanging();
					this._CaminhoVideos = value;
					this.SendPropertyChanged("CaminhoVideos");
					this.OnCaminhoVideosChanged();
				}
			}
		}
		
		/// <summary>
		/// The IPCamera* columns are VarChar(255) text with no address format check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPCameraDianteira", DbType="VarChar(255)")]
		public string IPCameraDianteira
		{
			get
			{
				return this._IPCameraDianteira;
			}
			set
			{
				if ((this._IPCameraDianteira != value))
				{
					this.OnIPCameraDianteiraChanging(value);
					this.SendPropertyChanging();
					this._IPCameraDianteira = value;
					this.SendPropertyChanged("IPCameraDianteira");
					this.OnIPCameraDianteiraChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPCameraTraseira", DbType="VarChar(255)")]
		public string IPCameraTraseira
		{
			get
			{
				return this._IPCameraTraseira;
			}
			set
			{
				if ((this._IPCameraTraseira != value))
				{
					this.OnIPCameraTraseiraChanging(value);
					this.SendPropertyChanging();
					this._IPCameraTraseira = value;
					this.SendPropertyChanged("IPCameraTraseira");
					this.OnIPCameraTraseiraChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPCameraPanoramica", DbType="VarChar(255)")]
		public string IPCameraPanoramica
		{
			get
			{
				return this._IPCameraPanoramica;
			}
			set
			{
				if ((this._IPCameraPanoramica != value))
				{
					this.OnIPCameraPanoramicaChanging(value);
					this.SendPropertyChanging();
					this._IPCameraPanoramica = value;
					this.SendPropertyChanged("IPCameraPanoramica");
					this.OnIPCameraPanoramicaChanged();
				}
			}
		}
		
		/// <summary>
		/// The widest text column in this entity, VarChar(500).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Maquina", DbType="VarChar(500)")]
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
					this.OnMaquinaChanging(value);
					this.SendPropertyChanging();
					this._Maquina = value;
					this.SendPropertyChanged("Maquina");
					this.OnMaquinaChanged();
				}
			}
		}

		#endregion

		#region [Database] Association (ForeignKey ou ManyToOne)

		/// <summary>
		/// Links ThisKey CodMunicipio to Municipio.CodMunicipio; IsForeignKey marks this side as
		/// the one holding the key column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Municipio_LinhaInspecao", Storage="_Municipio", ThisKey="CodMunicipio", OtherKey="CodMunicipio", IsForeignKey=true)]
		public Municipio Municipio
		{
			get
			{
				// Reading Entity can trigger the deferred load of the related row when a load
				// source is attached, which also sets HasLoadedOrAssignedValue and from then on
				// blocks the CodMunicipio setter.
				return this._Municipio.Entity;
			}
			set
			{
				// The old entity is captured so it can be detached from its collection before the
				// new one is attached.
				Municipio previousValue = this._Municipio.Entity;
				// The second condition lets an assignment run even when the value equals the
				// current empty reference: assigning null to a never-loaded reference still marks
				// it assigned and clears the key.
				if (((previousValue != value) 
							|| (this._Municipio.HasLoadedOrAssignedValue == false)))
				{
					// One PropertyChanging covers both the reference change and the key change
					// below, so the tracker snapshots _CodMunicipio before it is overwritten.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before calling Remove, so if that removal re-enters
						// this setter with null, previousValue is already null and the detach step
						// is not repeated.
						this._Municipio.Entity = null;
						// Keeps the old Municipio's LinhaInspecaos collection in step with this
						// side of the relationship.
						previousValue.LinhaInspecaos.Remove(this);
					}
					this._Municipio.Entity = value;
					if ((value != null))
					{
						// Adds this entity to the new parent's collection; for example, moving
						// from a Municipio with CodMunicipio 10 to one with 20 removes it from the
						// first list and adds it to the second.
						value.LinhaInspecaos.Add(this);
						// The key is written to the field directly, not through CodMunicipio,
						// because that setter would throw now that the reference holds a value; as
						// a result no CodMunicipio events or hooks fire here.
						this._CodMunicipio = value.CodMunicipio;
					}
					else
					{
						// Clearing the reference also makes the foreign key null, so the row is
						// saved without a municipio.
						this._CodMunicipio = default(Nullable<int>);
					}
					// Only Municipio is announced; listeners bound to CodMunicipio are not told
					// that the key changed.
					this.SendPropertyChanged("Municipio");
				}
			}
		}

		#endregion

		#region [Database] Eventos

		/// <summary>
		/// Subscribed by a tracking DataContext to learn when an entity is about to change, so it
		/// can keep original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Sends one shared argument with an empty property name, so listeners learn that something
		/// will change but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, such as when the entity is not tracked, the call does nothing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is built per call, because each notification carries its own
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Static and shared across all instances; it holds no per-property data, so reusing it
		/// avoids an allocation on every change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		#endregion

		#region [Partial Methods]

		/// <summary>
		/// Partial hook declarations with no body here; if no other part of the class implements
		/// one, the compiler removes its calls along with the evaluation of their arguments.
		/// </summary>
		partial void OnNomeChanging(string value);
		partial void OnNomeChanged();
		
		partial void OnCodTipoLinhaInspecaoChanging(int value);
		partial void OnCodTipoLinhaInspecaoChanged();
		
		/// <summary>
		/// A Changing hook for the identity key runs only on explicit assignment through the
		/// property.
		/// </summary>
		partial void OnCodLinhaInspecaoChanging(int value);
		partial void OnCodLinhaInspecaoChanged();
		
		partial void OnNomePlacaChanging(string value);
		partial void OnNomePlacaChanged();
		
		partial void OnTipoPlacaChanging(string value);
		partial void OnTipoPlacaChanged();
		
		partial void OnBrilhoFG0Changing(string value);
		partial void OnBrilhoFG0Changed();
		
		partial void OnContrasteFG0Changing(string value);
		partial void OnContrasteFG0Changed();
		
		partial void OnNivelFG0Changing(string value);
		partial void OnNivelFG0Changed();
		
		partial void OnBrilhoFG1Changing(string value);
		partial void OnBrilhoFG1Changed();
		
		partial void OnContrasteFG1Changing(string value);
		partial void OnContrasteFG1Changed();
		
		partial void OnNivelFG1Changing(string value);
		partial void OnNivelFG1Changed();
		
		partial void OnBrilhoFG2Changing(string value);
		partial void OnBrilhoFG2Changed();
		
		partial void OnContrasteFG2Changing(string value);
		partial void OnContrasteFG2Changed();
		
		partial void OnNivelFG2Changing(string value);
		partial void OnNivelFG2Changed();
		
		partial void OnBrilhoFG3Changing(string value);
		partial void OnBrilhoFG3Changed();
		
		partial void OnContrasteFG3Changing(string value);
		partial void OnContrasteFG3Changed();
		
		partial void OnNivelFG3Changing(string value);
		partial void OnNivelFG3Changed();
		
		partial void OnCameraPanoramicaChanging(string value);
		partial void OnCameraPanoramicaChanged();
		
		partial void OnCameraDianteiraChanging(string value);
		partial void OnCameraDianteiraChanged();
		
		partial void OnCameraTraseiraChanging(string value);
		partial void OnCameraTraseiraChanged();
		
		partial void OnTipoPlacaIOChanging(string value);
		partial void OnTipoPlacaIOChanged();
		
		partial void OnConfiguracaoEletricaSensoresChanging(string value);
		partial void OnConfiguracaoEletricaSensoresChanged();
		
		partial void OnLogicaAquisicaoChanging(string value);
		partial void OnLogicaAquisicaoChanged();
		
		partial void OnSentidoAquisicaoChanging(string value);
		partial void OnSentidoAquisicaoChanged();
		
		partial void OnPortaCOMChanging(string value);
		partial void OnPortaCOMChanged();
		
		partial void OnTempoCapturaDianteiraChanging(string value);
		partial void OnTempoCapturaDianteiraChanged();
		
		partial void OnTempoCapturaTraseiraChanging(string value);
		partial void OnTempoCapturaTraseiraChanged();
		
		partial void OnCodMonitoramentoFilmagemChanging(int value);
		partial void OnCodMonitoramentoFilmagemChanged();
		
		partial void OnCapturarSemSinalVideoChanging(bool value);
		partial void OnCapturarSemSinalVideoChanged();
		
		partial void OnOpacimetroChanging(string value);
		partial void OnOpacimetroChanged();
		
		partial void OnAnalisadorGasesChanging(string value);
		partial void OnAnalisadorGasesChanged();
		
		partial void OnMedidorNivelSonoroChanging(string value);
		partial void OnMedidorNivelSonoroChanged();
		
		partial void OnLinhaMecanizadaChanging(string value);
		partial void OnLinhaMecanizadaChanged();
		
		partial void OnNumeroChanging(System.Nullable<int> value);
		partial void OnNumeroChanged();
		
		/// <summary>
		/// These hooks run only when CodMunicipio is set through its own setter; the Municipio
		/// setter changes the key without calling them.
		/// </summary>
		partial void OnCodMunicipioChanging(System.Nullable<int> value);
		partial void OnCodMunicipioChanged();
		
		partial void OnDelayChanging(string value);
		partial void OnDelayChanged();
		
		partial void OnExecutarRotinasAutomaticasChanging(bool value);
		partial void OnExecutarRotinasAutomaticasChanged();

		partial void OnCaminhoVideosChanging(string value);
		partial void OnCaminhoVideosChanged();

		partial void OnIPCameraDianteiraChanging(string value);
		partial void OnIPCameraDianteiraChanged();

		partial void OnIPCameraTraseiraChanging(string value);
		partial void OnIPCameraTraseiraChanged();

		partial void OnIPCameraPanoramicaChanging(string value);
		partial void OnIPCameraPanoramicaChanged();

		/// <summary>
		/// The last pair of hooks, for Maquina, follows the same rule: a Changing implementation
		/// can throw to stop the change before any event fires.
		/// </summary>
		partial void OnMaquinaChanging(string value);
		partial void OnMaquinaChanged();

		#endregion
	}
}
