/*
 * Defines the LINQ to SQL context for the T_VistoriaPro4 database: it binds a connection to a
 * mapping and exposes one typed Table per entity. Callers build a context, query through the Table
 * properties, queue changes on those tables and call SubmitChanges to write them. The
 * parameterless constructor and the two single-argument constructors share one static
 * AttributeMappingSource, which reads the Table and Column attributes on the entity classes. The
 * parameterless constructor takes its connection from Banco.BaseVistoria, while the other four
 * receive the connection, and optionally the mapping, from the caller.
 */
#pragma warning disable 1591

namespace VistoriaPro.PELSATRA.Negocio.Persistencia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	/// <summary>
	/// Names the database that LINQ to SQL uses when the connection itself does not name one.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="T_VistoriaPro4")]
	public class VistoriaProDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// This is static, so each context built without an explicit mapping shares it.
		/// AttributeMappingSource builds the mapping model from the entity attributes and caches
		/// it, so that reflection work is done once rather than once per context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// DataContext accepts either a full connection string or a database file path here.
		/// </summary>
		public VistoriaProDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		/// <summary>
		/// The context runs on a connection the caller created, which lets other contexts or plain
		/// ADO.NET commands use the same connection.
		/// </summary>
		public VistoriaProDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		/// <summary>
		/// The mappingSource parameter shadows the static field, so a caller's mapping, such as an
		/// XmlMappingSource, replaces the attribute mapping for this instance only.
		/// </summary>
		public VistoriaProDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		/// <summary>
		/// Both the connection and the mapping come from the caller, and the shared static mapping
		/// is not used.
		/// </summary>
		public VistoriaProDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		/// <summary>
		/// Each Table property calls GetTable, which returns this context's Table for the entity
		/// type; repeated reads on one context give the same Table instance. A query built on it
		/// runs only when the result is enumerated, and rows queued with InsertOnSubmit are written
		/// at SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<AtividadeFilmagem> AtividadeFilmagems
		{
			get
			{
				// No AtividadeFilmagem column sets UpdateCheck or IsVersion, so an update checks
				// every original column value in its WHERE clause. If the row changed in the
				// database after it was loaded, SubmitChanges throws ChangeConflictException.
				return this.GetTable<AtividadeFilmagem>();
			}
		}
		
		public System.Data.Linq.Table<AtividadeFilmagem_Arquivo> AtividadeFilmagem_Arquivos
		{
			get
			{
				// Rows can be read through this table, but because the mapping has no primary key,
				// SubmitChanges rejects inserts, updates and deletes on it.
				return this.GetTable<AtividadeFilmagem_Arquivo>();
			}
		}
		
		public System.Data.Linq.Table<CaracteristicaVeiculo> CaracteristicaVeiculos
		{
			get
			{
				// GetTable requires its type argument to carry a TableAttribute in the mapping in
				// use. Otherwise it throws InvalidOperationException on first access, not when the
				// context is built.
				return this.GetTable<CaracteristicaVeiculo>();
			}
		}
		
		public System.Data.Linq.Table<Carrocaria> Carrocarias
		{
			get
			{
				return this.GetTable<Carrocaria>();
			}
		}
		
		public System.Data.Linq.Table<Categoria> Categorias
		{
			get
			{
				return this.GetTable<Categoria>();
			}
		}
		
		public System.Data.Linq.Table<CategoriaFrota> CategoriaFrotas
		{
			get
			{
				return this.GetTable<CategoriaFrota>();
			}
		}
		
		public System.Data.Linq.Table<CategoriaVeiculo> CategoriaVeiculos
		{
			get
			{
				return this.GetTable<CategoriaVeiculo>();
			}
		}
		
		public System.Data.Linq.Table<CodigoTemporal> CodigoTemporals
		{
			get
			{
				return this.GetTable<CodigoTemporal>();
			}
		}
		
		public System.Data.Linq.Table<Combustivel> Combustivels
		{
			get
			{
				return this.GetTable<Combustivel>();
			}
		}
		
		public System.Data.Linq.Table<Cor> Cors
		{
			get
			{
				return this.GetTable<Cor>();
			}
		}
		
		public System.Data.Linq.Table<DescontaminadorProdutosPerigoso> DescontaminadorProdutosPerigosos
		{
			get
			{
				return this.GetTable<DescontaminadorProdutosPerigoso>();
			}
		}
		
		public System.Data.Linq.Table<DocumentoReferencia> DocumentoReferencias
		{
			get
			{
				// A LINQ query against any of these tables is turned into SQL when enumerated. A
				// call to a .NET method with no SQL translation throws NotSupportedException only
				// at that point.
				return this.GetTable<DocumentoReferencia>();
			}
		}
		
		public System.Data.Linq.Table<Escopo> Escopos
		{
			get
			{
				return this.GetTable<Escopo>();
			}
		}
		
		public System.Data.Linq.Table<EscopoAcreditacao> EscopoAcreditacaos
		{
			get
			{
				return this.GetTable<EscopoAcreditacao>();
			}
		}
		
		public System.Data.Linq.Table<EscopoAcreditacaoEspecie> EscopoAcreditacaoEspecies
		{
			get
			{
				return this.GetTable<EscopoAcreditacaoEspecie>();
			}
		}
		
		public System.Data.Linq.Table<EscopoAcreditacaoGrupoTeste> EscopoAcreditacaoGrupoTestes
		{
			get
			{
				return this.GetTable<EscopoAcreditacaoGrupoTeste>();
			}
		}
		
		public System.Data.Linq.Table<EscopoAcreditacaoTipoVeiculo> EscopoAcreditacaoTipoVeiculos
		{
			get
			{
				return this.GetTable<EscopoAcreditacaoTipoVeiculo>();
			}
		}
		
		public System.Data.Linq.Table<EscopoEspecieTipoVeiculo> EscopoEspecieTipoVeiculos
		{
			get
			{
				return this.GetTable<EscopoEspecieTipoVeiculo>();
			}
		}
		
		public System.Data.Linq.Table<EscopoGrupoTeste> EscopoGrupoTestes
		{
			get
			{
				return this.GetTable<EscopoGrupoTeste>();
			}
		}
		
		public System.Data.Linq.Table<Especie> Especies
		{
			get
			{
				return this.GetTable<Especie>();
			}
		}
		
		public System.Data.Linq.Table<FotoCI> FotoCIs
		{
			get
			{
				// Within one context, rows of keyed entities fetched through any table resolve to
				// one object per key. A second query for the same key therefore returns the
				// already loaded instance with its in-memory edits, not fresh database values.
				return this.GetTable<FotoCI>();
			}
		}
		
		public System.Data.Linq.Table<FotoLIT> FotoLITs
		{
			get
			{
				return this.GetTable<FotoLIT>();
			}
		}
		
		public System.Data.Linq.Table<FotoProdutoPerigoso> FotoProdutoPerigosos
		{
			get
			{
				return this.GetTable<FotoProdutoPerigoso>();
			}
		}
		
		public System.Data.Linq.Table<GrupoProdutoPerigoso> GrupoProdutoPerigosos
		{
			get
			{
				return this.GetTable<GrupoProdutoPerigoso>();
			}
		}
		
		public System.Data.Linq.Table<GrupoTipoVeiculo> GrupoTipoVeiculos
		{
			get
			{
				return this.GetTable<GrupoTipoVeiculo>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoAnaliseGase> InspecaoAnaliseGases
		{
			get
			{
				return this.GetTable<InspecaoAnaliseGase>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCIDERMG> InspecaoCIDERMGs
		{
			get
			{
				return this.GetTable<InspecaoCIDERMG>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCITV> InspecaoCITVs
		{
			get
			{
				return this.GetTable<InspecaoCITV>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCPSV> InspecaoCPSVs
		{
			get
			{
				return this.GetTable<InspecaoCPSV>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoEdicao> InspecaoEdicaos
		{
			get
			{
				return this.GetTable<InspecaoEdicao>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoEscopo> InspecaoEscopos
		{
			get
			{
				return this.GetTable<InspecaoEscopo>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoFotoCIAdicional> InspecaoFotoCIAdicionals
		{
			get
			{
				return this.GetTable<InspecaoFotoCIAdicional>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoFrenagemMotocicleta> InspecaoFrenagemMotocicletas
		{
			get
			{
				// Setting ObjectTrackingEnabled to false before the first query makes reads
				// through these tables untracked and skips snapshot keeping. After that,
				// SubmitChanges can no longer be used on that context.
				return this.GetTable<InspecaoFrenagemMotocicleta>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoLaudo> InspecaoLaudos
		{
			get
			{
				return this.GetTable<InspecaoLaudo>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoLaudoCondicaoVistoria> InspecaoLaudoCondicaoVistorias
		{
			get
			{
				return this.GetTable<InspecaoLaudoCondicaoVistoria>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoOpacidade> InspecaoOpacidades
		{
			get
			{
				return this.GetTable<InspecaoOpacidade>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoServico2> InspecaoServico2s
		{
			get
			{
				return this.GetTable<InspecaoServico2>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoSinistro> InspecaoSinistros
		{
			get
			{
				return this.GetTable<InspecaoSinistro>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoVeiculoCilindroGNV> InspecaoVeiculoCilindroGNVs
		{
			get
			{
				return this.GetTable<InspecaoVeiculoCilindroGNV>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoVeiculoGNV> InspecaoVeiculoGNVs
		{
			get
			{
				return this.GetTable<InspecaoVeiculoGNV>();
			}
		}
		
		public System.Data.Linq.Table<InstaladorGNV> InstaladorGNVs
		{
			get
			{
				return this.GetTable<InstaladorGNV>();
			}
		}
		
		public System.Data.Linq.Table<IntegracaoEquipamentoConfiguracao> IntegracaoEquipamentoConfiguracaos
		{
			get
			{
				return this.GetTable<IntegracaoEquipamentoConfiguracao>();
			}
		}
		
		public System.Data.Linq.Table<IntegracaoEquipamentoProcesso> IntegracaoEquipamentoProcessos
		{
			get
			{
				return this.GetTable<IntegracaoEquipamentoProcesso>();
			}
		}
		
		public System.Data.Linq.Table<ItemVistoriaGrupoTipoVeiculo> ItemVistoriaGrupoTipoVeiculos
		{
			get
			{
				return this.GetTable<ItemVistoriaGrupoTipoVeiculo>();
			}
		}
		
		public System.Data.Linq.Table<KitCAGN> KitCAGNs
		{
			get
			{
				return this.GetTable<KitCAGN>();
			}
		}
		
		public System.Data.Linq.Table<KitCAGNComponente> KitCAGNComponentes
		{
			get
			{
				return this.GetTable<KitCAGNComponente>();
			}
		}
		
		public System.Data.Linq.Table<Maquina> Maquinas
		{
			get
			{
				// Count, Any and similar operators on a Table send a new SQL query on every call,
				// and their results are not cached by the context.
				return this.GetTable<Maquina>();
			}
		}
		
		public System.Data.Linq.Table<MarcaModelo> MarcaModelos
		{
			get
			{
				return this.GetTable<MarcaModelo>();
			}
		}
		
		public System.Data.Linq.Table<MonitoramentoFilmagem> MonitoramentoFilmagems
		{
			get
			{
				return this.GetTable<MonitoramentoFilmagem>();
			}
		}
		
		public System.Data.Linq.Table<MovimentoCI> MovimentoCIs
		{
			get
			{
				return this.GetTable<MovimentoCI>();
			}
		}
		
		public System.Data.Linq.Table<MovimentoCIDERMG> MovimentoCIDERMGs
		{
			get
			{
				return this.GetTable<MovimentoCIDERMG>();
			}
		}
		
		public System.Data.Linq.Table<MovimentoImagem> MovimentoImagems
		{
			get
			{
				return this.GetTable<MovimentoImagem>();
			}
		}
		
		public System.Data.Linq.Table<MovimentoISV> MovimentoISVs
		{
			get
			{
				return this.GetTable<MovimentoISV>();
			}
		}
		
		public System.Data.Linq.Table<Municipio> Municipios
		{
			get
			{
				return this.GetTable<Municipio>();
			}
		}
		
		public System.Data.Linq.Table<Noticia> Noticias
		{
			get
			{
				return this.GetTable<Noticia>();
			}
		}
		
		public System.Data.Linq.Table<Observacao> Observacaos
		{
			get
			{
				return this.GetTable<Observacao>();
			}
		}
		
		public System.Data.Linq.Table<OrgaoMunicipio> OrgaoMunicipios
		{
			get
			{
				return this.GetTable<OrgaoMunicipio>();
			}
		}
		
		/// <summary>
		/// DeleteOnSubmit and changes to loaded objects apply only to entities this context is
		/// tracking. An object loaded by another context has to be attached first.
		/// </summary>
		public System.Data.Linq.Table<PostoCronotacografo> PostoCronotacografos
		{
			get
			{
				return this.GetTable<PostoCronotacografo>();
			}
		}
		
		public System.Data.Linq.Table<ProcedimentoInterno> ProcedimentoInternos
		{
			get
			{
				return this.GetTable<ProcedimentoInterno>();
			}
		}
		
		public System.Data.Linq.Table<RTQEquipamentoProdutoPerigoso> RTQEquipamentoProdutoPerigosos
		{
			get
			{
				return this.GetTable<RTQEquipamentoProdutoPerigoso>();
			}
		}
		
		public System.Data.Linq.Table<RTQEquipamentoProdutoPerigosoGrupoTeste> RTQEquipamentoProdutoPerigosoGrupoTestes
		{
			get
			{
				return this.GetTable<RTQEquipamentoProdutoPerigosoGrupoTeste>();
			}
		}
		
		public System.Data.Linq.Table<SerieFormulario> SerieFormularios
		{
			get
			{
				return this.GetTable<SerieFormulario>();
			}
		}
		
		public System.Data.Linq.Table<Servico2> Servico2s
		{
			get
			{
				return this.GetTable<Servico2>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Atividade_Filmagem> Tipo_Atividade_Filmagems
		{
			get
			{
				return this.GetTable<Tipo_Atividade_Filmagem>();
			}
		}
		
		public System.Data.Linq.Table<TipoInspecaoFrota> TipoInspecaoFrotas
		{
			get
			{
				return this.GetTable<TipoInspecaoFrota>();
			}
		}
		
		public System.Data.Linq.Table<UF> UFs
		{
			get
			{
				return this.GetTable<UF>();
			}
		}
		
		public System.Data.Linq.Table<UsuarioInmetro> UsuarioInmetros
		{
			get
			{
				return this.GetTable<UsuarioInmetro>();
			}
		}
		
		public System.Data.Linq.Table<FrameVideoMovimento> FrameVideoMovimentos
		{
			get
			{
				return this.GetTable<FrameVideoMovimento>();
			}
		}
		
		public System.Data.Linq.Table<FrameVideoMonitoramento> FrameVideoMonitoramentos
		{
			get
			{
				return this.GetTable<FrameVideoMonitoramento>();
			}
		}
		
		public System.Data.Linq.Table<VideoMovimento> VideoMovimentos
		{
			get
			{
				return this.GetTable<VideoMovimento>();
			}
		}
		
		/// <summary>
		/// SubmitChanges writes all changes queued across every table of the context in one
		/// transaction when none is already active. A failure on one table therefore rolls back the
		/// writes made to the others.
		/// </summary>
		public System.Data.Linq.Table<VideoMonitoramento> VideoMonitoramentos
		{
			get
			{
				return this.GetTable<VideoMonitoramento>();
			}
		}
		
		public System.Data.Linq.Table<Orgao> Orgaos
		{
			get
			{
				return this.GetTable<Orgao>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoMovelCondicao> InspecaoMovelCondicaos
		{
			get
			{
				return this.GetTable<InspecaoMovelCondicao>();
			}
		}
		
		public System.Data.Linq.Table<Frame> Frames
		{
			get
			{
				return this.GetTable<Frame>();
			}
		}
		
		public System.Data.Linq.Table<Movimento> Movimentos
		{
			get
			{
				return this.GetTable<Movimento>();
			}
		}
		
		public System.Data.Linq.Table<LinhaInspecao> LinhaInspecaos
		{
			get
			{
				return this.GetTable<LinhaInspecao>();
			}
		}
		
		public System.Data.Linq.Table<MovimentoLaudo> MovimentoLaudos
		{
			get
			{
				return this.GetTable<MovimentoLaudo>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoLaudoSP> InspecaoLaudoSPs
		{
			get
			{
				return this.GetTable<InspecaoLaudoSP>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoVeiculoComponenteGNV> InspecaoVeiculoComponenteGNVs
		{
			get
			{
				// Assigning a TextWriter to the context's Log property shows the SQL that queries
				// on these tables generate, which helps to check what a query actually sends.
				return this.GetTable<InspecaoVeiculoComponenteGNV>();
			}
		}
		
		public System.Data.Linq.Table<ItemVistoriaTipoVeiculoSP> ItemVistoriaTipoVeiculoSPs
		{
			get
			{
				return this.GetTable<ItemVistoriaTipoVeiculoSP>();
			}
		}
		
		public System.Data.Linq.Table<ChecklistGrupoTeste> ChecklistGrupoTestes
		{
			get
			{
				return this.GetTable<ChecklistGrupoTeste>();
			}
		}
		
		public System.Data.Linq.Table<ModalidadeFrota> ModalidadeFrotas
		{
			get
			{
				return this.GetTable<ModalidadeFrota>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCSV> InspecaoCSVs
		{
			get
			{
				return this.GetTable<InspecaoCSV>();
			}
		}
		
		public System.Data.Linq.Table<CondicaoVistoria> CondicaoVistorias
		{
			get
			{
				return this.GetTable<CondicaoVistoria>();
			}
		}
		
		public System.Data.Linq.Table<GrupoVistoria> GrupoVistorias
		{
			get
			{
				return this.GetTable<GrupoVistoria>();
			}
		}
		
		public System.Data.Linq.Table<ItemVistoria> ItemVistorias
		{
			get
			{
				return this.GetTable<ItemVistoria>();
			}
		}
		
		public System.Data.Linq.Table<FotoCIV> FotoCIVs
		{
			get
			{
				return this.GetTable<FotoCIV>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoFoto> InspecaoFotos
		{
			get
			{
				return this.GetTable<InspecaoFoto>();
			}
		}
		
		public System.Data.Linq.Table<TipoEquipamentoProdutoPerigoso> TipoEquipamentoProdutoPerigosos
		{
			get
			{
				return this.GetTable<TipoEquipamentoProdutoPerigoso>();
			}
		}
		
		public System.Data.Linq.Table<DadosEspecificoCSV> DadosEspecificoCSVs
		{
			get
			{
				return this.GetTable<DadosEspecificoCSV>();
			}
		}
		
		public System.Data.Linq.Table<GrupoTeste> GrupoTestes
		{
			get
			{
				return this.GetTable<GrupoTeste>();
			}
		}
		
		public System.Data.Linq.Table<ItemTeste> ItemTestes
		{
			get
			{
				return this.GetTable<ItemTeste>();
			}
		}
		
		public System.Data.Linq.Table<EscopoDadosEspecificoCSV> EscopoDadosEspecificoCSVs
		{
			get
			{
				// A DataContext instance keeps per-instance caches and change tracking that are
				// not built for concurrent use, so each thread or unit of work should use its own
				// context.
				return this.GetTable<EscopoDadosEspecificoCSV>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCSVSerproEscopoCSV> InspecaoCSVSerproEscopoCSVs
		{
			get
			{
				return this.GetTable<InspecaoCSVSerproEscopoCSV>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCSVSerproDadosEspecifico> InspecaoCSVSerproDadosEspecificos
		{
			get
			{
				return this.GetTable<InspecaoCSVSerproDadosEspecifico>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCSVSerpro> InspecaoCSVSerpros
		{
			get
			{
				return this.GetTable<InspecaoCSVSerpro>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoVeiculo> InspecaoVeiculos
		{
			get
			{
				return this.GetTable<InspecaoVeiculo>();
			}
		}
		
		public System.Data.Linq.Table<EscopoCSV> EscopoCSVs
		{
			get
			{
				return this.GetTable<EscopoCSV>();
			}
		}
		
		public System.Data.Linq.Table<Teste> Testes
		{
			get
			{
				return this.GetTable<Teste>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCIV> InspecaoCIVs
		{
			get
			{
				return this.GetTable<InspecaoCIV>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoTeste> InspecaoTestes
		{
			get
			{
				return this.GetTable<InspecaoTeste>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCVC> InspecaoCVCs
		{
			get
			{
				return this.GetTable<InspecaoCVC>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoLaudo2> InspecaoLaudo2s
		{
			get
			{
				return this.GetTable<InspecaoLaudo2>();
			}
		}
		
		public System.Data.Linq.Table<Sincronizacao> Sincronizacaos
		{
			get
			{
				return this.GetTable<Sincronizacao>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoLinhaMecanizada> InspecaoLinhaMecanizadas
		{
			get
			{
				return this.GetTable<InspecaoLinhaMecanizada>();
			}
		}
		
		/// <summary>
		/// Unlike most members, this property and several below keep the entity name unchanged
		/// rather than a plural form. Callers refer to them by these exact names, and renaming any
		/// of them breaks those call sites.
		/// </summary>
		public System.Data.Linq.Table<InspecaoMovel> InspecaoMovel
		{
			get
			{
				return this.GetTable<InspecaoMovel>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoMovelFoto> InspecaoMovelFoto
		{
			get
			{
				return this.GetTable<InspecaoMovelFoto>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoInmetro> InspecaoInmetro
		{
			get
			{
				return this.GetTable<InspecaoInmetro>();
			}
		}
		
		public System.Data.Linq.Table<RelatorioLinha> RelatorioLinha
		{
			get
			{
				return this.GetTable<RelatorioLinha>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCSVCI> InspecaoCSVCI
		{
			get
			{
				return this.GetTable<InspecaoCSVCI>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoVeiculoPeso> InspecaoVeiculoPesos
		{
			get
			{
				return this.GetTable<InspecaoVeiculoPeso>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCSVSerproCITeste> InspecaoCSVSerproCITeste
		{
			get
			{
				return this.GetTable<InspecaoCSVSerproCITeste>();
			}
		}
		
		public System.Data.Linq.Table<TipoVeiculo> TipoVeiculos
		{
			get
			{
				return this.GetTable<TipoVeiculo>();
			}
		}
		
		public System.Data.Linq.Table<Checklist> Checklist
		{
			get
			{
				return this.GetTable<Checklist>();
			}
		}
		
		public System.Data.Linq.Table<Usuario> Usuarios
		{
			get
			{
				return this.GetTable<Usuario>();
			}
		}
		
		public System.Data.Linq.Table<TipoFotoInspecao> TipoFotoInspecaos
		{
			get
			{
				return this.GetTable<TipoFotoInspecao>();
			}
		}
		
		public System.Data.Linq.Table<Parametro> Parametros
		{
			get
			{
				return this.GetTable<Parametro>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCSVSerproCI> InspecaoCSVSerproCIs
		{
			get
			{
				return this.GetTable<InspecaoCSVSerproCI>();
			}
		}
		
		/// <summary>
		/// Inspecao and Cliente also keep the singular entity name, the same as InspecaoMovel
		/// above.
		/// </summary>
		public System.Data.Linq.Table<Inspecao> Inspecao
		{
			get
			{
				return this.GetTable<Inspecao>();
			}
		}
		
		public System.Data.Linq.Table<Cliente> Cliente
		{
			get
			{
				return this.GetTable<Cliente>();
			}
		}
		
		public System.Data.Linq.Table<InspecaoCI> InspecaoCIs
		{
			get
			{
				return this.GetTable<InspecaoCI>();
			}
		}
		
		public System.Data.Linq.Table<ApontamentoVistoriaLaudoSCLV> ApontamentoVistoriaLaudoSCLVs
		{
			get
			{
				return this.GetTable<ApontamentoVistoriaLaudoSCLV>();
			}
		}
		
		public System.Data.Linq.Table<Camera> Cameras
		{
			get
			{
				// DataContext is IDisposable, so a context built with any of these constructors is
				// best used in a using block to release the resources it holds once its queries
				// and SubmitChanges are done.
				return this.GetTable<Camera>();
			}
		}
		
		public System.Data.Linq.Table<KitCamera> KitCameras
		{
			get
			{
				return this.GetTable<KitCamera>();
			}
		}
		/// <summary>
		/// Reads Banco.BaseVistoria once, at construction, as the connection argument and pairs it
		/// with the shared attribute mapping. Assigning that member later does not affect contexts
		/// already built.
		/// </summary>
		public VistoriaProDataContext() : 
				base(Banco.BaseVistoria, mappingSource)
		{
		}
	}
}
#pragma warning restore 1591
