/*
 * Maps the one-key dbo.Parametro row to an object of settings: integer limits, long texts, bit
 * flags, optional codes and three checklist links. Each setter compares old and new values and,
 * only on a difference, raises PropertyChanging, writes the field and raises PropertyChanged with
 * the property name. The nullable columns CodChecklistCIV, CodChecklistDAERRS and
 * CodChecklistSISLIT pair with Checklist, Checklist1 and Checklist2. Each reference setter copies
 * the chosen Checklist's CodCheckList into its column and moves this row between that Checklist's
 * Parametros, Parametros1 or Parametros2 collections. The three key setters throw once their
 * reference is loaded or assigned, so after that point a link may change only through the
 * reference property.
 */
namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Parametro")]
	public partial class Parametro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One argument with an empty name is reused for every changing event, because
		/// SendPropertyChanging never tells which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key value; it is not marked as generated, so whatever is assigned before insert
		/// is what the row gets.
		/// </summary>
		private int _CodParametro;
		
		private string _VersaoBanco;
		
		/// <summary>
		/// Null means no checklist is linked for this kind; each of the three key fields is locked
		/// by its own EntityRef, CIV by _Checklist, DAERRS by _Checklist1 and SISLIT by
		/// _Checklist2.
		/// </summary>
		private System.Nullable<int> _CodChecklistCIV;
		
		private System.Nullable<int> _CodChecklistDAERRS;
		
		private System.Nullable<int> _CodChecklistSISLIT;
		
		/// <summary>
		/// The five limits map to NOT NULL int columns, so a new row left untouched is saved with 0
		/// in each.
		/// </summary>
		private int _LimiteValidacaoCSV;
		
		private int _LimiteValidacaoLaudoSISCSV;
		
		private int _LimiteValidacaoLaudoSCLV;
		
		private int _LimiteValidacaoCVC;
		
		private int _LimiteValidacaoCPSV;
		
		/// <summary>
		/// The text fields map to nullable VarChar columns of 2000 characters, or 300 for the two
		/// ReferenciaModelo fields; length is held only by the column, not by these setters.
		/// </summary>
		private string _ObservacaoCI;
		
		private string _ObservacaoCIPP;
		
		private string _ObservacaoCSVANTT;
		
		private string _ObservacaoCSVCITV;
		
		private string _ObservacaoLITDAERRS;
		
		private string _ObservacaoPadraoCIV;
		
		private string _InformacoesAdicionaisLITDAERRS;
		
		private string _ReferenciaModeloCI;
		
		private string _ReferenciaModeloCINaoConforme;
		
		private string _FraseAprovacaoDescontaminacao;
		
		private string _Declaracao1Descontaminacao;
		
		private string _Declaracao2Descontaminacao;
		
		private string _NotasDescontaminacao;
		
		/// <summary>
		/// The flags map to NOT NULL bit columns and start as false on a new row.
		/// </summary>
		private bool _AdicionarTituloProcedimentoInternoCI;
		
		private bool _ValidadeAnualGNVPeriodicoCI;
		
		private bool _IntegrarOSEmissaoLaudo;
		
		private bool _IntegrarBaseOS;
		
		private bool _UsarSequenciaAnualNumeroOS;
		
		private bool _UsarSequenciaMensalNumeroOS;
		
		private string _SufixoNumeroOS;
		
		/// <summary>
		/// Optional codes without an association, so unlike the checklist keys their setters never
		/// throw.
		/// </summary>
		private System.Nullable<int> _CodClassificacaoVeiculo;
		
		private System.Nullable<int> _CodSistemaAnalise;
		
		private string _CaminhoFTPCIPP;
		
		private string _CodigoEquipamentoLinhaMecanizada;
		
		private string _VersaoSoftwareLinhaMecanizada;
		
		private bool _ExportarImagensFormatoReduzido;
		
		/// <summary>
		/// Three separate references to the same Checklist type, one per key column; each tracks
		/// its own loaded state.
		/// </summary>
		private EntityRef<Checklist> _Checklist;
		
		private EntityRef<Checklist> _Checklist1;
		
		private EntityRef<Checklist> _Checklist2;
		
		public Parametro()
		{
			// Each reference starts empty and unloaded, which leaves the three checklist key
			// setters free until a Checklist is fetched or assigned.
			this._Checklist = default(EntityRef<Checklist>);
			this._Checklist1 = default(EntityRef<Checklist>);
			this._Checklist2 = default(EntityRef<Checklist>);
		}
		
		/// <summary>
		/// No IsDbGenerated here: the database does not supply the key, so the caller must set it
		/// before insert or the row is inserted with 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodParametro", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CodParametro
		{
			get
			{
				return this._CodParametro;
			}
			set
			{
				if ((this._CodParametro != value))
				{
					this.SendPropertyChanging();
					this._CodParametro = value;
					this.SendPropertyChanged("CodParametro");
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(20); a string compare means a new string with the same text fires no
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VersaoBanco", DbType="VarChar(20)")]
		public string VersaoBanco
		{
			get
			{
				return this._VersaoBanco;
			}
			set
			{
				if ((this._VersaoBanco != value))
				{
					this.SendPropertyChanging();
					this._VersaoBanco = value;
					this.SendPropertyChanged("VersaoBanco");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodChecklistCIV", DbType="Int")]
		public System.Nullable<int> CodChecklistCIV
		{
			get
			{
				return this._CodChecklistCIV;
			}
			set
			{
				// Nullable comparison treats null and a number as different and two nulls as
				// equal: null to 5 proceeds, null to null returns at once.
				if ((this._CodChecklistCIV != value))
				{
					// Once the CIV Checklist is loaded or assigned, writing this key directly
					// would split key from object, so the only route left is the Checklist
					// property.
					if (this._Checklist.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodChecklistCIV = value;
					this.SendPropertyChanged("CodChecklistCIV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodChecklistDAERRS", DbType="Int")]
		public System.Nullable<int> CodChecklistDAERRS
		{
			get
			{
				return this._CodChecklistDAERRS;
			}
			set
			{
				if ((this._CodChecklistDAERRS != value))
				{
					// Same lock as above, tied to _Checklist1, the reference keyed by this DAERRS
					// column.
					if (this._Checklist1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodChecklistDAERRS = value;
					this.SendPropertyChanged("CodChecklistDAERRS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodChecklistSISLIT", DbType="Int")]
		public System.Nullable<int> CodChecklistSISLIT
		{
			get
			{
				return this._CodChecklistSISLIT;
			}
			set
			{
				if ((this._CodChecklistSISLIT != value))
				{
					// Same lock again, tied to _Checklist2, the reference keyed by this SISLIT
					// column.
					if (this._Checklist2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CodChecklistSISLIT = value;
					this.SendPropertyChanged("CodChecklistSISLIT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimiteValidacaoCSV", DbType="Int NOT NULL")]
		public int LimiteValidacaoCSV
		{
			get
			{
				return this._LimiteValidacaoCSV;
			}
			set
			{
				// Equal values return here without any event, so reassigning the stored limit
				// marks nothing as changed.
				if ((this._LimiteValidacaoCSV != value))
				{
					this.SendPropertyChanging();
					this._LimiteValidacaoCSV = value;
					this.SendPropertyChanged("LimiteValidacaoCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimiteValidacaoLaudoSISCSV", DbType="Int NOT NULL")]
		public int LimiteValidacaoLaudoSISCSV
		{
			get
			{
				return this._LimiteValidacaoLaudoSISCSV;
			}
			set
			{
				if ((this._LimiteValidacaoLaudoSISCSV != value))
				{
					this.SendPropertyChanging();
					this._LimiteValidacaoLaudoSISCSV = value;
					this.SendPropertyChanged("LimiteValidacaoLaudoSISCSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimiteValidacaoLaudoSCLV", DbType="Int NOT NULL")]
		public int LimiteValidacaoLaudoSCLV
		{
			get
			{
				return this._LimiteValidacaoLaudoSCLV;
			}
			set
			{
				if ((this._LimiteValidacaoLaudoSCLV != value))
				{
					this.SendPropertyChanging();
					this._LimiteValidacaoLaudoSCLV = value;
					this.SendPropertyChanged("LimiteValidacaoLaudoSCLV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimiteValidacaoCVC", DbType="Int NOT NULL")]
		public int LimiteValidacaoCVC
		{
			get
			{
				return this._LimiteValidacaoCVC;
			}
			set
			{
				if ((this._LimiteValidacaoCVC != value))
				{
					this.SendPropertyChanging();
					this._LimiteValidacaoCVC = value;
					this.SendPropertyChanged("LimiteValidacaoCVC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimiteValidacaoCPSV", DbType="Int NOT NULL")]
		public int LimiteValidacaoCPSV
		{
			get
			{
				return this._LimiteValidacaoCPSV;
			}
			set
			{
				if ((this._LimiteValidacaoCPSV != value))
				{
					this.SendPropertyChanging();
					this._LimiteValidacaoCPSV = value;
					this.SendPropertyChanged("LimiteValidacaoCPSV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObservacaoCI", DbType="VarChar(2000)")]
		public string ObservacaoCI
		{
			get
			{
				return this._ObservacaoCI;
			}
			set
			{
				// String inequality compares text, so null to empty string counts as a change but
				// two equal texts do not.
				if ((this._ObservacaoCI != value))
				{
					this.SendPropertyChanging();
					this._ObservacaoCI = value;
					this.SendPropertyChanged("ObservacaoCI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObservacaoCIPP", DbType="VarChar(2000)")]
		public string ObservacaoCIPP
		{
			get
			{
				return this._ObservacaoCIPP;
			}
			set
			{
				if ((this._ObservacaoCIPP != value))
				{
					this.SendPropertyChanging();
					this._ObservacaoCIPP = value;
					this.SendPropertyChanged("ObservacaoCIPP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObservacaoCSVANTT", DbType="VarChar(2000)")]
		public string ObservacaoCSVANTT
		{
			get
			{
				return this._ObservacaoCSVANTT;
			}
			set
			{
				if ((this._ObservacaoCSVANTT != value))
				{
					this.SendPropertyChanging();
					this._ObservacaoCSVANTT = value;
					this.SendPropertyChanged("ObservacaoCSVANTT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObservacaoCSVCITV", DbType="VarChar(2000)")]
		public string ObservacaoCSVCITV
		{
			get
			{
				return this._ObservacaoCSVCITV;
			}
			set
			{
				if ((this._ObservacaoCSVCITV != value))
				{
					this.SendPropertyChanging();
					this._ObservacaoCSVCITV = value;
					this.SendPropertyChanged("ObservacaoCSVCITV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObservacaoLITDAERRS", DbType="VarChar(2000)")]
		public string ObservacaoLITDAERRS
		{
			get
			{
				return this._ObservacaoLITDAERRS;
			}
			set
			{
				if ((this._ObservacaoLITDAERRS != value))
				{
					this.SendPropertyChanging();
					this._ObservacaoLITDAERRS = value;
					this.SendPropertyChanged("ObservacaoLITDAERRS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObservacaoPadraoCIV", DbType="VarChar(2000)")]
		public string ObservacaoPadraoCIV
		{
			get
			{
				return this._ObservacaoPadraoCIV;
			}
			set
			{
				if ((this._ObservacaoPadraoCIV != value))
				{
					this.SendPropertyChanging();
					this._ObservacaoPadraoCIV = value;
					this.SendPropertyChanged("ObservacaoPadraoCIV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InformacoesAdicionaisLITDAERRS", DbType="VarChar(2000)")]
		public string InformacoesAdicionaisLITDAERRS
		{
			get
			{
				return this._InformacoesAdicionaisLITDAERRS;
			}
			set
			{
				if ((this._InformacoesAdicionaisLITDAERRS != value))
				{
					this.SendPropertyChanging();
					this._InformacoesAdicionaisLITDAERRS = value;
					this.SendPropertyChanged("InformacoesAdicionaisLITDAERRS");
				}
			}
		}
		
		/// <summary>
		/// Shorter column than the other texts: VarChar(300), nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenciaModeloCI", DbType="VarChar(300)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenciaModeloCINaoConforme", DbType="VarChar(300)")]
		public string ReferenciaModeloCINaoConforme
		{
			get
			{
				return this._ReferenciaModeloCINaoConforme;
			}
			set
			{
				if ((this._ReferenciaModeloCINaoConforme != value))
				{
					this.SendPropertyChanging();
					this._ReferenciaModeloCINaoConforme = value;
					this.SendPropertyChanged("ReferenciaModeloCINaoConforme");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FraseAprovacaoDescontaminacao", DbType="VarChar(2000)")]
		public string FraseAprovacaoDescontaminacao
		{
			get
			{
				return this._FraseAprovacaoDescontaminacao;
			}
			set
			{
				if ((this._FraseAprovacaoDescontaminacao != value))
				{
					this.SendPropertyChanging();
					this._FraseAprovacaoDescontaminacao = value;
					this.SendPropertyChanged("FraseAprovacaoDescontaminacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Declaracao1Descontaminacao", DbType="VarChar(2000)")]
		public string Declaracao1Descontaminacao
		{
			get
			{
				return this._Declaracao1Descontaminacao;
			}
			set
			{
				if ((this._Declaracao1Descontaminacao != value))
				{
					this.SendPropertyChanging();
					this._Declaracao1Descontaminacao = value;
					this.SendPropertyChanged("Declaracao1Descontaminacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Declaracao2Descontaminacao", DbType="VarChar(2000)")]
		public string Declaracao2Descontaminacao
		{
			get
			{
				return this._Declaracao2Descontaminacao;
			}
			set
			{
				if ((this._Declaracao2Descontaminacao != value))
				{
					this.SendPropertyChanging();
					this._Declaracao2Descontaminacao = value;
					this.SendPropertyChanged("Declaracao2Descontaminacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotasDescontaminacao", DbType="VarChar(2000)")]
		public string NotasDescontaminacao
		{
			get
			{
				return this._NotasDescontaminacao;
			}
			set
			{
				if ((this._NotasDescontaminacao != value))
				{
					this.SendPropertyChanging();
					this._NotasDescontaminacao = value;
					this.SendPropertyChanged("NotasDescontaminacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdicionarTituloProcedimentoInternoCI", DbType="Bit NOT NULL")]
		public bool AdicionarTituloProcedimentoInternoCI
		{
			get
			{
				return this._AdicionarTituloProcedimentoInternoCI;
			}
			set
			{
				// A bool can only flip, so every call that passes this check toggles the stored
				// flag and raises both events.
				if ((this._AdicionarTituloProcedimentoInternoCI != value))
				{
					this.SendPropertyChanging();
					this._AdicionarTituloProcedimentoInternoCI = value;
					this.SendPropertyChanged("AdicionarTituloProcedimentoInternoCI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidadeAnualGNVPeriodicoCI", DbType="Bit NOT NULL")]
		public bool ValidadeAnualGNVPeriodicoCI
		{
			get
			{
				return this._ValidadeAnualGNVPeriodicoCI;
			}
			set
			{
				if ((this._ValidadeAnualGNVPeriodicoCI != value))
				{
					this.SendPropertyChanging();
					this._ValidadeAnualGNVPeriodicoCI = value;
					this.SendPropertyChanged("ValidadeAnualGNVPeriodicoCI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntegrarOSEmissaoLaudo", DbType="Bit NOT NULL")]
		public bool IntegrarOSEmissaoLaudo
		{
			get
			{
				return this._IntegrarOSEmissaoLaudo;
			}
			set
			{
				if ((this._IntegrarOSEmissaoLaudo != value))
				{
					this.SendPropertyChanging();
					this._IntegrarOSEmissaoLaudo = value;
					this.SendPropertyChanged("IntegrarOSEmissaoLaudo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntegrarBaseOS", DbType="Bit NOT NULL")]
		public bool IntegrarBaseOS
		{
			get
			{
				return this._IntegrarBaseOS;
			}
			set
			{
				if ((this._IntegrarBaseOS != value))
				{
					this.SendPropertyChanging();
					this._IntegrarBaseOS = value;
					this.SendPropertyChanged("IntegrarBaseOS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsarSequenciaAnualNumeroOS", DbType="Bit NOT NULL")]
		public bool UsarSequenciaAnualNumeroOS
		{
			get
			{
				return this._UsarSequenciaAnualNumeroOS;
			}
			set
			{
				// Nothing in this setter or the monthly one ties the two sequence flags together,
				// so both may be true or both false at once.
				if ((this._UsarSequenciaAnualNumeroOS != value))
				{
					this.SendPropertyChanging();
					this._UsarSequenciaAnualNumeroOS = value;
					this.SendPropertyChanged("UsarSequenciaAnualNumeroOS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsarSequenciaMensalNumeroOS", DbType="Bit NOT NULL")]
		public bool UsarSequenciaMensalNumeroOS
		{
			get
			{
				return this._UsarSequenciaMensalNumeroOS;
			}
			set
			{
				if ((this._UsarSequenciaMensalNumeroOS != value))
				{
					this.SendPropertyChanging();
					this._UsarSequenciaMensalNumeroOS = value;
					this.SendPropertyChanged("UsarSequenciaMensalNumeroOS");
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(20), set independently of the sequence flags above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SufixoNumeroOS", DbType="VarChar(20)")]
		public string SufixoNumeroOS
		{
			get
			{
				return this._SufixoNumeroOS;
			}
			set
			{
				if ((this._SufixoNumeroOS != value))
				{
					this.SendPropertyChanging();
					this._SufixoNumeroOS = value;
					this.SendPropertyChanged("SufixoNumeroOS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodClassificacaoVeiculo", DbType="Int")]
		public System.Nullable<int> CodClassificacaoVeiculo
		{
			get
			{
				return this._CodClassificacaoVeiculo;
			}
			set
			{
				// No reference guards this code, so it may be changed freely at any time.
				if ((this._CodClassificacaoVeiculo != value))
				{
					this.SendPropertyChanging();
					this._CodClassificacaoVeiculo = value;
					this.SendPropertyChanged("CodClassificacaoVeiculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodSistemaAnalise", DbType="Int")]
		public System.Nullable<int> CodSistemaAnalise
		{
			get
			{
				return this._CodSistemaAnalise;
			}
			set
			{
				if ((this._CodSistemaAnalise != value))
				{
					this.SendPropertyChanging();
					this._CodSistemaAnalise = value;
					this.SendPropertyChanged("CodSistemaAnalise");
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(500), the longest limit among the non-observation strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CaminhoFTPCIPP", DbType="VarChar(500)")]
		public string CaminhoFTPCIPP
		{
			get
			{
				return this._CaminhoFTPCIPP;
			}
			set
			{
				if ((this._CaminhoFTPCIPP != value))
				{
					this.SendPropertyChanging();
					this._CaminhoFTPCIPP = value;
					this.SendPropertyChanged("CaminhoFTPCIPP");
				}
			}
		}
		
		/// <summary>
		/// This and the next property are nullable VarChar(50) fields with no link to any other
		/// member.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodigoEquipamentoLinhaMecanizada", DbType="VarChar(50)")]
		public string CodigoEquipamentoLinhaMecanizada
		{
			get
			{
				return this._CodigoEquipamentoLinhaMecanizada;
			}
			set
			{
				if ((this._CodigoEquipamentoLinhaMecanizada != value))
				{
					this.SendPropertyChanging();
					this._CodigoEquipamentoLinhaMecanizada = value;
					this.SendPropertyChanged("CodigoEquipamentoLinhaMecanizada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VersaoSoftwareLinhaMecanizada", DbType="VarChar(50)")]
		public string VersaoSoftwareLinhaMecanizada
		{
			get
			{
				return this._VersaoSoftwareLinhaMecanizada;
			}
			set
			{
				if ((this._VersaoSoftwareLinhaMecanizada != value))
				{
					this.SendPropertyChanging();
					this._VersaoSoftwareLinhaMecanizada = value;
					this.SendPropertyChanged("VersaoSoftwareLinhaMecanizada");
				}
			}
		}
		
		/// <summary>
		/// The last bit flag; like the others, a new row saves it as false unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExportarImagensFormatoReduzido", DbType="Bit NOT NULL")]
		public bool ExportarImagensFormatoReduzido
		{
			get
			{
				return this._ExportarImagensFormatoReduzido;
			}
			set
			{
				if ((this._ExportarImagensFormatoReduzido != value))
				{
					this.SendPropertyChanging();
					this._ExportarImagensFormatoReduzido = value;
					this.SendPropertyChanged("ExportarImagensFormatoReduzido");
				}
			}
		}
		
		/// <summary>
		/// Links CodChecklistCIV to Checklist.CodCheckList; IsForeignKey means this row holds the
		/// key, and the inverse side is the Checklist's Parametros collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_Parametro", Storage="_Checklist", ThisKey="CodChecklistCIV", OtherKey="CodCheckList", IsForeignKey=true)]
		public Checklist Checklist
		{
			get
			{
				return this._Checklist.Entity;
			}
			set
			{
				Checklist previousValue = this._Checklist.Entity;
				// The second test lets the first assignment run even when it matches the current
				// empty value, so assigning null to an unloaded reference still marks it as
				// assigned.
				if (((previousValue != value) 
							|| (this._Checklist.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old Checklist's Parametros drops
						// this row, so the old link is undone on both sides before the new one is
						// made.
						this._Checklist.Entity = null;
						previousValue.Parametros.Remove(this);
					}
					this._Checklist.Entity = value;
					if ((value != null))
					{
						value.Parametros.Add(this);
						// For example, a Checklist with CodCheckList 3 adds this row to its
						// Parametros and sets CodChecklistCIV to 3, with no separate
						// CodChecklistCIV event.
						this._CodChecklistCIV = value.CodCheckList;
					}
					else
					{
						// Clearing the reference sets the key to null, so the row is saved with no
						// CIV checklist.
						this._CodChecklistCIV = default(Nullable<int>);
					}
					this.SendPropertyChanged("Checklist");
				}
			}
		}
		
		/// <summary>
		/// Second link to Checklist, keyed by CodChecklistDAERRS, with Parametros1 as the inverse
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_Parametro1", Storage="_Checklist1", ThisKey="CodChecklistDAERRS", OtherKey="CodCheckList", IsForeignKey=true)]
		public Checklist Checklist1
		{
			get
			{
				return this._Checklist1.Entity;
			}
			set
			{
				Checklist previousValue = this._Checklist1.Entity;
				if (((previousValue != value) 
							|| (this._Checklist1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Checklist1.Entity = null;
						// Detaches from the old Checklist's Parametros1, not Parametros, since
						// each link has its own inverse collection.
						previousValue.Parametros1.Remove(this);
					}
					this._Checklist1.Entity = value;
					if ((value != null))
					{
						value.Parametros1.Add(this);
						// The chosen Checklist's CodCheckList becomes the DAERRS key, or null when
						// the reference is cleared below.
						this._CodChecklistDAERRS = value.CodCheckList;
					}
					else
					{
						this._CodChecklistDAERRS = default(Nullable<int>);
					}
					this.SendPropertyChanged("Checklist1");
				}
			}
		}
		
		/// <summary>
		/// Third link to Checklist, keyed by CodChecklistSISLIT, with Parametros2 as the inverse
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Checklist_Parametro2", Storage="_Checklist2", ThisKey="CodChecklistSISLIT", OtherKey="CodCheckList", IsForeignKey=true)]
		public Checklist Checklist2
		{
			get
			{
				return this._Checklist2.Entity;
			}
			set
			{
				Checklist previousValue = this._Checklist2.Entity;
				if (((previousValue != value) 
							|| (this._Checklist2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Checklist2.Entity = null;
						// Detaches from the old Checklist's Parametros2 before the new reference
						// is stored.
						previousValue.Parametros2.Remove(this);
					}
					this._Checklist2.Entity = value;
					if ((value != null))
					{
						value.Parametros2.Add(this);
						// The chosen Checklist's CodCheckList becomes the SISLIT key, or null when
						// the reference is cleared below.
						this._CodChecklistSISLIT = value.CodCheckList;
					}
					else
					{
						this._CodChecklistSISLIT = default(Nullable<int>);
					}
					this.SendPropertyChanged("Checklist2");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before each field write; with no subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write with the property's name in a new argument each time, so
		/// listeners learn exactly which property changed.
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
