/*
 * Keeps the local copies of the basic reference tables in step with a remote service and records,
 * per table, when each one was last refreshed. A single lazily created instance loads the
 * per-table timestamps from the one-row Sincronizacao table. Atualiza then fetches everything
 * changed since the oldest of those timestamps and hands each table to Sincroniza, which runs its
 * save either inline or on a new thread and returns the date to store. Each finished table sets
 * its Processou flag and calls GravarAtualizacao. Once every flag is set, that call writes the
 * dates back to the local table and reports them to the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Uteis;
using System.Threading;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio {
    /// <summary>
    /// Classe que controla a sincronização dos dados básicos do VistoriaPro
    /// </summary>
    public class Sincronizacao {
        /// <summary>
        /// Collects error text for GravaLogErro; it is created in the constructor's catch and again
        /// at the start of each Atualiza, so it is null until one of those runs.
        /// </summary>
        private StringBuilder _erros;
        /// <summary>
        /// Payload returned by WSEnvioUGC.BuscaDadosBasicos in Atualiza; every Grava* lambda reads
        /// its own list from it, including the ones running on other threads.
        /// </summary>
        private VistoriaPro.PELSATRA.Servicos.UGC.DadoBasico _dados;
        /// <summary>
        /// Oldest of all per-table dates, computed by Buscar and sent to the service as the lower
        /// bound of what to download.
        /// </summary>
        private DateTime _dataUltimaAtualizacao;
        /// <summary>
        /// Timestamp taken once per Atualiza before any table is saved, so every table that
        /// succeeds in that run gets the same date.
        /// </summary>
        private DateTime _dataProcessamento;
        /// <summary>
        /// Optional status callback passed to Atualiza; every use checks it for null, because the
        /// parameterless Atualiza passes null.
        /// </summary>
        private Action<string> _atualizaStatusAtualizacao;

        #region Propriedades Data
        /// <summary>
        /// Last successful refresh date of each table, loaded by Buscar, replaced by the Grava*
        /// methods and persisted by Alterar.
        /// </summary>
        public DateTime DataCarrocaria { get; private set; }
        public DateTime DataCategoria { get; private set; }
        public DateTime DataCombustivel { get; private set; }
        public DateTime DataCor { get; private set; }
        public DateTime DataEspecie { get; private set; }
        public DateTime DataMarcaModelo { get; private set; }
        public DateTime DataTipoVeiculo { get; private set; }
        public DateTime DataKitCAGN { get; private set; }
        public DateTime DataInstaladorGNV { get; private set; }
        public DateTime DataPostoCronotacografo { get; private set; }
        public DateTime DataDescontaminadorProdutosPerigosos { get; private set; }
        public DateTime DataMunicipio { get; private set; }
        public DateTime DataUF { get; private set; }
        public DateTime DataEscopo { get; private set; }
        public DateTime DataEscopoAcreditacao { get; private set; }
        public DateTime DataGrupoTeste { get; private set; }
        public DateTime DataOrgao { get; private set; }
        public DateTime DataGrupoTipoVeiculo { get; private set; }
        public DateTime DataGrupoVistoria { get; private set; }
        public DateTime DataCategoriaVeiculo { get; private set; }
        public DateTime DataServicos { get; private set; }
        public DateTime DataCodigoTemporal { get; private set; }
        public DateTime DataTipoInspecaoLIT { get; private set; }
        public DateTime DataTipoFotoInspecao { get; set; }
        public DateTime DataGrupoProdutoPerigoso { get; set; }
        public DateTime DataTipoEquipamentoProdutoPerigoso { get; set; }
        public DateTime DataRTQEquipamentoProdutoPerigoso { get; set; }
        public DateTime DataCaracteristicaVeiculo { get; set; }
        public DateTime DataChecklist { get; set; }
        public DateTime DataAlteracaoPermitidaCSV { get; set; }
        public DateTime DataEscopoCSV { get; set; }
        public DateTime DataDadoEspecificoCSV { get; set; }
        public DateTime DataApontamentosVistoriaSCLV { get; set; }
        #endregion

        #region Propriedades Processado
        /// <summary>
        /// Completion flags, cleared at the start of Atualiza and set inside each Grava* lambda
        /// only after its Grava call returns without throwing.
        /// </summary>
        public bool ProcessouCarrocaria { get; private set; }
        public bool ProcessouCategoria { get; private set; }
        public bool ProcessouCombustivel { get; private set; }
        public bool ProcessouCor { get; private set; }
        public bool ProcessouEspecie { get; private set; }
        public bool ProcessouMarcaModelo { get; private set; }
        public bool ProcessouTipoVeiculo { get; private set; }
        public bool ProcessouKitCAGN { get; private set; }
        public bool ProcessouInstaladorGNV { get; private set; }
        public bool ProcessouPostoCronotacografo { get; private set; }
        public bool ProcessouDescontaminadorProdutosPerigosos { get; private set; }
        public bool ProcessouMunicipio { get; private set; }
        public bool ProcessouUF { get; private set; }
        public bool ProcessouEscopo { get; private set; }
        public bool ProcessouEscopoAcreditacao { get; private set; }
        public bool ProcessouGrupoTeste { get; private set; }
        public bool ProcessouOrgao { get; private set; }
        public bool ProcessouGrupoTipoVeiculo { get; private set; }
        public bool ProcessouGrupoVistoria { get; private set; }
        public bool ProcessouCategoriaVeiculo { get; private set; }
        public bool ProcessouServicos { get; private set; }
        public bool ProcessouCodigoTemporal { get; private set; }
        public bool ProcessouTipoInspecaoLIT { get; private set; }
        public bool ProcessouTipoFotoInspecao { get; set; }
        public bool ProcessouGrupoProdutoPerigoso { get; set; }
        public bool ProcessouTipoEquipamentoProdutoPerigoso { get; set; }
        public bool ProcessouRTQEquipamentoProdutoPerigoso { get; set; }
        public bool ProcessouCaracteristicaVeiculo { get; set; }
        public bool ProcessouChecklist { get; set; }

        /// <summary>
        /// These CSV and SCLV flags are part of the Processado check like the others, so a failure
        /// in any of them also blocks persisting the dates.
        /// </summary>
        public bool ProcessouEscoposCSV { get; set; }
        public bool ProcessouDadosEspecificosCSV { get; set; }
        public bool ProcessouApontamentosVistoriaSCLV { get; set; }

        /// <summary>
        /// Gate for GravarAtualizacao: it is true only after every table of the run has finished
        /// its save, whichever thread it ran on.
        /// </summary>
        public bool Processado {
            get {
                return ProcessouCarrocaria &&
                    ProcessouCategoria &&
                    ProcessouCombustivel &&
                    ProcessouCor &&
                    ProcessouEspecie &&
                    ProcessouMarcaModelo &&
                    ProcessouTipoVeiculo &&
                    ProcessouKitCAGN &&
                    ProcessouInstaladorGNV &&
                    ProcessouPostoCronotacografo &&
                    ProcessouDescontaminadorProdutosPerigosos &&
                    ProcessouMunicipio &&
                    ProcessouUF &&
                    ProcessouEscopo &&
                    ProcessouEscopoAcreditacao &&
                    ProcessouGrupoTeste &&
                    ProcessouOrgao &&
                    ProcessouGrupoTipoVeiculo &&
                    ProcessouGrupoVistoria &&
                    ProcessouCategoriaVeiculo &&
                    ProcessouServicos &&
                    ProcessouCodigoTemporal &&
                    ProcessouTipoInspecaoLIT &&
                    ProcessouTipoFotoInspecao &&
                    ProcessouGrupoProdutoPerigoso &&
                    ProcessouTipoEquipamentoProdutoPerigoso &&
                    ProcessouRTQEquipamentoProdutoPerigoso &&
                    ProcessouCaracteristicaVeiculo &&
                    ProcessouChecklist &&
                    ProcessouDadosEspecificosCSV &&
                    ProcessouEscoposCSV &&
                    ProcessouApontamentosVistoriaSCLV;
            }
        }
        #endregion

        #region Construtor / Destrutor
        /// <summary>
        /// Private so that instances come only from Instancia; a missing row or any other load
        /// failure is logged here and not rethrown, so the instance still exists with default
        /// dates.
        /// </summary>
        private Sincronizacao() {
            try {
                Buscar();
            } catch (Exception e) {
                // _erros is created only in this failure path, because GravaLogErro reads its
                // Length.
                _erros = new StringBuilder();
                _erros.Append(e);
                GravaLogErro();
            }
        }
        #endregion

        #region Instancia
        /// <summary>
        /// Created on first access to Instancia and then reused, so the Data and Processou state is
        /// shared by every caller.
        /// </summary>
        private static Sincronizacao _instance;
        public static Sincronizacao Instancia {
            get {
                return _instance ?? (_instance = new Sincronizacao());
            }
        }
        #endregion

        #region Metodos Auxiliares
        /// <summary>
        /// Writes the accumulated error text to LogClass only when there is some, and swallows any
        /// failure of the logging itself.
        /// </summary>
        private void GravaLogErro() {
            try {
                if (_erros.Length > 0) {
                    string s = _erros.ToString();
                    LogClass.Escreve(s);
                }
            } catch {
            }
        }

        /// <summary>
        /// Loads the single Sincronizacao row into the Data properties and derives
        /// _dataUltimaAtualizacao from them.
        /// </summary>
        private void Buscar() {
            bool existe = false;
            using (Persistencia.VistoriaProDataContext bd = new Persistencia.VistoriaProDataContext()) {
                // Only the first row is read; Alterar updates the table with no filter, so the
                // code works as if there is exactly one row.
                Persistencia.Sincronizacao sincronizacao = bd.Sincronizacaos.FirstOrDefault();
                if (sincronizacao != null) {
                    existe = true;
                    DataCarrocaria = sincronizacao.DataCarrocaria;
                    DataCategoria = sincronizacao.DataCategoria;
                    DataCombustivel = sincronizacao.DataCombustivel;
                    DataCor = sincronizacao.DataCor;
                    DataEspecie = sincronizacao.DataEspecie;
                    DataMarcaModelo = sincronizacao.DataMarcaModelo;
                    DataTipoVeiculo = sincronizacao.DataTipoVeiculo;
                    DataKitCAGN = sincronizacao.DataKitCAGN;
                    DataInstaladorGNV = sincronizacao.DataInstaladorGNV;
                    // The Municipio date is stored in the DataCidade column, and Alterar writes it
                    // back to the same column.
                    DataMunicipio = sincronizacao.DataCidade;
                    DataUF = sincronizacao.DataUF;
                    DataEscopo = sincronizacao.DataEscopo;
                    DataEscopoAcreditacao = sincronizacao.DataEscopoAcreditacao;
                    DataGrupoTeste = sincronizacao.DataGrupoTeste;
                    DataOrgao = sincronizacao.DataOrgao;
                    DataPostoCronotacografo = sincronizacao.DataPostoCronotacografo;
                    DataDescontaminadorProdutosPerigosos = sincronizacao.DataDescontaminadorProdutosPerigosos;
                    DataGrupoTipoVeiculo = sincronizacao.DataGrupoTipoVeiculo;
                    DataGrupoVistoria = sincronizacao.DataGrupoVistoria;
                    DataCategoriaVeiculo = sincronizacao.DataCategoriaVeiculo;
                    // Services map to DataServico2, and LIT inspection types map to
                    // DataTipoInspecaoFrota; Alterar uses the same column names.
                    DataServicos = sincronizacao.DataServico2;
                    DataCodigoTemporal = sincronizacao.DataCodigoTemporal;
                    DataTipoInspecaoLIT = sincronizacao.DataTipoInspecaoFrota;
                    DataTipoFotoInspecao = sincronizacao.DataTipoFotoInspecao;
                    DataGrupoProdutoPerigoso = sincronizacao.DataGrupoProdutoPerigoso;
                    DataTipoEquipamentoProdutoPerigoso = sincronizacao.DataTipoEquipamentoProdutoPerigoso;
                    DataRTQEquipamentoProdutoPerigoso = sincronizacao.DataRTQEquipamentoProdutoPerigoso;
                    DataCaracteristicaVeiculo = sincronizacao.DataCaracteristicaVeiculo;
                    DataChecklist = sincronizacao.DataChecklist;

                    // These columns are nullable; .Value throws InvalidOperationException when a
                    // column holds null, which ends up in the constructor's catch.
                    DataAlteracaoPermitidaCSV = sincronizacao.DataEscopoCSV.Value;
                    DataEscopoCSV = sincronizacao.DataEscopoCSV.Value;
                    DataDadoEspecificoCSV = sincronizacao.DataDadoEspecificoCSV.Value;
                    DataApontamentosVistoriaSCLV = sincronizacao.DataApontamentosVistoriaSCLV;
                }
            }
            // The flag is checked after the using block so the context is disposed before the
            // exception leaves.
            if (!existe) {
                throw new NegocioException("Tabela Sincronização sem registro!");
            }

            // Every table date that takes part in the download window. The earliest one wins, so a
            // table that lags behind makes the service resend data for all tables.
            List<DateTime> dataComparacao = new List<DateTime>()
                {
                    DataCarrocaria,
                    DataCategoria,
                    DataCombustivel,
                    DataCor,
                    DataEspecie,
                    DataMarcaModelo,
                    DataTipoVeiculo,
                    DataKitCAGN,
                    DataInstaladorGNV,
                    DataMunicipio,
                    DataUF,
                    DataEscopo,
                    DataPostoCronotacografo,
                    DataEscopoAcreditacao,
                    DataGrupoTeste,
                    DataOrgao,
                    DataDescontaminadorProdutosPerigosos,
                    DataGrupoTipoVeiculo,
                    DataGrupoVistoria,
                    DataCategoriaVeiculo,
                    DataServicos,
                    DataCodigoTemporal,
                    DataTipoInspecaoLIT,
                    DataTipoFotoInspecao,
                    DataGrupoProdutoPerigoso,
                    DataTipoEquipamentoProdutoPerigoso,
                    DataRTQEquipamentoProdutoPerigoso,
                    DataCaracteristicaVeiculo,
                    DataChecklist,
                    DataDadoEspecificoCSV,
                    DataEscopoCSV,
                    DataApontamentosVistoriaSCLV
                };
            // Example: if DataCor is 01/03 and every other date is 10/03, the minimum is 01/03 and
            // BuscaDadosBasicos asks for everything changed since 01/03.
            _dataUltimaAtualizacao = dataComparacao.Min();
        }

        /// <summary>
        /// Writes the current Data properties back to the Sincronizacao table with a raw SQL UPDATE
        /// built by string.Format.
        /// </summary>
        private void Alterar() {
            using (Persistencia.VistoriaProDataContext bd = new Persistencia.VistoriaProDataContext()) {
                StringBuilder sqlUpdate = new StringBuilder();
                // DATEFORMAT dmy makes SQL Server read the quoted literals in day/month/year
                // order, matching the dd/MM/yyyy format used for every argument below.
                sqlUpdate.Append("SET DATEFORMAT dmy ");
                sqlUpdate.Append("UPDATE Sincronizacao ");
                // Placeholders {0} to {32} must line up one-to-one with the argument order of the
                // string.Format call; adding a column means editing both lists at the same index.
                sqlUpdate.Append("SET DataCarrocaria = '{0}' ");
                sqlUpdate.Append(",DataCategoria = '{1}' ");
                sqlUpdate.Append(",DataCombustivel = '{2}' ");
                sqlUpdate.Append(",DataCor = '{3}' ");
                sqlUpdate.Append(",DataEspecie = '{4}' ");
                sqlUpdate.Append(",DataMarcaModelo = '{5}' ");
                sqlUpdate.Append(",DataTipoVeiculo = '{6}' ");
                sqlUpdate.Append(",DataKitCAGN = '{7}' ");
                sqlUpdate.Append(",DataInstaladorGNV = '{8}' ");
                sqlUpdate.Append(",DataCidade = '{9}' ");
                sqlUpdate.Append(",DataUF = '{10}' ");
                sqlUpdate.Append(",DataEscopo = '{11}' ");
                sqlUpdate.Append(",DataEscopoAcreditacao = '{12}' ");
                sqlUpdate.Append(",DataGrupoTeste = '{13}' ");
                sqlUpdate.Append(",DataOrgao = '{14}' ");
                sqlUpdate.Append(",DataDescontaminadorProdutosPerigosos = '{15}' ");
                sqlUpdate.Append(",DataPostoCronotacografo = '{16}' ");
                sqlUpdate.Append(",DataGrupoTipoVeiculo = '{17}' ");
                sqlUpdate.Append(",DataGrupoVistoria = '{18}' ");
                sqlUpdate.Append(",DataCategoriaVeiculo = '{19}' ");
                sqlUpdate.Append(",DataServico2 = '{20}' ");
                sqlUpdate.Append(",DataCodigoTemporal = '{21}' ");
                sqlUpdate.Append(",DataTipoInspecaoFrota = '{22}' ");
                sqlUpdate.Append(",DataTipoFotoInspecao = '{23}' ");
                sqlUpdate.Append(",DataGrupoProdutoPerigoso = '{24}' ");
                sqlUpdate.Append(",DataTipoEquipamentoProdutoPerigoso = '{25}' ");
                sqlUpdate.Append(",DataRTQEquipamentoProdutoPerigoso = '{26}' ");
                sqlUpdate.Append(",DataCaracteristicaVeiculo = '{27}' ");
                sqlUpdate.Append(",DataChecklist = '{28}' ");
                sqlUpdate.Append(",DataAlteracaoPermitidaCSV = '{29}' ");
                sqlUpdate.Append(",DataDadoEspecificoCSV = '{30}' ");
                sqlUpdate.Append(",DataEscopoCSV = '{31}' ");
                sqlUpdate.Append(",DataApontamentosVistoriaSCLV = '{32}' ");


                // Each date is rendered as text with the same pattern and quoted inside the SQL,
                // so the statement contains no parameters.
                string sqlUpdateComplemento = string.Format
                    (
                    sqlUpdate.ToString()
                    , DataCarrocaria.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataCategoria.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataCombustivel.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataCor.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataEspecie.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataMarcaModelo.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataTipoVeiculo.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataKitCAGN.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataInstaladorGNV.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataMunicipio.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataUF.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataEscopo.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataEscopoAcreditacao.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataGrupoTeste.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataOrgao.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataDescontaminadorProdutosPerigosos.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataPostoCronotacografo.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataGrupoTipoVeiculo.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataGrupoVistoria.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataCategoriaVeiculo.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataServicos.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataCodigoTemporal.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataTipoInspecaoLIT.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataTipoFotoInspecao.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataGrupoProdutoPerigoso.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataTipoEquipamentoProdutoPerigoso.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataRTQEquipamentoProdutoPerigoso.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataCaracteristicaVeiculo.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataChecklist.ToString("dd/MM/yyyy HH:mm:ss")

                    , DataEscopoCSV.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataDadoEspecificoCSV.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataEscopoCSV.ToString("dd/MM/yyyy HH:mm:ss")
                    , DataApontamentosVistoriaSCLV.ToString("dd/MM/yyyy HH:mm:ss")

                );

                // Runs the finished statement through the data context; an exception here travels
                // up through GravarAtualizacao and Sincronizar to the catch in Sincroniza or in
                // the thread.
                bd.ExecuteCommand(sqlUpdateComplemento);
            }
        }

        /// <summary>
        /// Each Grava* method follows the same pattern: the lambda saves the table and sets its
        /// flag, and the returned date replaces the property, either with _dataProcessamento on
        /// success or with the previous value on failure.
        /// </summary>
        private void GravaUF() {
            DataUF = Sincroniza(() => {
                UF.Grava(_dados.UFs);
                ProcessouUF = true;
            }, DataUF, "UF", false);
        }

        /// <summary>
        /// Runs on its own thread (last argument true); after the cities are saved, it chains the
        /// dependent tables inside that same thread.
        /// </summary>
        private void GravaMunicipio() {
            DataMunicipio = Sincroniza(() => {
                Municipio.Grava(_dados.Cidades);

                // These nested calls pass false, so they run one after another on the municipality
                // thread, after Municipio.Grava, and each one still calls GravarAtualizacao when
                // it finishes.
                GravaOrgao();
                GravaInstaladoresGNV();
                GravaPostosCronotacografo();
                GravaDescontaminadoresProdutosPerigosos();
                GravaKitCAGN();

                ProcessouMunicipio = true;
            }, DataMunicipio, "Municípios", true);
        }

        /// <summary>
        /// Órgão does not read from _dados; it calls Orgao.Instancia.Atualizar instead.
        /// </summary>
        private void GravaOrgao() {
            DataOrgao = Sincroniza(() => {
                Orgao.Instancia.Atualizar();
                ProcessouOrgao = true;
            }, DataOrgao, "Órgão", false);
        }

        /// <summary>
        /// Runs on a separate thread, so Atualiza moves on to the next tables without waiting for
        /// marks and models.
        /// </summary>
        private void GravaMarcaModelo() {
            DataMarcaModelo = Sincroniza(() => {
                MarcaModelo.Grava(_dados.MarcasModelos);
                ProcessouMarcaModelo = true;
            }, DataMarcaModelo, "Marca/Modelo", true);
        }

        private void GravaCarrocaria() {
            DataCarrocaria = Sincroniza(() => {
                Carrocaria.Grava(_dados.Carrocarias);
                ProcessouCarrocaria = true;
            }, DataCarrocaria, "Carroçaria", false);
        }

        private void GravaCategoria() {
            DataCategoria = Sincroniza(() => {
                Categoria.Grava(_dados.Categorias);
                ProcessouCategoria = true;
            }, DataCategoria, "Categoria", false);
        }

        private void GravaCombustivel() {
            DataCombustivel = Sincroniza(() => {
                Combustivel.Grava(_dados.Combustivel);
                ProcessouCombustivel = true;
            }, DataCombustivel, "Combustível", false);
        }

        private void GravaCor() {
            DataCor = Sincroniza(() => {
                Cor.Grava(_dados.Cores);
                ProcessouCor = true;
            }, DataCor, "Cor", false);
        }

        private void GravaEspecie() {
            DataEspecie = Sincroniza(() => {
                Especie.Grava(_dados.Especies);
                ProcessouEspecie = true;
            }, DataEspecie, "Espécie", false);
        }

        private void GravaTipoVeiculo() {
            DataTipoVeiculo = Sincroniza(() => {
                TipoVeiculo.Grava(_dados.TiposVeiculo);
                ProcessouTipoVeiculo = true;
            }, DataTipoVeiculo, "Tipo Veículo", false);
        }

        private void GravaInstaladoresGNV() {
            DataInstaladorGNV = Sincroniza(() => {
                InstaladorGNV.Grava(_dados.InstaladoresGNV);
                ProcessouInstaladorGNV = true;
            }, DataInstaladorGNV, "Instalador GNV", false);
        }

        private void GravaKitCAGN() {
            DataKitCAGN = Sincroniza(() => {
                KitCagn.Grava(_dados.KitsCAGN);
                ProcessouKitCAGN = true;
            }, DataKitCAGN, "Kit CAGN", false);
        }

        private void GravaDescontaminadoresProdutosPerigosos() {
            DataDescontaminadorProdutosPerigosos = Sincroniza(() => {
                DescontaminadorProdutosPerigosos.Grava(_dados.Descontaminadores);
                ProcessouDescontaminadorProdutosPerigosos = true;
            }, DataDescontaminadorProdutosPerigosos, "Descontaminador", false);
        }

        private void GravaPostosCronotacografo() {
            DataPostoCronotacografo = Sincroniza(() => {
                PostoCronotacografo.Grava(_dados.Postos);
                ProcessouPostoCronotacografo = true;
            }, DataPostoCronotacografo, "Posto Cronotacografo", false);
        }

        /// <summary>
        /// Threaded: saves the test groups first, then, in the same thread, scopes, accreditation
        /// scopes, dangerous-goods RTQs and the checklist.
        /// </summary>
        private void GravaTestes() {
            DataGrupoTeste = Sincroniza(() => {
                GrupoTeste.Grava(_dados.GruposTeste);

                // If GrupoTeste.Grava throws, these four are skipped, their flags stay false and
                // Processado cannot become true in this run.
                GravaEscopo();
                GravaEscopoAcreditacao();
                GravaRTQEquipamentoProdutoPerigoso();
                GravaCheckList();

                ProcessouGrupoTeste = true;
            }, DataGrupoTeste, "Grupo de Teste", true);
        }

        /// <summary>
        /// Both the checklist and its link to test groups are saved under one date and one flag; if
        /// the second Grava fails, the whole table keeps its old date.
        /// </summary>
        private void GravaCheckList() {
            DataChecklist = Sincroniza(() => {
                Checklist.Grava(_dados.Checklist);
                CheckListGrupoTeste.Grava(_dados.ChecklistGrupoTeste);

                ProcessouChecklist = true;
            }, DataChecklist, "Checklist", false);
        }

        private void GravaEscopo() {
            DataEscopo = Sincroniza(() => {
                Escopo.Grava(_dados.Escopos);
                ProcessouEscopo = true;
            }, DataEscopo, "Escopo", false);
        }

        private void GravaEscopoAcreditacao() {
            DataEscopoAcreditacao = Sincroniza(() => {
                EscopoAcreditacao.Grava(_dados.EscoposAcreditacao);
                ProcessouEscopoAcreditacao = true;
            }, DataEscopoAcreditacao, "Escopo de Acreditação", false);
        }

        private void GravaCaracteristicaVeiculo() {
            DataCaracteristicaVeiculo = Sincroniza(() => {
                CaracteristicaVeiculo.Grava(_dados.CaracteristicasVeiculo);
                ProcessouCaracteristicaVeiculo = true;
            }, DataCaracteristicaVeiculo, "Característica Veículo", false);
        }

        private void GravaCategoriaVeiculo() {
            DataCategoriaVeiculo = Sincroniza(() => {
                CategoriaVeiculo.Grava(_dados.CategoriasVeiculo);
                ProcessouCategoriaVeiculo = true;
            }, DataCategoriaVeiculo, "Categoria Veículo", false);
        }

        /// <summary>
        /// Threaded; both the general and the SP group lists go through the same
        /// GrupoVistoria.Grava.
        /// </summary>
        private void GravaGrupoVistoria() {
            DataGrupoVistoria = Sincroniza(() => {
                GrupoVistoria.Grava(_dados.GruposVistoria);
                // The flag is set only after both lists are saved.
                GrupoVistoria.Grava(_dados.GruposVistoriaSP);
                ProcessouGrupoVistoria = true;
            }, DataGrupoVistoria, "Grupo Vistoria", true);
        }

        private void GravaGrupoTipoVeiculo() {
            DataGrupoTipoVeiculo = Sincroniza(() => {
                GrupoTipoVeiculo.Grava(_dados.GruposTipoVeiculo);
                ProcessouGrupoTipoVeiculo = true;
            }, DataGrupoTipoVeiculo, "Grupo Tipo Veículo", false);
        }

        private void GravaServico() {
            DataServicos = Sincroniza(() => {
                Servico.Grava(_dados.Servicos);
                ProcessouServicos = true;
            }, DataServicos, "Serviços", false);
        }

        private void GravaCodigoTemporal() {
            DataCodigoTemporal = Sincroniza(() => {
                CodigoTemporal.Grava(_dados.CodigosTemporais);
                ProcessouCodigoTemporal = true;
            }, DataCodigoTemporal, "Códigos Temporais", false);
        }

        private void GravaTipoInspecaoLIT() {
            DataTipoInspecaoLIT = Sincroniza(() => {
                TipoInspecaoLIT.Grava(_dados.TiposInspecaoLIT);
                ProcessouTipoInspecaoLIT = true;
            }, DataTipoInspecaoLIT, "Tipos de Inspeção Frota", false);
        }

        private void GravaTipoFotoInspecao() {
            DataTipoFotoInspecao = Sincroniza(() => {
                TipoFotoInspecao.Grava(_dados.TipoFotoInspecao);
                ProcessouTipoFotoInspecao = true;
            }, DataTipoFotoInspecao, "Tipos Foto Inspeção", false);
        }

        private void GravaGrupoProdutoPerigoso() {
            DataGrupoProdutoPerigoso = Sincroniza(() => {
                GrupoProdutoPerigoso.Grava(_dados.GruposProdutoPerigoso);
                ProcessouGrupoProdutoPerigoso = true;
            }, DataGrupoProdutoPerigoso, "Grupos Produtos Perigosos", false);
        }

        private void GravaTipoEquipamentoProdutoPerigoso() {
            DataTipoEquipamentoProdutoPerigoso = Sincroniza(() => {
                TipoEquipamentoProdutoPerigoso.Grava(_dados.TiposEquipamentoProdutoPerigoso);
                ProcessouTipoEquipamentoProdutoPerigoso = true;
            }, DataTipoEquipamentoProdutoPerigoso, "Tipos de Equipamento Produtos Perigosos", false);
        }

        private void GravaRTQEquipamentoProdutoPerigoso() {
            DataRTQEquipamentoProdutoPerigoso = Sincroniza(() => {
                RTQEquipamentoProdutoPerigoso.Grava(_dados.RTQsEquipamentoProdutoPerigoso);
                ProcessouRTQEquipamentoProdutoPerigoso = true;
            }, DataRTQEquipamentoProdutoPerigoso, "RTQs de Equipamento Produtos Perigosos", false);
        }

        /// <summary>
        /// Inline save of the CSV specific data, tracked by ProcessouDadosEspecificosCSV.
        /// </summary>
        private void GravaDadoEspecificoCSV() {

            DataDadoEspecificoCSV = Sincroniza(() => {
                DadoEspecificoCSV.Grava(_dados.DadosEspecificosCSV);
                ProcessouDadosEspecificosCSV = true;
            }, DataDadoEspecificoCSV, "Dados Específicos CSV", false);
        }

        /// <summary>
        /// Threaded save of the CSV scopes.
        /// </summary>
        private void GravaEscopoCSV() {

            DataEscopoCSV = Sincroniza(() => {
                EscopoCSV.Grava(_dados.EscoposCSV);
                ProcessouEscoposCSV = true;
            }, DataEscopoCSV, "Escopos CSV", true);
        }

        /// <summary>
        /// Threaded save of the SCLV inspection notes; this is the last table Atualiza starts.
        /// </summary>
        private void GravaApontamentosVistoriaSCLV() {

            DataApontamentosVistoriaSCLV = Sincroniza(() => {
                ApontamentoVistoriaSCLV.Grava(_dados.ApontamentosVistoriaSCLV);
                ProcessouApontamentosVistoriaSCLV = true;
            }, DataApontamentosVistoriaSCLV, "Apontamentos de Vistora do SCLV", true);
        }

        /// <summary>
        /// Runs one table save and returns the date to store for it: _dataProcessamento when the
        /// save succeeded or was started on a thread, and the incoming dt when an inline save
        /// threw.
        /// </summary>
        private DateTime Sincroniza(Action metodo, DateTime dt, string tabela, bool rodarThread) {
            try {
                // The status line is shown before the work starts, on the calling thread.
                if (_atualizaStatusAtualizacao != null) _atualizaStatusAtualizacao.Invoke("Atualizando a tabela " + tabela + "...");

                // A threaded save reports its own errors to the callback and to LogClass inside
                // the thread, because an exception there cannot reach the outer catch.
                if (rodarThread) {
                    Thread escopoCSV = new Thread(() => {
                        try {
                            Sincronizar(metodo, tabela);
                        } catch (Exception ex) {
                            try {
                                if (_atualizaStatusAtualizacao != null) _atualizaStatusAtualizacao.Invoke(string.Format("ERRO na atualização da tabela {0}! {1}", tabela, ex.Message));
                                LogClass.Escreve(ex.ToString());
                            } catch {
                            }
                        }
                    });

                    // The thread is started but not joined, so control returns at once and the
                    // next Grava* call runs concurrently with it.
                    escopoCSV.Start();
                } else {
                    Sincronizar(metodo, tabela);
                }
                // For threaded tables this value is returned before the thread has finished, so
                // the property gets the new date whatever the thread's outcome; the flag is what
                // shows whether the save completed.
                return _dataProcessamento;
            } catch (Exception e) {
                // The error is logged only when a callback is present; with Atualiza() and no
                // callback, an inline failure is neither shown nor logged.
                if (_atualizaStatusAtualizacao != null) {
                    string msg = string.Format("ERRO na atualização da tabela {0}! {1}", tabela, e.Message);
                    _atualizaStatusAtualizacao.Invoke(msg);
                    LogClass.Escreve(e.ToString());
                }
                // Returning the previous date keeps that table in the next download window, and
                // its flag stays false.
                return dt;
            }
        }

        /// <summary>
        /// Runs the save, reports success and then tries to persist; GravarAtualizacao does nothing
        /// until every flag is set.
        /// </summary>
        private void Sincronizar(Action metodo, string tabela) {
            metodo();
            if (_atualizaStatusAtualizacao != null) _atualizaStatusAtualizacao.Invoke("Tabela " + tabela + " atualizada com sucesso.");
            // Called after every table, so whichever table finishes last, on any thread, is the
            // one whose call writes the dates.
            GravarAtualizacao();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Same as Atualiza(null): no status messages are sent.
        /// </summary>
        public void Atualiza() {
            Atualiza(null);
        }

        /// <summary>
        /// Runs one full refresh: clears the flags, downloads the changes since
        /// _dataUltimaAtualizacao and starts every table save.
        /// </summary>
        public void Atualiza(Action<string> atualizar) {
            //Inicializa as variaveis
            ProcessouCarrocaria = false;
            ProcessouCategoria = false;
            ProcessouCombustivel = false;
            ProcessouCor = false;
            ProcessouEspecie = false;
            ProcessouMarcaModelo = false;
            ProcessouTipoVeiculo = false;
            ProcessouKitCAGN = false;
            ProcessouInstaladorGNV = false;
            ProcessouPostoCronotacografo = false;
            ProcessouDescontaminadorProdutosPerigosos = false;
            ProcessouMunicipio = false;
            ProcessouUF = false;
            ProcessouEscopo = false;
            ProcessouEscopoAcreditacao = false;
            ProcessouGrupoTeste = false;
            ProcessouOrgao = false;
            ProcessouGrupoTipoVeiculo = false;
            ProcessouGrupoVistoria = false;
            ProcessouCategoriaVeiculo = false;
            ProcessouServicos = false;
            ProcessouCodigoTemporal = false;
            ProcessouTipoInspecaoLIT = false;
            ProcessouTipoFotoInspecao = false;
            ProcessouGrupoProdutoPerigoso = false;
            ProcessouTipoEquipamentoProdutoPerigoso = false;
            ProcessouRTQEquipamentoProdutoPerigoso = false;
            ProcessouCaracteristicaVeiculo = false;
            ProcessouDadosEspecificosCSV = false;
            ProcessouEscoposCSV = false;
            ProcessouApontamentosVistoriaSCLV = false;
            // Stored before any save starts so that Sincroniza and the threads can report through
            // it.
            _atualizaStatusAtualizacao = atualizar;

            // One download covers all tables; if it throws, the exception propagates to the caller
            // before any table is touched.
            _dados = WSEnvioUGC.BuscaDadosBasicos(_dataUltimaAtualizacao);
            _erros = new StringBuilder();
            // Taken after the download and before the first save, so the stored dates mark when
            // this run began writing.
            _dataProcessamento = DateTime.Now;
            // Order matters only for the inline calls; the threaded tables (grupo vistoria,
            // testes, municípios, marca/modelo, escopos CSV, apontamentos SCLV) run in parallel
            // with the calls after them.
            GravaTipoInspecaoLIT();
            GravaServico();
            GravaCaracteristicaVeiculo();
            GravaCarrocaria();
            GravaEspecie();
            GravaCor();
            GravaCombustivel();
            GravaCategoria();
            GravaCategoriaVeiculo();
            GravaGrupoTipoVeiculo();
            GravaTipoVeiculo();
            // From here on the calling thread keeps starting tables while this one runs in the
            // background.
            GravaGrupoVistoria();
            GravaTestes();
            GravaUF();
            GravaMunicipio();
            GravaCodigoTemporal();
            GravaMarcaModelo();
            GravaTipoFotoInspecao();
            GravaGrupoProdutoPerigoso();
            GravaTipoEquipamentoProdutoPerigoso();

            // The CSV and SCLV tables are started last; the date write happens only after they and
            // every other table have finished.
            GravaDadoEspecificoCSV();
            GravaEscopoCSV();
            GravaApontamentosVistoriaSCLV();
        }

        /// <summary>
        /// Persists the dates once the whole run is complete: logs collected errors, updates the
        /// local row and then reports to the service.
        /// </summary>
        private void GravarAtualizacao() {
            // Until every flag is true, each call returns at once, so the dates are written only
            // after the last table finishes.
            if (Processado) {
                GravaLogErro();
                // The local update runs before the service call; if Alterar throws, the service is
                // not notified and the success message is not shown.
                Alterar();
                // Sends the per-table dates to the service as one call; the argument order is
                // positional and must match that method's parameter list.
                WSEnvioUGC.GravaAtualizacaoDadosBasicos(
                                                        DataCarrocaria,
                                                        DataCategoria,
                                                        DataCombustivel,
                                                        DataCor,
                                                        DataEspecie,
                                                        DataMarcaModelo,
                                                        DataTipoVeiculo,
                                                        DataKitCAGN,
                                                        DataInstaladorGNV,
                                                        DataPostoCronotacografo,
                                                        DataDescontaminadorProdutosPerigosos,
                                                        DataMunicipio,
                                                        DataUF,
                                                        DataEscopo,
                                                        DataEscopoAcreditacao,
                                                        DataGrupoTeste,
                                                        DataOrgao,
                                                        DataServicos,
                                                        DataCodigoTemporal,
                                                        DataTipoInspecaoLIT,
                                                        DataGrupoProdutoPerigoso,
                                                        DataTipoEquipamentoProdutoPerigoso,
                                                        DataRTQEquipamentoProdutoPerigoso,
                                                        DataCaracteristicaVeiculo,
                                                        DataChecklist,
                                                        DataEscopoCSV,
                                                        DataDadoEspecificoCSV,
                                                        DataEscopoCSV,
                                                        DataApontamentosVistoriaSCLV
                                                        );

                // Shown only after both the local update and the service call have returned
                // without throwing.
                if (_atualizaStatusAtualizacao != null) _atualizaStatusAtualizacao.Invoke("Dados básicos atualizados com sucesso!");
            }
        }
        #endregion
    }
}
