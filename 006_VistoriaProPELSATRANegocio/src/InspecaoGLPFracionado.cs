/*
 * Holds one fractional LPG inspection on the client and moves it to and from the UGC web service.
 * There are three ways to build one: blank defaults, a mobile CSV capture (its photos, date and
 * plate or chassis), or a service record whose lookups are matched to local catalogs and whose
 * test codes are rebuilt into tests. ConverteUGC does the reverse mapping, and Grava uses it to
 * register the inspection after saving the client, then keeps the code and LPG number the server
 * returns. Other instance methods send numbering requests for CIV, CIPP, seals and plates. Static
 * methods wrap queries, photo upload and deactivation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis;
using Binario = VistoriaPro.PELSATRA.Servicos.UGC.Binario;
using Checklist = VistoriaPro.PELSATRA.Servicos.UGC.Checklist;
using EntradaObterFoto = VistoriaPro.PELSATRA.Servicos.UGC.EntradaObterFoto;
using EscopoAcreditacao = VistoriaPro.PELSATRA.Servicos.UGC.EscopoAcreditacao;
using FormaPagamento = VistoriaPro.PELSATRA.Servicos.UGC.FormaPagamento;
using SituacaoGLP = VistoriaPro.PELSATRA.Servicos.UGC.SituacaoGLP;
using TipoDocumentoFiscal = VistoriaPro.PELSATRA.Servicos.UGC.TipoDocumentoFiscal;
using TipoEquipamentoProdutoPerigoso = VistoriaPro.PELSATRA.Servicos.UGC.TipoEquipamentoProdutoPerigoso;
using TipoFotoInspecao = VistoriaPro.PELSATRA.Servicos.UGC.TipoFotoInspecao;
using UsuarioPortal = VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal;
using MotivoCancelamentoGLP = VistoriaPro.PELSATRA.Servicos.UGC.MotivoCancelamentoGLP;
using TipoDadosVeiculo = VistoriaPro.PELSATRA.Negocio.Enums.TipoDadosVeiculo;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed class InspecaoGLPFracionado : InspecaoInmetro
    {
        #region Propriedades

        public int CodInspecao { get; set; }

        public int NumeroGLP { get; set; }

        public int DigitoVerificador { get; set; }

        public String LaudoId { get; set; }

        public String ServidorOrigem { get; set; }

        public String LaudoPdfStorageId { get; set; }

        public String LaudoPdfNome { get; set; }

        public String LaudoUrlCaminhoRelativo { get; set; }

        public DateTime? ValidadeLaudo { get; set; }

        public String AutenticadorArquivoStorageId { get; set; }

        public String AutenticadorArquivoNome { get; set; }

        public String AutenticadorUrlCaminhoRelativo { get; set; }

        public int? RelatorioNumeroInspecao { get; set; }

        public String RelatorioNumeroInspecaoString { get; set; }

        public int? NumeroCIV { get; set; }

        public int? NumeroCIPP { get; set; }

        /// <summary>
        /// Filled only by the service-record constructor: it holds the CIV number when TipoCIV is
        /// true, and the CIPP number otherwise.
        /// </summary>
        public int? NumeroDocumentoUGC { get; set; }

        public Boolean TipoCIV { get; set; }

        public Boolean TipoCIPP { get; set; }

        public String CodigoConsultaNaoConformidade { get; set; }

        public String NumeroSelo { get; set; }

        public String NumeroLaudoAnterior { get; set; }

        public Boolean PrimeiraInspecao { get; set; }

        public Boolean VincularBoletoExistente { get; set; }

        public int? NumeroBoleto { get; set; }

        public Servicos.UGC.SituacaoGLP Situacao { get; set; }

        public String RG { get; set; }

        public String NumeroEndereco { get; set; }

        public String ComplementoEndereco { get; set; }

        public string Bairro { get; set; }

        public decimal ValorNF { get; set; }

        public String RENAVAM { get; set; }

        public String InscricaoEstadual { get; set; }

        public String InscricaoMunicipal { get; set; }

        public String FabricanteNome { get; set; }

        public TipoEquipamentoProdutoPerigoso TipoEquipamento { get; set; }

        public DateTime? DataFabricacao { get; set; }

        public int QuantidadeInspecao { get; set; }

        public String URL { get; set; }
        public String URLBoleto { get; set; }

        public String PlacaInspecao { get; set; }

        /// <summary>
        /// Counts requested in a numbering request, kept as text. Novo starts each at "0", and
        /// ConverteSolitacaoNumeracaoGLP passes them on unchanged.
        /// </summary>
        public String QuantidadeCIV { get; set; }

        public String QuantidadeCIPP { get; set; }

        public String QuantidadeSelo { get; set; }

        public String QuantidadePlaca { get; set; }

        public PostoInspecao PostoInspecao { get; set; }

        public Boolean AnexouImagemCertificado { get; set; }

        /// <summary>
        /// Set only when loading from a service record: the day, then the uppercased three-letter
        /// month abbreviation in the current culture, then the four-digit year. The day has no
        /// leading zero, so days 1 to 9 give a string one character shorter.
        /// </summary>
        public String DataInspecaoFormatado { get; set; }

        public String DataFabricacaoFormatado { get; set; }

        public String CodigoInspecao { get; set; }
        public String NumeroInicialCiv { get; set; }
        public String NumeroFinalCiv { get; set; }
        public String NumeroInicialCipp { get; set; }
        public String NumeroFinalCipp { get; set; }
        public String NumeroInicialSelo { get; set; }
        public String NumeroFinalSelo { get; set; }
        public String NumeroInicialPlacaInspecao { get; set; }
        public String NumeroFinalPlacaInspecao { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Starts a new inspection with the defaults from Novo.
        /// </summary>
        public InspecaoGLPFracionado()
        {
            Novo();
        }

        /// <summary>
        /// Applies Novo first so the vehicle exists before CopiarMovimento writes its plate or
        /// chassis, then adds the capture's photos and copies its date.
        /// </summary>
        public InspecaoGLPFracionado(InspecaoMovelCSV inspecaoMovel)
        {
            Novo();
            AdicionarFotosInspecaoMovel(inspecaoMovel);
            CopiarMovimento(inspecaoMovel);
        }

        public InspecaoGLPFracionado(Servicos.UGC.InspecaoGLPFracionado i)
        {
            Codigo = i.Codigo;

            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            // Matched by state abbreviation against the local list. If no entry matches,
            // FirstOrDefault gives null.
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = new InspecaoVeiculo(i.VeiculoAtual);
            // A null birth date becomes DateTimePicker.MinimumDateTime. ConverteUGC turns that
            // value back into null, so the round trip keeps "no date".
            DataNascimento = i.DataNascimento == null ? DateTimePicker.MinimumDateTime : i.DataNascimento.GetValueOrDefault();
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            // Only the code is read from the service's accreditation scope. The local entry with
            // that code is used, or null if none matches.
            EscopoAcreditacao = i.EscopoAcreditacao == null ? null : EscopoAcreditacao.BuscarTodos().FirstOrDefault(x => x.Codigo == i.EscopoAcreditacao.Codigo);
            // People are matched on their UGC code against the portal user lists. Either can end
            // up null when the code is not listed.
            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.CodUGC == i.Inspetor.Codigo);
            ResponsavelTecnico = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.CodUGC == i.ResponsavelTecnico.Codigo);
            NumeroCSV = i.NumeroCSV;
            DigitoVerificadorCSV = i.DigitoVerificadorCSV;
            AnoCSV = i.AnoCSV;
            NumeroCSVNovo = i.NumeroCSVNovo;
            Observacao = i.Observacao;
            Procedimentos = i.Procedimentos;
            NumeracaoEspecial = i.NumeracaoEspecial;
            DocumentosReferencia = i.DocumentosReferencia;
            NumeroGLP = i.NumeroGLP;
            DigitoVerificador = i.DigitoVerificador;
            LaudoId = i.LaudoId;
            ServidorOrigem = i.ServidorOrigem;
            LaudoPdfStorageId = i.LaudoPdfStorageId;
            LaudoPdfNome = i.LaudoPdfNome;
            LaudoUrlCaminhoRelativo = i.LaudoUrlCaminhoRelativo;
            ValidadeLaudo = i.ValidadeLaudo;
            AutenticadorArquivoStorageId = i.AutenticadorArquivoStorageId;
            AutenticadorArquivoNome = i.AutenticadorArquivoNome;
            AutenticadorUrlCaminhoRelativo = i.AutenticadorUrlCaminhoRelativo;
            RelatorioNumeroInspecao = i.RelatorioNumeroInspecao;
            RelatorioNumeroInspecaoString = i.RelatorioNumeroInspecaoString;
            NumeroCIPP = i.NumeroCIPP;
            NumeroCIV = i.NumeroCIV;
            TipoCIV = i.TipoCIV;
            TipoCIPP = i.TipoCIPP;
            // Shows how NumeroDocumentoUGC is chosen. For example, TipoCIV true with NumeroCIV 120
            // and NumeroCIPP 45 stores 120, and TipoCIV false stores 45.
            NumeroDocumentoUGC = TipoCIV ? i.NumeroCIV : i.NumeroCIPP;
            CodigoConsultaNaoConformidade = i.CodigoConsultaNaoConformidade;
            NumeroSelo = i.NumeroSelo;
            ValorNF = i.ValorNF;
            NumeroLaudoAnterior = i.NumeroLaudoAnterior;
            PrimeiraInspecao = i.PrimeiraInspecao;
            VincularBoletoExistente = i.VincularBoletoExistente;
            NumeroBoleto = i.NumeroBoleto;
            Situacao = i.Situacao;
            RENAVAM = i.Renavam;
            FabricanteNome = i.FabricanteNome;
            // The equipment type is looked up only when the record carries one; otherwise the
            // property keeps its default.
            if (i.TipoEquipamento != null)
                TipoEquipamento = TipoEquipamentoProdutoPerigoso.BuscarTodos().FirstOrDefault(x => x.Codigo == i.TipoEquipamento.Codigo);
            DataFabricacao = i.DataFabricacao;
            QuantidadeInspecao = i.QuantidadeInspecao;
            URL = i.URL;
            URLBoleto = i.URLBoleto;
            PlacaInspecao = i.PlacaInspecao;
            // The groups come from the checklist configured as ChecklistCIV. They are loaded
            // before the tests so the form has its groups even when the record has no test codes.
            CarregarGruposTestes();
            if (i.TesteCodigos != null)
            {
                // Each stored code names a group, an item and a test. Only tests found through all
                // three levels are added, so codes missing from the local catalog are dropped. A
                // group or item code that appears more than once in the catalog adds one test per
                // match.
                Todos = new List<InspecaoTeste>();
                Conforme = i.Conforme;
                foreach (var t in i.TesteCodigos)
                {
                    var grupos = GrupoTeste.BuscarTodos().Where(x => x.Codigo == t.CodGrupoTeste);
                    var itensTeste = from x in grupos from y in x.Itens where y.Codigo == t.CodItemTeste select y;
                    foreach (var i1 in itensTeste)
                    {
                        var teste1 = i1.Testes.FirstOrDefault(x => x.Codigo == t.CodTeste);
                        if (teste1 != null)
                        {                            
                            Todos.Add(new InspecaoTeste(t, teste1));
                        }
                    }
                }
            }
            // The record's photos are added to the inherited Fotos collection rather than
            // replacing it.
            Fotos.AddRange(i.Fotos.Select(x => new InspecaoFoto(x)));
            // A new empty PostoInspecao is set, because the service record's posto is not read.
            PostoInspecao = new PostoInspecao();
            AnexouImagemCertificado = i.AnexouImagemCertificado;
            DataInspecaoFormatado = i.DataInspecao.Day + i.DataInspecao.ToString("MMM").Substring(0, 3).ToUpper() + i.DataInspecao.Year;
            CodigoInspecao = i.CodigoInspecao;
        }

        #endregion

        #region Métodos de Inicialização

        /// <summary>
        /// Sets the defaults for a new inspection. All three dates, the fabrication date and the
        /// vehicle's fabrication and model years start from the current time. Both the inspection
        /// and the vehicle take the state of the organ's municipality.
        /// </summary>
        private void Novo()
        {
            DataInspecao = DateTime.Now;
            DataEmissao = DateTime.Now;
            DataVencimento = DateTime.Now;
            Conforme = true;
            UF = Orgao.Instancia.Municipio.UF;

            Veiculo = new InspecaoVeiculo();
            Veiculo.UF = Orgao.Instancia.Municipio.UF;
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
            Veiculo.AnoFabricacao = DateTime.Now.Year;
            Veiculo.AnoModelo = DateTime.Now.Year;

            DataFabricacao = DateTime.Now;
            GruposTestes = new List<GrupoTeste>();
            Todos = new List<InspecaoTeste>();
            // The counts start at "0" so a numbering request made before the user types anything
            // sends zero instead of null.
            QuantidadeCIV = "0";
            QuantidadeCIPP = "0";
            QuantidadeSelo = "0";
            QuantidadePlaca = "0";
        }

        /// <summary>
        /// Copies the capture time as the inspection date. For vehicles identified by plate, an
        /// empty logical plate leaves the vehicle's plate as it was. Otherwise the chassis is
        /// always copied, even when empty.
        /// </summary>
        private void CopiarMovimento(InspecaoMovelCSV movimento)
        {
            DataInspecao = movimento.DataHoraAquisicaoLocal;
            if (movimento.IdentificadoPorPlaca)
            {
                if (!string.IsNullOrEmpty(movimento.PlacaLogica))
                {
                    Veiculo.Placa = movimento.PlacaLogica;
                }
            }
            else
            {
                Veiculo.Chassi = movimento.Chassi;
            }
        }

        #endregion

        #region Testes

        /// <summary>
        /// Keeps the user's Conforme value. It is saved before the base call and restored
        /// afterward, so whatever base.CarregaTestes does to it is undone.
        /// </summary>
        public override void CarregaTestes(List<InspecaoTeste> testes1)
        {
            var conforme = Conforme;
            base.CarregaTestes(testes1);
            Conforme = conforme;
        }

        private void CarregarGruposTestes()
        {
            // Leaves GruposTestes unchanged when no checklist has the code set in the ChecklistCIV
            // parameter.
            var checklist = Checklist.BuscarTodos().FirstOrDefault(x => x.Codigo == Parametro.Instancia.ChecklistCIV);
            if (checklist != null) GruposTestes = checklist.GruposTeste;
        }

        #endregion

        /// <summary>
        /// Reads the prepaid balance for the service code held in the application settings under
        /// CodigoServicoGLP.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            return SaldoEmpresa.ObterSaldoPrePago(Properties.Settings.Default.CodigoServicoGLP);
        }

        #region Integração WebService

        /// <summary>
        /// Every filter is passed straight to the service. Plate and chassis go through their
        /// explicit string conversions, and the nullable filters are sent as they are.
        /// </summary>
        public static List<Servicos.UGC.InspecaoGLPFracionado> Buscar(NumeroPlaca placa,
                                                        UGC.Comum.Negocio.Dominio.NumeroChassi chassi,
                                                        DateTime? dataInicial,
                                                        DateTime? dataFinal,
                                                        int? numeroGLP,
                                                        int? numeroBoleto,
                                                        int? codSituacao)
        {
            return WSEnvioUGC.ListarGLP((string)placa, (string)chassi, dataInicial, dataFinal, numeroGLP, numeroBoleto, codSituacao);
        }

        public static Servicos.UGC.InspecaoGLPFracionado Obter(int codigo)
        {
            return WSEnvioUGC.ObterGLP(codigo);
        }

        public static Servicos.UGC.InspecaoGLPFracionado ObterDadosPorNumeroCIV(int numeroCIV, int codEmpresa)
        {
            return WSEnvioUGC.ObterDadosPorNumeroCIV(numeroCIV, codEmpresa);
        }

        public static Servicos.UGC.InspecaoGLPFracionado ObterDadosPorNumeroCIPP(int numeroCIPP, int codEmpresa)
        {
            return WSEnvioUGC.ObterDadosPorNumeroCIPP(numeroCIPP, codEmpresa);
        }

        /// <summary>
        /// Builds the service record that Grava sends. It requires Inspetor and ResponsavelTecnico
        /// to be set, and reading CodUGC.Value throws InvalidOperationException when either code is
        /// null.
        /// </summary>
        private Servicos.UGC.InspecaoGLPFracionado ConverteUGC()
        {
            var i = new Servicos.UGC.InspecaoGLPFracionado();
            i.Codigo = Codigo;
            // A null invoice number is replaced with an empty string on this object itself, not
            // only on the outgoing record.
            if (NumeroNF == null) NumeroNF = string.Empty;
            i.NumeroNF = NumeroNF;
            i.NumeroOS = NumeroOS;
            i.ValorNF = ValorNF;
            i.NumeroOSIntegracao = NumeroOSIntegracao;
            i.DataInspecao = DataInspecao;
            i.DataEmissao = DataEmissao;
            // Moves the due date to the last second of its day. For example, any time on a given
            // day becomes 23:59:59 of that same day.
            i.DataVencimento = DataVencimento.Date.AddDays(1).AddSeconds(-1);
            i.Proprietario = Proprietario;
            i.CPF = CPF;
            i.CNPJ = CNPJ;
            i.CEP = CEP;
            i.Endereco = Endereco;
            i.DataNascimento = DataNascimento == DateTimePicker.MinimumDateTime ? (DateTime?)null : DataNascimento;
            // When the address contains the text "Preenchimento não necessário", the address is
            // sent empty.
            if (i.Endereco != null && i.Endereco.Contains("Preenchimento não necessário")) i.Endereco = string.Empty;
            i.Bairro = Bairro;
            i.NumeroEndereco = NumeroEndereco;
            i.ComplementoEndereco = ComplementoEndereco;
            i.UF = UF.MapearUGC();
            i.Municipio = Municipio;
            i.Telefone = Telefone;
            i.Fax = Fax;
            i.Email = Email;
            i.InscricaoEstadual = InscricaoEstadual;
            i.InscricaoMunicipal = InscricaoMunicipal;
            i.NomeCondutor = NomeCondutor;
            i.Conforme = Conforme;
            i.UsuarioDigitacao = new UsuarioPortal { Codigo = Programa.Instancia.CodigoUsuarioPortal };
            i.NumeracaoEspecial = NumeracaoEspecial;
            i.Observacao = Observacao;
            i.Procedimentos = Procedimentos;
            i.DocumentosReferencia = DocumentosReferencia;
            i.Inspetor = new UsuarioPortal { Codigo = Inspetor.CodUGC.Value };
            i.ResponsavelTecnico = new UsuarioPortal { Codigo = ResponsavelTecnico.CodUGC.Value };
            i.UsuarioInspetor = new UsuarioPortal { Codigo = Inspetor.CodUGC.Value };
            i.UsuarioResponsavelTecnico = new UsuarioPortal { Codigo = ResponsavelTecnico.CodUGC.Value };
            i.EscopoAcreditacao = EscopoAcreditacao == null ? null : new Servicos.UGC.EscopoAcreditacao { Codigo = EscopoAcreditacao.Codigo };
            // The situation is sent as Autorizado when the inspection conforms and as Reprovado
            // when it does not, whatever Situacao currently holds.
            i.Situacao = Conforme ? Servicos.UGC.SituacaoGLP.Autorizado : Servicos.UGC.SituacaoGLP.Reprovado;
            i.NumeroSelo = NumeroSelo;
            // An empty or null previous report number is sent as "0".
            i.NumeroLaudoAnterior = !string.IsNullOrEmpty(NumeroLaudoAnterior) ? NumeroLaudoAnterior : "0";
            i.PrimeiraInspecao = PrimeiraInspecao;
            i.NumeroBoleto = NumeroBoleto;
            i.VincularBoletoExistente = VincularBoletoExistente;
            i.NumeroCIV = NumeroCIV;
            i.NumeroCIPP = NumeroCIPP;
            i.Renavam = RENAVAM;
            i.RG = RG;
            // Each photo's type name is uppercased, and its image is converted to bytes with
            // Imagem.ImageToBytes for the upload.
            i.Fotos = Fotos.Select(x => new Servicos.UGC.InspecaoFoto { TipoFoto = new Servicos.UGC.TipoFotoInspecao { Codigo = x.TipoFoto.Codigo, Nome = x.TipoFoto.Nome.ToUpper() }, Binario = new Servicos.UGC.Binario { Detalhe = Imagem.ImageToBytes(x.Imagem) } }).ToArray();
            i.VeiculoAtual = Veiculo.ConverteUGC();
            i.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();
            i.Checklist = CheckList == null ? null : new Servicos.UGC.Checklist { Codigo = CheckList.Codigo };
            i.FabricanteNome = FabricanteNome;
            // Cleared first, then filled only when a type is selected, so an unselected type is
            // sent as null.
            i.TipoEquipamento = null;
            if (TipoEquipamento != null) i.TipoEquipamento = new Servicos.UGC.TipoEquipamentoProdutoPerigoso { Codigo = TipoEquipamento.Codigo, Nome = TipoEquipamento.Nome };
            i.DataFabricacao = DataFabricacao;
            i.QuantidadeInspecao = QuantidadeInspecao;
            i.PlacaInspecao = PlacaInspecao;
            i.TipoCIV = TipoCIV;
            i.TipoCIPP = TipoCIPP;
            i.AnexouImagemCertificado = AnexouImagemCertificado;
            return i;
        }

        /// <summary>
        /// Builds the body shared by the numbering requests. It carries the four counts, the portal
        /// user's name and the fixed TipoEmissao "R". Callers add the order number and any other
        /// fields they need.
        /// </summary>
        private Servicos.UGC.InspecaoGLPFracionadoNumeracao ConverteSolitacaoNumeracaoGLP()
        {
            var i = new Servicos.UGC.InspecaoGLPFracionadoNumeracao();
            i.QuantidadeCIV = QuantidadeCIV;
            i.QuantidadeCIPP = QuantidadeCIPP;
            i.QuantidadeSelo = QuantidadeSelo;
            i.QuantidadePlaca = QuantidadePlaca;
            i.UsuarioNome = Programa.Instancia.NomeUsuarioPortal;
            i.TipoEmissao = "R";
            return i;
        }

        /// <summary>
        /// Saves the client record through Cliente.Grava before calling the service. If that save
        /// throws, nothing is sent. After a successful call, the server-assigned Codigo and
        /// NumeroGLP are written back here.
        /// </summary>
        public void Grava()
        {
            var cliente = new Cliente();
            cliente.Grava(this);
            var i = WSEnvioUGC.CadastrarGLPFracionado(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal);
            Codigo = i.Codigo;
            NumeroGLP = i.NumeroGLP;
        }

        /// <summary>
        /// Sends a new numbering request for the organ's company, using the counts currently held
        /// in the Quantidade fields.
        /// </summary>
        public void SolicitaNumeracaoGLP()
        {
            WSEnvioUGC.SolicitaNumeracaoGLP(ConverteSolitacaoNumeracaoGLP(), Orgao.Instancia.CodigoEmpresa);
        }

        public static List<Servicos.UGC.InspecaoGLPFracionadoNumeracao> ListarSolicitacoesNumeracaoGLP(DateTime? dataInicial,
                                                        DateTime? dataFinal,
                                                        string numeroOrdemProtocolo)
        {
            return WSEnvioUGC.ListarSolicitacoesNumeracaoGLP(dataInicial, dataFinal, numeroOrdemProtocolo);
        }

        /// <summary>
        /// Reuses the current counts for the request identified by the production order number.
        /// </summary>
        public void AtualizarNumeracaoGLP(string numeroOrdemConfeccao)
        {
            var i =  ConverteSolitacaoNumeracaoGLP();
            i.NumeroOrdemConfeccao = numeroOrdemConfeccao;

            WSEnvioUGC.AtualizarNumeracaoGLP(i, Orgao.Instancia.CodigoEmpresa);
        }

        /// <summary>
        /// Sends the cancellation reason with the current counts for the given order number.
        /// </summary>
        public void CancelarNumeracaoGLP(string numeroOrdemConfeccao, string motivoCancelamento)
        {
            var i = ConverteSolitacaoNumeracaoGLP();
            i.NumeroOrdemConfeccao =  numeroOrdemConfeccao;
            i.MotivoCancelamento = motivoCancelamento;

            WSEnvioUGC.CancelarNumeracaoGLP(i, Orgao.Instancia.CodigoEmpresa);
        }

        public void ConfirmarRecebimentoNumeracaoGLP(string numeroOrdemConfeccao, string tipoCertificado, int numeroIniRecebido, int numeroFimRecebido)
        {
            var i = ConverteSolitacaoNumeracaoGLP();
            i.NumeroOrdemConfeccao =  numeroOrdemConfeccao;
            // The accented value "PlacaInspeção" is sent as the unaccented "PlacaInspecao", and
            // any other certificate type is passed through as it is. The received range is sent
            // exactly as given.
            i.TipoCertificado = tipoCertificado == "PlacaInspeção" ? "PlacaInspecao" : tipoCertificado;
            i.NumeroInicialRecebido = numeroIniRecebido;
            i.NumeroFinalRecebido = numeroFimRecebido;

            WSEnvioUGC.ConfirmarRecebimentoNumeracaoGLP(i, Orgao.Instancia.CodigoEmpresa);
        }

        /// <summary>
        /// Uploads one photo for an existing inspection. The photo's own code and binary code are
        /// sent with its bytes and type, together with the inspection code given by the caller.
        /// </summary>
        public static void AnexarImagemSeloLaudoGLP(int pCodigoInspecao, InspecaoFoto foto)
        {
            var entrada = new EntradaObterFoto();
            entrada.Codigo = foto.Codigo;
            entrada.CodigoInspecao = pCodigoInspecao;
            entrada.Descricao = foto.Descricao;
            entrada.Binario = new Servicos.UGC.Binario { Codigo = foto.CodigoBinario, Detalhe = foto.Foto };
            entrada.TipoFoto = new Servicos.UGC.TipoFotoInspecao { Codigo = foto.TipoFoto.Codigo, Nome = foto.TipoFoto.Nome };
            WSEnvioUGC.GravarFoto(entrada);
        }

        /// <summary>
        /// Only the inspection code is sent; the service call decides the new flag value.
        /// </summary>
        public static void AlterarFlagAnexoImagemCertificado(int codInspecao)
        {
            WSEnvioUGC.AlterarFlagAnexoImagemCertificado(codInspecao);
        }

        public static void Desativar(int codigo,
                                     Usuario usuario,
                                     MotivoCancelamento motivo,
                                     string observacao,
                                     bool cancelarCIV,
                                     bool cancelarCIPP,
                                     bool cancelarSelo,
                                     bool cancelarPlaca)
        {
            // Only the user's code is copied into the portal user. The reason is cast to
            // MotivoCancelamentoGLP by its numeric value, so both enums must use the same
            // numbering.
            var usuarioPortal = new UsuarioPortal(); usuarioPortal.Codigo = usuario.Codigo;
            WSEnvioUGC.DesativarGLP(codigo, usuarioPortal, (MotivoCancelamentoGLP)(motivo), observacao, cancelarCIV, cancelarCIPP, cancelarSelo, cancelarPlaca);              
        }

        #endregion        

        #region [Lead 7992] Estrutura de vinculo de documentos da Instrução nº 063 - 8ª Edição

        private static string ConverteDataInspecaoFormatado()
        {
            return "";
        }

        #endregion


    }
}
