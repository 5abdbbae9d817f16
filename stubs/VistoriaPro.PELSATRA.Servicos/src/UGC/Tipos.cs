// Stand-in for the remote UGC (central web service of the inspection companies) web service: the data it exchanges
// with the program, with only the members the program reads or sets.
using System;

namespace VistoriaPro.PELSATRA.Servicos.UGC
{
    public class AlteracaoPermitida
    {
        public int? Codigo { get; set; }
        public TipoAlteracaoPermitida TipoAlteracaoPermitida { get; set; }
        public string Descricao { get; set; }
    }

    public class AnaliseLaudoProcede
    {
        public int CodigoLaudo { get; set; }
        public int CodigoAnalise { get; set; }
        public string Parecer { get; set; }
        public DateTime? DataHoraParecer { get; set; }
        public int NumeroOS { get; set; }
        public NumeroPlaca Placa { get; set; }
        public UF UF { get; set; }
        public Especie Especie { get; set; }
        public TipoVeiculo TipoVeiculo { get; set; }
        public MarcaModelo MarcaModelo { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public NumeroRENAVAM RENAVAM { get; set; }
        public int AnoModelo { get; set; }
        public int AnoFabricacao { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public int CapacidadePassageiros { get; set; }
        public int Cilindrada { get; set; }
        public NumeroChassi NumeroChassi { get; set; }
        public string NumeroMotor { get; set; }
        public string NumeroLacre { get; set; }
        public int? Quilometragem { get; set; }
        public string Observacao { get; set; }
        public string NumeroCambio { get; set; }
        public string NumeroCarroceria { get; set; }
        public string NaoConformidade { get; set; }
        public UsuarioPortal Vistoriador { get; set; }
        public UsuarioPortal Digitador { get; set; }
    }

    public class ApontamentoVistoriaSCLV
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }
    }

    public class Autorizacao
    {
        public int Codigo { get; set; }
        public NumeroPlaca Placa { get; set; }
        public NumeroChassi Chassi { get; set; }
        public DateTime DataValidade { get; set; }
        public SituacaoAutorizacao Situacao { get; set; }
        public string Descricao { get; set; }
        public Escopo[] Escopos { get; set; }
    }

    public class AutorizacaoPreviaCSV
    {
        public EscopoCSV[] EscoposCSV { get; set; }
        public string NumeroAutorizacao { get; set; }
        public string Observacao { get; set; }
        public ModificacaoAutorizada ModificacaoAutorizada { get; set; }
    }

    public class Banco
    {
        public int Codigo { get; set; }
    }

    public class BandeiraCartao
    {
        public int Codigo { get; set; }
    }

    public class Binario
    {
        public byte[] Detalhe { get; set; }
        public int Codigo { get; set; }
    }

    public class CEP
    {
        public CEP1[] Ceps { get; set; }
    }

    public class CEP1
    {
        public string Logradouro { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public string UF { get; set; }
        public string Numero { get; set; }
    }

    public class CPSVRetornoSITL
    {
        public int? NumeroCPSV { get; set; }
        public int? DigitoVerificador { get; set; }
        public SituacaoCPSV Situacao { get; set; }
        public DateTime? DataHoraEmissao { get; set; }
        public DateTime? DataValidade { get; set; }
        public byte[] CPSV { get; set; }
    }

    public class CVCRetornoSITL
    {
        public int? NumeroCVC { get; set; }
        public int? DigitoVerificador { get; set; }
        public SituacaoCVC Situacao { get; set; }
        public DateTime? DataHoraEmissao { get; set; }
        public DateTime? DataValidade { get; set; }
        public byte[] CVC { get; set; }
    }

    public class Caixa
    {
        public int Codigo { get; set; }
        public bool Aberto { get; set; }
    }

    public class Camera
    {
        public int CodCamera { get; set; }
        public string Descricao { get; set; }
        public string EnderecoIP { get; set; }
    }

    public class CaracteristicaVeiculo
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public Certificado Certificado { get; set; }
        public string Grupo { get; set; }
    }

    public class Carrocaria
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public class Categoria
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public class CategoriaLIT
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public class CategoriaVeiculo
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public enum Certificado
    {
        CSV
    }

    public class Checklist
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public TipoChecklist Tipo { get; set; }
        public GrupoTeste[] GruposTeste { get; set; }
    }

    public class ChecklistGrupoTeste
    {
        public int CodChecklist { get; set; }
        public int CodGrupoTeste { get; set; }
    }

    public class Cidade
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public UF UF { get; set; }
    }

    public class Circunscricao
    {
        public string Nome { get; set; }
        public Cidade[] Cidades { get; set; }
    }

    public enum ClassificacaoVeiculo
    {
    }

    public class CodigoTemporal
    {
        public string Codigo { get; set; }
        public int Ano { get; set; }
        public int Semana { get; set; }
    }

    public class Combustivel
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public class CondicaoVistoria
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public bool Aprovado { get; set; }
        public bool Reprovado { get; set; }
        public bool NaoAplicado { get; set; }
        public bool AprovadoComRestricoes { get; set; }
        public bool SuspeitaAdulteracao { get; set; }
        public bool Ativo { get; set; }
        public string Sigla { get; set; }
        public int CodigoItem { get; set; }
        public int CodigoGrupo { get; set; }
    }

    public class CondicaoVistoriaCodigo
    {
        public int CodGrupoVistoria { get; set; }
        public int CodItemVistoria { get; set; }
        public int CodCondicaoVistoria { get; set; }
    }

    public class ConsultaValidacaoVistoria
    {
        public DateTime DataConsulta { get; set; }
        public bool TemRNC { get; set; }
        public bool TemBloqueado { get; set; }
    }

    public class ConsultaVeiculo
    {
        public decimal PBT { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public int AnoFabricacao { get; set; }
        public NumeroPlaca Placa { get; set; }
        public string Chassi { get; set; }
        public MarcaModelo MarcaModelo { get; set; }
        public TipoVeiculo Tipo { get; set; }
        public Especie Especie { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public Carrocaria Carrocaria { get; set; }
        public CategoriaVeiculo Categoria { get; set; }
        public int Potencia { get; set; }
        public int Cilindrada { get; set; }
        public decimal CMT { get; set; }
        public int CapacidadePassageiros { get; set; }
        public int AnoModelo { get; set; }
        public UF UF { get; set; }
        public int? QuantidadeEixos { get; set; }
        public Cidade Cidade { get; set; }
        public int Codigo { get; set; }
        public int CodigoRetornoBIN { get; set; }
        public DateTime DataConsulta { get; set; }
        public NumeroRENAVAM RENAVAMConsulta { get; set; }
        public NumeroRENAVAM RENAVAM { get; set; }
        public string Eixo { get; set; }
        public string Cambio { get; set; }
        public string Carroceria { get; set; }
        public string Motor { get; set; }
        public bool Prossiga { get; set; }
        public ObservacaoConsulta[] Observacoes { get; set; }
        public AutorizacaoPreviaCSV[] AutorizacoesPrevias { get; set; }
        public OrdemServico OrdemServico { get; set; }
        public IndicadoresConsulta IndicadoresConsulta { get; set; }
    }

    public class Cor
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public class DadoBasico
    {
        public UF[] UFs { get; set; }
        public Cidade[] Cidades { get; set; }
        public MarcaModelo[] MarcasModelos { get; set; }
        public Carrocaria[] Carrocarias { get; set; }
        public Categoria[] Categorias { get; set; }
        public Combustivel[] Combustivel { get; set; }
        public Cor[] Cores { get; set; }
        public Especie[] Especies { get; set; }
        public TipoVeiculo[] TiposVeiculo { get; set; }
        public InstaladorGNV[] InstaladoresGNV { get; set; }
        public KitCAGN[] KitsCAGN { get; set; }
        public DescontaminadorProdutosPerigosos[] Descontaminadores { get; set; }
        public PostoCronotacografo[] Postos { get; set; }
        public GrupoTeste[] GruposTeste { get; set; }
        public Checklist[] Checklist { get; set; }
        public ChecklistGrupoTeste[] ChecklistGrupoTeste { get; set; }
        public Escopo[] Escopos { get; set; }
        public EscopoAcreditacao[] EscoposAcreditacao { get; set; }
        public CaracteristicaVeiculo[] CaracteristicasVeiculo { get; set; }
        public CategoriaVeiculo[] CategoriasVeiculo { get; set; }
        public GrupoVistoria[] GruposVistoria { get; set; }
        public GrupoVistoria[] GruposVistoriaSP { get; set; }
        public GrupoTipoVeiculo[] GruposTipoVeiculo { get; set; }
        public ServicoDetranBahia[] Servicos { get; set; }
        public CodigoTemporal[] CodigosTemporais { get; set; }
        public TipoInspecaoLIT[] TiposInspecaoLIT { get; set; }
        public TipoFotoInspecao[] TipoFotoInspecao { get; set; }
        public GrupoProdutoPerigoso[] GruposProdutoPerigoso { get; set; }
        public TipoEquipamentoProdutoPerigoso[] TiposEquipamentoProdutoPerigoso { get; set; }
        public RTQEquipamentoProdutoPerigoso[] RTQsEquipamentoProdutoPerigoso { get; set; }
        public DadosEspecificoCSV[] DadosEspecificosCSV { get; set; }
        public EscopoCSV[] EscoposCSV { get; set; }
        public ApontamentoVistoriaSCLV[] ApontamentosVistoriaSCLV { get; set; }
    }

    public class DadosEspecificoCSV
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public string Nome { get; set; }
    }

    public class DeclaracaoSeloGNV
    {
        public string Chassi { get; set; }
        public string Placa { get; set; }
        public string CPFCondutor { get; set; }
        public DateTime Data { get; set; }
        public string MarcaModelo { get; set; }
        public string Motivo { get; set; }
        public string NomeCondutor { get; set; }
        public string NumeroInspecao { get; set; }
        public UsuarioPortal Usuario { get; set; }
        public int Codigo { get; set; }
    }

    public class DescontaminadorProdutosPerigosos
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public Cidade Cidade { get; set; }
        public string Bairro { get; set; }
    }

    public class DocumentoReferencia
    {
        public int Codigo { get; set; }
        public string Titulo { get; set; }
        public string Descricao { get; set; }
    }

    public class EmpresaMaquina
    {
        public DateTime UltimoAcesso { get; set; }
        public string Versao { get; set; }
        public string Nome { get; set; }
        public string Componentes { get; set; }
        public string IP { get; set; }
    }

    public class EmpresaModalidadeLIT
    {
        public Checklist CheckList { get; set; }
        public ModalidadeLIT Modalidade { get; set; }
        public int PrazoValidade { get; set; }
        public int QuantidadeFotos { get; set; }
        public string TituloLaudo { get; set; }
        public string TituloAprovado { get; set; }
        public string TituloReprovado { get; set; }
        public string CorFonteTitulo { get; set; }
        public string CorFonteTituloSecao { get; set; }
        public string CorFundoTituloSecao { get; set; }
        public string ReferenciaModelo { get; set; }
        public string FraseRecebimento { get; set; }
        public string FraseResponsabilidade { get; set; }
        public bool MostrarDecalqueChassi { get; set; }
        public bool MostrarPrazosValidadeSTTGuarulhos { get; set; }
        public int DiasValidadeSTTGuarulhos { get; set; }
        public int DiasValidadeOrgaosGuarulhos { get; set; }
        public bool ExibirSimboloAcreditacao { get; set; }
    }

    public class EntradaInspecaoCIExpress
    {
        public int Codigo { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public string SiglaUF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public int CodigoUsuarioPortal { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataAprovacao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime? DataNascimento { get; set; }
        public string NumeracaoEspecial { get; set; }
        public int CodigoEscopoAcreditacao { get; set; }
        public int? NumeroCSV { get; set; }
        public int? DigitoVerificadorCSV { get; set; }
        public int? AnoCSV { get; set; }
        public string NumeroCSVNovo { get; set; }
        public string Observacao { get; set; }
        public string Procedimentos { get; set; }
        public string DocumentosReferencia { get; set; }
        public int CodigoInspetor { get; set; }
        public int CodigoResponsavelTecnico { get; set; }
        public int TipoCI { get; set; }
        public string ReferenciaModelo { get; set; }
        public string Modificacao { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public EntradaInspecaoVeiculoExpress Veiculo { get; set; }
        public bool Reinspecao { get; set; }
        public string Renavam { get; set; }
        public string NumeroReinspecao { get; set; }
        public EntradaInspecaoVeiculoExpress VeiculoAnterior { get; set; }
        public InspecaoOpacidade Opacidade { get; set; }
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        public InspecaoVeiculoPesos Pesos { get; set; }
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        public InspecaoFrenagemMotocicleta FrenagemMotocicleta { get; set; }
        public InspecaoVeiculoGNV GNV { get; set; }
        public InspecaoSinistro Sinistro { get; set; }
        public int CodigoCheckList { get; set; }
        public int CodInspecaoCSVSerpro { get; set; }
    }

    public class EntradaInspecaoCSVNovoExpress
    {
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public DateTime DataInspecao { get; set; }
        public DateTime DataVencimento { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public string SiglaUF { get; set; }
        public DateTime? DataNascimento { get; set; }
        public string CEP { get; set; }
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public bool Reinspecao { get; set; }
        public int CodigoUsuarioPortal { get; set; }
        public int? CodigoUsuarioDigitacao { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public int CodInspecaoMovel { get; set; }
        public string CPFResponsavelTecnicoCSV { get; set; }
        public string CPFInspetorCSV { get; set; }
        public string Observacao { get; set; }
        public int[] CodigosEscopos { get; set; }
        public InspecaoCSVSerproDadosEspecificos[] DadosEspecificos { get; set; }
        public InspecaoOpacidade Opacidade { get; set; }
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        public InspecaoVeiculoGNV GNV { get; set; }
        public InspecaoSinistro Sinistro { get; set; }
        public InspecaoCITV CITV { get; set; }
        public InspecaoTeste[] Testes { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public EntradaInspecaoVeiculoExpress VeiculoOriginal { get; set; }
        public EntradaInspecaoVeiculoExpress Veiculo { get; set; }
        public int NumeroConsultaBIN { get; set; }
        public string RENAVAM { get; set; }
        public int CodigoCheckList { get; set; }
        public string NumeroCSV { get; set; }
        public int CodigoInspecaoUGC { get; set; }
    }

    public class EntradaInspecaoVeiculoExpress
    {
        public decimal PBT { get; set; }
        public decimal Tara { get; set; }
        public int AnoFabricacao { get; set; }
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public int CodigoMarcaModelo { get; set; }
        public int CodigoTipoVeiculo { get; set; }
        public int CodigoEspecie { get; set; }
        public int CodigoCor { get; set; }
        public int CodigoCombustivel { get; set; }
        public int CodigoCarrocaria { get; set; }
        public int CodigoCategoria { get; set; }
        public int CodigoCidade { get; set; }
        public string SiglaUF { get; set; }
        public int CodigoClassificacao { get; set; }
        public int CodigoTipoDado { get; set; }
        public int Potencia { get; set; }
        public int Cilindradas { get; set; }
        public decimal CMT { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public int CapacidadePassageiros { get; set; }
        public int AnoModelo { get; set; }
        public string NumeroNF { get; set; }
        public int NumeroEixos { get; set; }
        public string CarroceriaOnibus { get; set; }
        public string Motor { get; set; }
        public int? Quilometragem { get; set; }
        public string MotivoDivergenciaBIN { get; set; }
    }

    public class EntradaObterFoto
    {
        public int Codigo { get; set; }
        public int CodigoInspecao { get; set; }
        public string Descricao { get; set; }
        public Binario Binario { get; set; }
        public TipoFotoInspecao TipoFoto { get; set; }
    }

    public class Escopo
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Exigencia { get; set; }
        public TipoCSV TipoCSV { get; set; }
        public Certificado Certificado { get; set; }
        public GrupoTeste[] GruposTeste { get; set; }
    }

    public class EscopoAcreditacao
    {
        public int Codigo { get; set; }
        public string DocumentoLegal { get; set; }
        public string RegulamentoTecnico { get; set; }
        public int Certificado { get; set; }
        public bool Ativo { get; set; }
        public Especie[] Especies { get; set; }
        public TipoVeiculo[] TiposVeiculo { get; set; }
        public GrupoTeste[] GruposTeste { get; set; }
    }

    public class EscopoCSV
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public AlteracaoPermitida Alteracao { get; set; }
        public TipoCSVSerpro TipoCSVSerpro { get; set; }
        public bool? ExigeAutorizacaoPrevia { get; set; }
        public bool? ExigeIndicadorMediaMonta { get; set; }
        public int? QuantidadeDiasValidadeCSV { get; set; }
        public bool? VeiculoNaoCadastradoRenavam { get; set; }
        public int Ordem { get; set; }
        public DadosEspecificoCSV[] DadosEspecificos { get; set; }
    }

    public class Especie
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
    }

    public enum FinalidadeRecepcao
    {
    }

    public class FormaPagamento
    {
        public int Codigo { get; set; }
    }

    public class GrupoProdutoPerigoso
    {
        public string Sigla { get; set; }
        public int ValidadeTanqueAte10Anos { get; set; }
        public int ValidadeTanqueAte15Anos { get; set; }
        public int ValidadeTanqueAte20Anos { get; set; }
        public int ValidadeTanqueMais20Anos { get; set; }
        public TipoCIPP TipoCIPP { get; set; }
        public GrupoTeste GrupoTeste { get; set; }
    }

    public class GrupoTeste
    {
        public ItemTeste[] Itens { get; set; }
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public int Numero { get; set; }
        public int? CodigoSISCSVSerpro { get; set; }
    }

    public class GrupoTipoVeiculo
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public bool ValidaMotor { get; set; }
    }

    public class GrupoVistoria
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }
        public ItemVistoria[] Itens { get; set; }
    }

    public class HistoricoVeiculo
    {
    }

    public class IndicadoresConsulta
    {
        public bool Alarme { get; set; }
        public bool Leilao { get; set; }
        public bool PendenciaEmissaoCRV { get; set; }
        public bool Recall { get; set; }
        public bool RFB { get; set; }
        public bool RouboFurto { get; set; }
        public bool RestricaoCirculacao { get; set; }
        public bool RestricaoLicenciamento { get; set; }
        public bool RestricaoPenhora { get; set; }
        public bool RestricaoTransferencia { get; set; }
        public bool SinistroGrandeMonta { get; set; }
        public bool SinistroMediaMonta { get; set; }
        public bool SinistroRecuperado { get; set; }
    }

    public class InspecaoAnaliseGases
    {
        public TipoAnaliseGases Tipo { get; set; }
        public ResolucaoAnaliseGases Resolucao { get; set; }
        public int? RotacaoMarchaLenta { get; set; }
        public int? RotacaoMarchaAlta { get; set; }
        public int HCMarchaLenta { get; set; }
        public int HCMarchaAlta { get; set; }
        public decimal COMarchaLenta { get; set; }
        public decimal COMarchaAlta { get; set; }
        public decimal DiluicaoMarchaLenta { get; set; }
        public decimal DiluicaoMarchaAlta { get; set; }
        public bool? Aprovado { get; set; }
        public string Equipamento { get; set; }
    }

    public class InspecaoCI : InspecaoInmetro
    {
        public int Codigo { get; set; }
        public DateTime DataInspecao { get; set; }
        public string NomeCondutor { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime? DataAprovacao { get; set; }
        public EscopoAcreditacao EscopoAcreditacao { get; set; }
        public int? NumeroCSV { get; set; }
        public int? DigitoVerificadorCSV { get; set; }
        public int? AnoCSV { get; set; }
        public string NumeroCSVNovo { get; set; }
        public string Observacao { get; set; }
        public string Procedimentos { get; set; }
        public string NumeracaoEspecial { get; set; }
        public string DocumentosReferencia { get; set; }
        public int? NumeroCIGlobal { get; set; }
        public int? NumeroCIConforme { get; set; }
        public int? NumeroCINaoConforme { get; set; }
        public TipoCI Tipo { get; set; }
        public string ReferenciaModelo { get; set; }
        public string Modificacao { get; set; }
        public bool Reinspecao { get; set; }
        public string Renavam { get; set; }
        public string NumeroReinspecao { get; set; }
        public InspecaoVeiculo VeiculoAnterior { get; set; }
        public InspecaoVeiculoGNV GNV { get; set; }
        public InspecaoSinistro Sinistro { get; set; }
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        public InspecaoVeiculoPesos Pesos { get; set; }
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        public InspecaoFrenagemMotocicleta FrenagemMotocicleta { get; set; }
        public InspecaoOpacidade Opacidade { get; set; }
        public Checklist Checklist { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public bool Conforme { get; set; }
        public int? CodInspecaoCSVSerpro { get; set; }
        public UsuarioPortal Inspetor { get; set; }
        public UsuarioPortal ResponsavelTecnico { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public UsuarioPortal UsuarioInspetor { get; set; }
        public UsuarioPortal UsuarioResponsavelTecnico { get; set; }
        public string NumeroCertificado { get; set; }
    }

    public class InspecaoCIPP : InspecaoInmetro
    {
        public int Codigo { get; set; }
        public DateTime DataInspecao { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public NumeroPlaca NumeroPlaca { get; set; }
        public NumeroChassi NumeroChassi { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public UsuarioPortal Inspetor { get; set; }
        public UsuarioPortal ResponsavelTecnico { get; set; }
        public string Observacao { get; set; }
        public string Procedimentos { get; set; }
        public string NumeracaoEspecial { get; set; }
        public string DocumentosReferencia { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public string RENAVAM { get; set; }
        public bool Usado { get; set; }
        public string Fabricante { get; set; }
        public DateTime DataConstrucao { get; set; }
        public Cidade CidadeConstrucao { get; set; }
        public string Equipamento { get; set; }
        public string NumeroSerie { get; set; }
        public string NumeroFrota { get; set; }
        public string AplicadorRevestimentoInterno { get; set; }
        public TipoEquipamentoProdutoPerigoso TipoEquipamento { get; set; }
        public decimal? EspessuraCalotas { get; set; }
        public decimal? EspessuraCostado { get; set; }
        public string Lacre { get; set; }
        public DateTime? DataProximaInspecao { get; set; }
        public int NumeroRNC { get; set; }
        public TipoRevestimentoEquipamento Revestimento { get; set; }
        public bool ParaChoqueInspecionado { get; set; }
        public TipoCIPP Tipo { get; set; }
        public RTQEquipamentoProdutoPerigoso RTQ { get; set; }
        public int? NumeroCIPP { get; set; }
        public int? NumeroCIPPAnterior { get; set; }
        public int? NumeroOIAPPAnterior { get; set; }
        public int? NumeroCIV { get; set; }
        public string CertificadoDescontaminacao { get; set; }
        public string DescontaminadorRegistrado { get; set; }
        public string ObservacaoRelatorio { get; set; }
        public string ObservacaoRNC { get; set; }
        public DateTime? DataInicialReforma { get; set; }
        public DateTime? DataFinalReforma { get; set; }
        public string ServicoReforma { get; set; }
        public string ProcedimentoReforma { get; set; }
        public string AcompanhamentoReforma { get; set; }
        public string NomeCliente { get; set; }
        public string NumeroNFVeiculo { get; set; }
        public int? NumeroCIPP2Via { get; set; }
        public Checklist Checklist { get; set; }
        public InspecaoEdicao[] Edicoes { get; set; }
        public GrupoProdutoPerigoso[] Grupos { get; set; }
        public InspecaoRetorno[] Reinspecoes { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public bool Reinspecao { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public UsuarioPortal UsuarioInspetor { get; set; }
        public UsuarioPortal UsuarioResponsavelTecnico { get; set; }
        public SituacaoCIPP Situacao { get; set; }
        public InspecaoEdicao EdicaoAtual { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
    }

    public class InspecaoCITV
    {
        public int NumeroCITV { get; set; }
        public string TipoEixo { get; set; }
        public string ClasseServico { get; set; }
        public string ClasseCarga { get; set; }
        public string TipoCaixa { get; set; }
        public string LimitadorVelocidadeMarca { get; set; }
        public string LimitadorVelocidadeNumero { get; set; }
    }

    public class InspecaoCIV : InspecaoInmetro
    {
        public int Codigo { get; set; }
        public DateTime DataInspecao { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public EscopoAcreditacao EscopoAcreditacao { get; set; }
        public UsuarioPortal Inspetor { get; set; }
        public UsuarioPortal ResponsavelTecnico { get; set; }
        public int? NumeroCSV { get; set; }
        public int? DigitoVerificadorCSV { get; set; }
        public int? AnoCSV { get; set; }
        public string NumeroCSVNovo { get; set; }
        public string Observacao { get; set; }
        public string Procedimentos { get; set; }
        public string NumeracaoEspecial { get; set; }
        public string DocumentosReferencia { get; set; }
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        public InspecaoVeiculoPesos Pesos { get; set; }
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        public InspecaoFrenagemMotocicleta FrenagemMotocicleta { get; set; }
        public InspecaoOpacidade Opacidade { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public InspecaoEdicao[] Edicoes { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public bool Reinspecao { get; set; }
        public int NumeroCIV { get; set; }
        public int? NumeroCIVNaoConforme { get; set; }
        public int? NumeroCIVImpresso { get; set; }
        public int? NumeroCIVAnterior { get; set; }
        public int? NumeroOIAIVAnterior { get; set; }
        public int? NumeroCIPP { get; set; }
        public string Equipamento { get; set; }
        public string CertificadoDescontaminacao { get; set; }
        public string DescontaminadorRegistrado { get; set; }
        public string CertificadoCronotacografo { get; set; }
        public string PostoCronotacografo { get; set; }
        public bool MostrarAssinaturaInspetorRNC { get; set; }
        public bool MostrarAssinaturaRTRNC { get; set; }
        public string ObservacaoRNC { get; set; }
        public TipoCIV Tipo { get; set; }
        public int? NumeroCIV2Via { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public UsuarioPortal UsuarioInspetor { get; set; }
        public UsuarioPortal UsuarioResponsavelTecnico { get; set; }
        public InspecaoEdicao EdicaoAtual { get; set; }
    }

    public class InspecaoCPSV
    {
        public int CodInspecaoMovel { get; set; }
        public InspecaoMovel InspecaoMovel { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public DateTime DataNascimento { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public decimal Comprimento { get; set; }
        public Usuario Inspetor { get; set; }
        public Usuario ResponsavelTecnico { get; set; }
        public string Observacao { get; set; }
        public Cidade Cidade { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public ConsultaVeiculo ConsultaVeiculo { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public int NumeroCPSV { get; set; }
        public int DigitoVerificadorCPSV { get; set; }
        public DateTime DataEmissao { get; set; }
        public SituacaoCPSV Situacao { get; set; }
    }

    public class InspecaoCSV
    {
        public int Codigo { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public Autorizacao Autorizacao { get; set; }
        public int? NumeroCSV { get; set; }
        public int? DigitoVerificadorCSV { get; set; }
        public TipoCSV Tipo { get; set; }
        public string Observacao { get; set; }
        public SituacaoCSV Situacao { get; set; }
        public Usuario Inspetor { get; set; }
        public Usuario ResponsavelTecnico { get; set; }
        public int? NumeroCSVOriginal { get; set; }
        public string RENAVAM { get; set; }
        public ConsultaVeiculo ConsultaVeiculo { get; set; }
        public int? NumeroNaoConformidade { get; set; }
        public InspecaoVeiculo VeiculoOriginal { get; set; }
        public InspecaoVeiculoGNV GNV { get; set; }
        public InspecaoSinistro Sinistro { get; set; }
        public InspecaoCITV CITV { get; set; }
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        public InspecaoVeiculoPesos Pesos { get; set; }
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        public InspecaoFrenagemMotocicleta FrenagemMotocicleta { get; set; }
        public InspecaoOpacidade Opacidade { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public Escopo[] Escopos { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public Checklist Checklist { get; set; }
        public InspecaoMovel InspecaoMovel { get; set; }
    }

    public class InspecaoCSVSerpro
    {
        public int Codigo { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public Orgao Empresa { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public string NumeroCSV { get; set; }
        public string Observacao { get; set; }
        public SituacaoCSVSerpro Situacao { get; set; }
        public UsuarioPortal Inspetor { get; set; }
        public UsuarioPortal ResponsavelTecnico { get; set; }
        public ConsultaVeiculo Consulta { get; set; }
        public InspecaoVeiculo VeiculoOriginal { get; set; }
        public InspecaoVeiculoGNV GNV { get; set; }
        public InspecaoSinistro Sinistro { get; set; }
        public InspecaoCITV CITV { get; set; }
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        public InspecaoVeiculoPesos Pesos { get; set; }
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        public InspecaoFrenagemMotocicleta FrenagemMotocicleta { get; set; }
        public InspecaoOpacidade Opacidade { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public EscopoCSV[] Escopos { get; set; }
        public int CodTipoCSV { get; set; }
        public InspecaoCSVSerproDadosEspecificos[] DadosEspecificos { get; set; }
        public MedicaoCSVSerpro[] MedicoesCSV { get; set; }
        public MotivoReprovacaoCSV[] MotivosReprovacao { get; set; }
        public bool Reinspecao { get; set; }
        public string NumeroReinspecao { get; set; }
        public Checklist Checklist { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public NumeroPlaca NumeroPlaca { get; set; }
        public NumeroChassi NumeroChassi { get; set; }
        public Certificado Certificado { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public InspecaoMovel InspecaoMovel { get; set; }
        public int? CodInspecaoMovel { get; set; }
        public SituacaoCertificado SituacaoCertificado { get; set; }
        public InspecaoTeste[] Testes { get; set; }
        public int CodInspecao { get; set; }
        public MovimentoFoto MovimentoFoto { get; set; }
    }

    public class InspecaoCSVSerproCI
    {
        public DateTime DataInspecao { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataAprovacao { get; set; }
        public string Observacao { get; set; }
        public TipoCI TipoCI { get; set; }
        public string NumeracaoEspecial { get; set; }
        public int EscopoAcreditacao { get; set; }
        public int? Inspetor { get; set; }
        public int? ResponsavelTecnico { get; set; }
        public string Procedimentos { get; set; }
        public string DocumentosReferencia { get; set; }
        public string ReferenciaModelo { get; set; }
        public string Modificacao { get; set; }
        public string CarroceriaOnibus { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public InspecaoVeiculo VeiculoAnterior { get; set; }
        public int Codigo { get; set; }
        public bool? Conforme { get; set; }
        public int CodChecklist { get; set; }
        public InspecaoTesteCodigo[] TestesCodigos { get; set; }
    }

    public class InspecaoCSVSerproDadosEspecificos
    {
        public DadosEspecificoCSV DadosEspecifico { get; set; }
        public string Valor { get; set; }
    }

    public class InspecaoCVC
    {
        public int CodInspecaoMovel { get; set; }
        public InspecaoMovel InspecaoMovel { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public DateTime? DataNascimento { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public string NumeroCSV { get; set; }
        public decimal Comprimento { get; set; }
        public Usuario Inspetor { get; set; }
        public Usuario ResponsavelTecnico { get; set; }
        public string Observacao { get; set; }
        public Cidade Cidade { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public ConsultaVeiculo ConsultaVeiculo { get; set; }
        public bool InspecionadoForaBahia { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public DateTime DataEmissao { get; set; }
        public int DigitoVerificadorCVC { get; set; }
        public int NumeroCVC { get; set; }
        public SituacaoCVC Situacao { get; set; }
    }

    public class InspecaoCabecalhoCSVSerpro
    {
    }

    public class InspecaoCompartimento
    {
        public int NumeroCompartimento { get; set; }
        public decimal? Volume { get; set; }
        public string UltimoProdutoPerigoso { get; set; }
        public int? ONU { get; set; }
        public int? ClasseRisco { get; set; }
        public int? Tempo { get; set; }
    }

    public class InspecaoDescontaminacao
    {
        public int Codigo { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public NumeroPlaca NumeroPlaca { get; set; }
        public NumeroChassi NumeroChassi { get; set; }
        public DateTime? DataNascimento { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public UsuarioPortal Inspetor { get; set; }
        public UsuarioPortal ResponsavelTecnico { get; set; }
        public string Observacao { get; set; }
        public string Procedimentos { get; set; }
        public string NumeracaoEspecial { get; set; }
        public string DocumentosReferencia { get; set; }
        public int NumeroDescontaminacao { get; set; }
        public string Equipamento { get; set; }
        public bool FinalidadeCapacitacao { get; set; }
        public bool FinalidadeVerificacaoMetrologica { get; set; }
        public string FinalidadeOutros { get; set; }
        public bool ProcessoVentilacaoForcada { get; set; }
        public bool ProcessoAplicacaoAgua { get; set; }
        public bool ProcessoExaustao { get; set; }
        public string ProcessoOutros { get; set; }
        public string NumeroLacre { get; set; }
        public string DescricaoExplosimetro { get; set; }
        public string NumeroSerieExplosimetro { get; set; }
        public DateTime? DataCalibracaoExplosimetro { get; set; }
        public string DescricaoOximetro { get; set; }
        public string NumeroSerieOximetro { get; set; }
        public DateTime? DataCalibracaoOximetro { get; set; }
        public DateTime? DataCalibracaoGases { get; set; }
        public string FraseAprovacao { get; set; }
        public string Notas { get; set; }
        public string RGCondutor { get; set; }
        public string Declaracao1 { get; set; }
        public string Declaracao2 { get; set; }
        public string ReferenciaModelo { get; set; }
        public SituacaoDescontaminacao Situacao { get; set; }
        public InspecaoEdicao[] Edicoes { get; set; }
        public InspecaoCompartimento[] Compartimentos { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public UsuarioPortal UsuarioInspetor { get; set; }
        public UsuarioPortal UsuarioResponsavelTecnico { get; set; }
        public InspecaoEdicao EdicaoAtual { get; set; }
    }

    public class InspecaoEdicao
    {
        public DateTime DataHora { get; set; }
        public bool Correcao { get; set; }
        public bool Acrescimo { get; set; }
        public string Detalhamento { get; set; }
        public string Observacao { get; set; }
    }

    public class InspecaoFoto
    {
        public TipoFotoInspecao TipoFoto { get; set; }
        public Binario Binario { get; set; }
        public int Codigo { get; set; }
        public int CodigoInspecao { get; set; }
        public string Descricao { get; set; }
    }

    public class InspecaoFrenagemMotocicleta
    {
        public decimal Frenagem1 { get; set; }
        public decimal Frenagem2 { get; set; }
        public decimal Frenagem3 { get; set; }
        public decimal Media { get; set; }
    }

    public class InspecaoGLPFracionado
    {
        public int Codigo { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public DateTime? DataNascimento { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public EscopoAcreditacao EscopoAcreditacao { get; set; }
        public UsuarioPortal Inspetor { get; set; }
        public UsuarioPortal ResponsavelTecnico { get; set; }
        public int? NumeroCSV { get; set; }
        public int? DigitoVerificadorCSV { get; set; }
        public int? AnoCSV { get; set; }
        public string NumeroCSVNovo { get; set; }
        public string Observacao { get; set; }
        public string Procedimentos { get; set; }
        public string NumeracaoEspecial { get; set; }
        public string DocumentosReferencia { get; set; }
        public int NumeroGLP { get; set; }
        public int DigitoVerificador { get; set; }
        public string LaudoId { get; set; }
        public string ServidorOrigem { get; set; }
        public string LaudoPdfStorageId { get; set; }
        public string LaudoPdfNome { get; set; }
        public string LaudoUrlCaminhoRelativo { get; set; }
        public DateTime? ValidadeLaudo { get; set; }
        public string AutenticadorArquivoStorageId { get; set; }
        public string AutenticadorArquivoNome { get; set; }
        public string AutenticadorUrlCaminhoRelativo { get; set; }
        public int? RelatorioNumeroInspecao { get; set; }
        public string RelatorioNumeroInspecaoString { get; set; }
        public int? NumeroCIPP { get; set; }
        public int? NumeroCIV { get; set; }
        public bool TipoCIV { get; set; }
        public bool TipoCIPP { get; set; }
        public string CodigoConsultaNaoConformidade { get; set; }
        public string NumeroSelo { get; set; }
        public decimal ValorNF { get; set; }
        public string NumeroLaudoAnterior { get; set; }
        public bool PrimeiraInspecao { get; set; }
        public bool VincularBoletoExistente { get; set; }
        public int? NumeroBoleto { get; set; }
        public SituacaoGLP Situacao { get; set; }
        public string Renavam { get; set; }
        public string FabricanteNome { get; set; }
        public TipoEquipamentoProdutoPerigoso TipoEquipamento { get; set; }
        public DateTime? DataFabricacao { get; set; }
        public int QuantidadeInspecao { get; set; }
        public string URL { get; set; }
        public string URLBoleto { get; set; }
        public string PlacaInspecao { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public bool AnexouImagemCertificado { get; set; }
        public string CodigoInspecao { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public string Bairro { get; set; }
        public string NumeroEndereco { get; set; }
        public string ComplementoEndereco { get; set; }
        public string InscricaoEstadual { get; set; }
        public string InscricaoMunicipal { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public UsuarioPortal UsuarioInspetor { get; set; }
        public UsuarioPortal UsuarioResponsavelTecnico { get; set; }
        public string RG { get; set; }
        public Checklist Checklist { get; set; }
    }

    public class InspecaoGLPFracionadoNumeracao
    {
        public string QuantidadeCIV { get; set; }
        public string QuantidadeCIPP { get; set; }
        public string QuantidadeSelo { get; set; }
        public string QuantidadePlaca { get; set; }
        public string UsuarioNome { get; set; }
        public string TipoEmissao { get; set; }
        public string NumeroOrdemConfeccao { get; set; }
        public string MotivoCancelamento { get; set; }
        public string TipoCertificado { get; set; }
        public int NumeroInicialRecebido { get; set; }
        public int NumeroFinalRecebido { get; set; }
    }

    public class InspecaoInmetro
    {
        public string NumeroOS { get; set; }
        public string NumeroNF { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public DateTime? DataNascimento { get; set; }
        public string CEP { get; set; }
        public string Endereco { get; set; }
        public UF UF { get; set; }
        public string Municipio { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
    }

    public class InspecaoLIT
    {
        public int Codigo { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public int NumeroLIT { get; set; }
        public DateTime? DataNascimento { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public string NumeroLaudo { get; set; }
        public UsuarioPortal Inspetor { get; set; }
        public UsuarioPortal ResponsavelTecnico { get; set; }
        public TipoInspecaoLIT Tipo { get; set; }
        public ModalidadeLIT Modalidade { get; set; }
        public CategoriaLIT Categoria { get; set; }
        public string Observacao { get; set; }
        public string Prefixo { get; set; }
        public string CarroceriaOnibus { get; set; }
        public string Procedimentos { get; set; }
        public string DocumentosReferencia { get; set; }
        public string ReferenciaModelo { get; set; }
        public string RENAVAM { get; set; }
        public string TituloLaudo { get; set; }
        public string TituloAprovado { get; set; }
        public string TituloReprovado { get; set; }
        public string CorFonteTitulo { get; set; }
        public string CorFonteTituloSecao { get; set; }
        public string CorFundoTituloSecao { get; set; }
        public string FraseRecebimento { get; set; }
        public string FraseResponsabilidade { get; set; }
        public bool MostrarDecalqueChassi { get; set; }
        public bool MostrarPrazosValidadeSTTGuarulhos { get; set; }
        public int DiasValidadeSTTGuarulhos { get; set; }
        public int DiasValidadeOrgaosGuarulhos { get; set; }
        public bool ExibirSimboloAcreditacao { get; set; }
        public InspecaoVeiculoCaracteristica[] Caracteristicas { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public UsuarioPortal UsuarioInspetor { get; set; }
        public UsuarioPortal UsuarioResponsavelTecnico { get; set; }
    }

    public class InspecaoLaudoSISLIT
    {
        public NumeroPlaca NumeroPlaca { get; set; }
        public NumeroChassi NumeroChassi { get; set; }
        public string RENAVAM { get; set; }
        public string NumeroEndereco { get; set; }
        public string ComplementoEndereco { get; set; }
        public string Bairro { get; set; }
        public string InscricaoEstadual { get; set; }
        public string InscricaoMunicipal { get; set; }
        public decimal ValorNF { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public DateTime? DataNascimento { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public Usuario ResponsavelTecnico { get; set; }
        public UsuarioPortal UsuarioInspetor { get; set; }
        public UsuarioPortal UsuarioResponsavelTecnico { get; set; }
        public string Observacao { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public int NumeroLaudo { get; set; }
        public int DigitoVerificador { get; set; }
        public int Codigo { get; set; }
    }

    public class InspecaoLinhaMecanizada
    {
        public string Equipamento { get; set; }
        public decimal? EficienciaFreioEstacionamento { get; set; }
        public decimal? DesalinhamentoEixo1 { get; set; }
        public decimal? DesalinhamentoEixo2 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo1 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo2 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo3 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo4 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo5 { get; set; }
        public decimal? EficienciaFreioServico { get; set; }
        public decimal? DesequilibrioSuspensaoEixoDianteiro { get; set; }
        public decimal? DesequilibrioSuspensaoEixoTraseiro { get; set; }
        public decimal? IndiceTransferenciaPesoEixoDianteiroEsquerdo { get; set; }
        public decimal? IndiceTransferenciaPesoEixoDianteiroDireito { get; set; }
        public decimal? IndiceTransferenciaPesoEixoTraseiroEsquerdo { get; set; }
        public decimal? IndiceTransferenciaPesoEixoTraseiroDireito { get; set; }
        public decimal? IndiceTransferenciaPesoEixo3Esquerdo { get; set; }
        public decimal? IndiceTransferenciaPesoEixo3Direito { get; set; }
        public decimal? IndiceTransferenciaPesoEixo4Esquerdo { get; set; }
        public decimal? IndiceTransferenciaPesoEixo4Direito { get; set; }
        public decimal? IndiceTransferenciaPesoEixo5Esquerdo { get; set; }
        public decimal? IndiceTransferenciaPesoEixo5Direito { get; set; }
        public bool Aprovado { get; set; }
        public int? Tara { get; set; }
    }

    public class InspecaoMovel
    {
        public int Codigo { get; set; }
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
        public string Placa { get; set; }
        public string PlacaOCR { get; set; }
        public string PlacaOCREstatistico { get; set; }
        public string Maquina { get; set; }
        public string LoginUsuario { get; set; }
        public InspecaoMovelFoto[] Fotos { get; set; }
    }

    public class InspecaoMovelFoto
    {
        public byte[] Foto { get; set; }
        public string HashImagem { get; set; }
        public string Descricao { get; set; }
        public int CodCategoriaFoto { get; set; }
    }

    public class InspecaoMovelLog
    {
        public DateTime DataHora { get; set; }
        public UsuarioPortal Usuario { get; set; }
        public string Acao { get; set; }
    }

    public class InspecaoOpacidade
    {
        public decimal Limite { get; set; }
        public decimal Medicao1 { get; set; }
        public decimal Medicao2 { get; set; }
        public decimal Medicao3 { get; set; }
        public decimal Medicao4 { get; set; }
        public decimal? Medicao5 { get; set; }
        public decimal? Medicao6 { get; set; }
        public decimal? Medicao7 { get; set; }
        public decimal? Medicao8 { get; set; }
        public decimal? Medicao9 { get; set; }
        public decimal? Medicao10 { get; set; }
        public decimal Media { get; set; }
        public decimal Maximo { get; set; }
        public decimal Desvio { get; set; }
        public int PrimeiraMedicao { get; set; }
        public int UltimaMedicao { get; set; }
        public bool Aprovado { get; set; }
        public ResolucaoOpacidade Resolucao { get; set; }
        public string Equipamento { get; set; }
    }

    public class InspecaoRetorno
    {
        public int Numero { get; set; }
        public DateTime DataHora { get; set; }
        public bool Aprovado { get; set; }
        public LinhaInspecao LinhaInspecao { get; set; }
    }

    public class InspecaoSinistro
    {
        public TipoMonta Monta { get; set; }
        public string BOSimilar { get; set; }
        public string NotaFiscalCompra { get; set; }
        public string NotaFiscalReparo { get; set; }
        public UF UFOrigem { get; set; }
    }

    public class InspecaoTeste
    {
        public string Observacao { get; set; }
        public ResultadoTeste Resultado { get; set; }
        public Teste Teste { get; set; }
        public string Disposicao { get; set; }
    }

    public class InspecaoTesteCodigo
    {
        public string Observacao { get; set; }
        public ResultadoTeste Resultado { get; set; }
        public string Disposicao { get; set; }
        public int CodGrupoTeste { get; set; }
        public int CodItemTeste { get; set; }
        public int CodTeste { get; set; }
    }

    public class InspecaoVeiculo
    {
        public NumeroPlaca Placa { get; set; }
        public NumeroChassi Chassi { get; set; }
        public MarcaModelo Marca { get; set; }
        public TipoVeiculo Tipo { get; set; }
        public Especie Especie { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public Carrocaria Carrocaria { get; set; }
        public CategoriaVeiculo CategoriaVeiculo { get; set; }
        public int Potencia { get; set; }
        public int Cilindradas { get; set; }
        public decimal CMT { get; set; }
        public decimal PBT { get; set; }
        public decimal Tara { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public int CapacidadePassageiros { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public UF UF { get; set; }
        public ClassificacaoVeiculo? Classificacao { get; set; }
        public string NumeroNF { get; set; }
        public TipoDadosVeiculo TipoDado { get; set; }
        public int Eixos { get; set; }
        public string CarroceriaOnibus { get; set; }
        public string Motor { get; set; }
        public int? Quilometragem { get; set; }
        public string MotivoDivergenciaBIN { get; set; }
        public Cidade Cidade { get; set; }
    }

    public class InspecaoVeiculoCaracteristica
    {
        public int Codigo { get; set; }
        public string Caracteristica { get; set; }
        public string Detalhe { get; set; }
    }

    public class InspecaoVeiculoCilindroGNV
    {
        public string MarcaFabricante { get; set; }
        public string NumeroSerie { get; set; }
        public string CertificadoSBAC { get; set; }
        public DateTime DataFabricacao { get; set; }
        public DateTime? DataRequalificacao { get; set; }
        public DateTime DataProximaRequalificacao { get; set; }
        public decimal CapacidadeVolumetrica { get; set; }
    }

    public class InspecaoVeiculoComponenteGNV
    {
        public int NumeroComponente { get; set; }
        public string Componente { get; set; }
        public string NumeroSerie { get; set; }
        public string MarcaModelo { get; set; }
        public string CertificadoSBAC { get; set; }
    }

    public class InspecaoVeiculoFrenometro
    {
        public decimal EixoDianteiroPesoEstatico { get; set; }
        public decimal EixoDianteiroPesoDinamico { get; set; }
        public decimal EixoDianteiroForcaFrenagem { get; set; }
        public int EixoDianteiroEficiencia { get; set; }
        public decimal EixoTraseiroPesoEstatico { get; set; }
        public decimal EixoTraseiroPesoDinamico { get; set; }
        public decimal EixoTraseiroForcaFrenagem { get; set; }
        public int EixoTraseiroEficiencia { get; set; }
        public decimal TotalPesoEstatico { get; set; }
        public decimal TotalPesoDinamico { get; set; }
        public decimal TotalForcaFrenagem { get; set; }
        public int TotalEficiencia { get; set; }
    }

    public class InspecaoVeiculoGNV
    {
        public string NumeroSelo { get; set; }
        public string NumeroCAGN { get; set; }
        public string KitCAGN { get; set; }
        public string EmpresaDetentoraCAGN { get; set; }
        public string MarcaFabricanteRedutor { get; set; }
        public string NumeroSerieRedutor { get; set; }
        public string InstaladorRegistradoInmetro { get; set; }
        public string NumeroAtestadoQualidade { get; set; }
        public string CertificadosComponentes { get; set; }
        public DateTime? DataProximaInspecao { get; set; }
        public InspecaoVeiculoCilindroGNV[] Cilindros { get; set; }
        public InspecaoVeiculoComponenteGNV[] Componentes { get; set; }
    }

    public class InspecaoVeiculoPesos
    {
        public int? QuantidadeEixos { get; set; }
        public int? QuantidadeRodas { get; set; }
        public decimal? EixosMotrizes { get; set; }
        public decimal? DistanciaEntreEixos { get; set; }
        public decimal? ComprimentoTotalExterno { get; set; }
        public decimal? LarguraExterna { get; set; }
        public decimal? AlturaVeiculo { get; set; }
        public decimal? BalancoDianteiro { get; set; }
        public decimal? BalancoTraseiro { get; set; }
        public decimal? AlturaLivreSolo { get; set; }
        public string DistribuicaoPesoPorEixo { get; set; }
        public string PesosAdmissiveisPorEixo { get; set; }
    }

    public class InspecaoVistoria
    {
        public Carrocaria Carrocaria { get; set; }
        public CategoriaVeiculo CategoriaVeiculo { get; set; }
        public string CEP { get; set; }
        public NumeroChassi Chassi { get; set; }
        public Cidade CidadeDestino { get; set; }
        public Cidade CidadeOrigem { get; set; }
        public string CNPJ { get; set; }
        public Combustivel Combustivel { get; set; }
        public CondicaoVistoriaCodigo[] CondicoesCodigo { get; set; }
        public bool Conforme { get; set; }
        public ConsultaVeiculo ConsultaBIN { get; set; }
        public Cor Cor { get; set; }
        public string CPF { get; set; }
        public DateTime DataInspecao { get; set; }
        public DateTime DataVencimento { get; set; }
        public string DescricaoFotoExtra { get; set; }
        public bool DificilAcesso { get; set; }
        public string Email { get; set; }
        public string Endereco { get; set; }
        public Especie Especie { get; set; }
        public string Fax { get; set; }
        public string Lacre { get; set; }
        public MarcaModelo Marca { get; set; }
        public string Motor { get; set; }
        public InspecaoMovel InspecaoMovel { get; set; }
        public string Municipio { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public string Observacao { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public OrigemChassi OrigemChassi { get; set; }
        public OrigemMotor OrigemMotor { get; set; }
        public decimal PBT { get; set; }
        public NumeroPlaca Placa { get; set; }
        public bool Plaqueta { get; set; }
        public int Potencia { get; set; }
        public string Proprietario { get; set; }
        public string NomeCondutor { get; set; }
        public int Quilometragem { get; set; }
        public bool Recall { get; set; }
        public NumeroRENAVAM Renavam { get; set; }
        public SituacaoLaudo Situacao { get; set; }
        public string Telefone { get; set; }
        public TipoVeiculo Tipo { get; set; }
        public UF UF { get; set; }
        public Usuario Vistoriador { get; set; }
        public string NumeroCambio { get; set; }
        public string NumeroCarroceria { get; set; }
        public string NumeroEixo { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public int CapacidadePassageiros { get; set; }
        public int Cilindrada { get; set; }
        public decimal CMT { get; set; }
        public int CodInspecaoMovel { get; set; }
        public int NumeroLaudo { get; set; }
        public int DigitoVerificador { get; set; }
    }

    public class InspecaoVistoriaSCLV
    {
        public DateTime? DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public SituacaoLaudo Situacao { get; set; }
        public string Observacao { get; set; }
        public ApontamentoVistoriaSCLV ApontamentoVistoria { get; set; }
        public NumeroPlaca Placa { get; set; }
        public NumeroChassi Chassi { get; set; }
        public NumeroRENAVAM Renavam { get; set; }
        public string SiglaUFVeiculo { get; set; }
        public string Lacre { get; set; }
        public OrigemChassi OrigemChassi { get; set; }
        public string Motor { get; set; }
        public OrigemMotor OrigemMotor { get; set; }
        public bool DificilAcesso { get; set; }
        public bool Plaqueta { get; set; }
        public MarcaModelo Marca { get; set; }
        public TipoVeiculo Tipo { get; set; }
        public Especie Especie { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public Carrocaria Carrocaria { get; set; }
        public CategoriaVeiculo CategoriaVeiculo { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public int Potencia { get; set; }
        public int Cilindrada { get; set; }
        public int CapacidadePassageiros { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public decimal CMT { get; set; }
        public decimal PBT { get; set; }
        public string DescricaoFotoExtra { get; set; }
        public int Quilometragem { get; set; }
        public bool ExigeCVC { get; set; }
        public bool Recall { get; set; }
        public bool Usado { get; set; }
        public int? QuantidadeEixos { get; set; }
        public string RG { get; set; }
        public Cidade Cidade { get; set; }
        public string NumeroEndereco { get; set; }
        public string ComplementoEndereco { get; set; }
        public string Bairro { get; set; }
        public int NumeroLaudoDENATRAN { get; set; }
        public int DigitoVerificadorDENATRAN { get; set; }
        public ServicoDetranBahia[] Servicos { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public CondicaoVistoria[] Condicoes { get; set; }
        public InspecaoMovel InspecaoMovel { get; set; }
        public CondicaoVistoriaCodigo[] CondicoesCodigo { get; set; }
        public ConsultaVeiculo ConsultaBIN { get; set; }
        public DateTime DataInspecao { get; set; }
        public DateTime? DataNascimento { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public Usuario Vistoriador { get; set; }
    }

    public class InstaladorGNV
    {
        public string Nome { get; set; }
        public string Bairro { get; set; }
        public DateTime InicioValidade { get; set; }
        public DateTime FimValidade { get; set; }
        public int Codigo { get; set; }
        public Cidade Cidade { get; set; }
        public SituacaoInstaladorGNV Situacao { get; set; }
    }

    public class ItemTeste
    {
        public int Codigo { get; set; }
        public Teste[] Testes { get; set; }
        public string Nome { get; set; }
        public int Numero { get; set; }
        public string ItemNorma { get; set; }
        public int? CodigoSISCSVSerpro { get; set; }
    }

    public class ItemVistoria
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }
        public CondicaoVistoria[] Condicoes { get; set; }
        public GrupoTipoVeiculo[] GruposTipoVeiculo { get; set; }
    }

    public class KitCAGN
    {
        public int Codigo { get; set; }
        public string NomeKit { get; set; }
        public int Ano { get; set; }
        public string Empresa { get; set; }
        public string FabricanteRedutorPressao { get; set; }
        public string CNPJ { get; set; }
        public string Caracteristica { get; set; }
        public KitCAGNComponente[] Componentes { get; set; }
    }

    public class KitCAGNComponente
    {
        public int NumeroComponente { get; set; }
        public string Nome { get; set; }
        public string CertificadoSBAC { get; set; }
    }

    public class KitCamera
    {
        public int CodKit { get; set; }
        public string Nome { get; set; }
        public Camera[] Cameras { get; set; }
    }

    public class LaudoCabecalhoDENATRAN
    {
        public DateTime DataHoraEmissao { get; set; }
        public DateTime DataHoraVistoria { get; set; }
        public int DigitoVerificador { get; set; }
        public int Numero { get; set; }
        public string Placa { get; set; }
        public string Status { get; set; }
    }

    public class LaudoCabecalhoSCLV
    {
        public DateTime DataHoraEmissao { get; set; }
        public DateTime DataHoraVistoria { get; set; }
        public int DigitoVerificador { get; set; }
        public int Numero { get; set; }
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public string Status { get; set; }
    }

    public class LaudoRetornoDENATRAN
    {
        public string Status { get; set; }
        public int? NumeroLaudo { get; set; }
        public int? DigitoVerificador { get; set; }
        public DateTime? DataHoraEmissao { get; set; }
        public byte[] Laudo { get; set; }
    }

    public class LaudoRetornoSCLV
    {
        public int? NumeroLaudo { get; set; }
        public int? DigitoVerificador { get; set; }
        public byte[] Laudo { get; set; }
    }

    public class LaudoSISLITBinario
    {
    }

    public class LinhaInspecao
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public int TipoLinha { get; set; }
        public MonitoramentoFilmagem Monitoramento { get; set; }
        public string TipoPlacaIO { get; set; }
        public string PortaCOMPlacaIO { get; set; }
        public string ConfiguracaoEletricaSensores { get; set; }
        public string LogicaAquisicao { get; set; }
        public string SentidoAquisicao { get; set; }
        public string TempoCapturaDianteira { get; set; }
        public string TempoCapturaTraseira { get; set; }
        public string PlacaVideo { get; set; }
        public string FormatoVideo { get; set; }
        public string Delay { get; set; }
        public string AnalisadorGases { get; set; }
        public string LinhaMecanizada { get; set; }
        public string MedidorNivelSonoro { get; set; }
        public string Opacimetro { get; set; }
        public int? Numero { get; set; }
        public Cidade Cidade { get; set; }
    }

    public class MarcaModelo
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public class MedicaoCSVSerpro
    {
        public decimal AlinhamentoRodas { get; set; }
        public decimal DesequilibrioFreios { get; set; }
        public decimal DesequilibrioSuspensao { get; set; }
        public decimal EficienciaFreios { get; set; }
        public decimal FreioEstacionamento { get; set; }
        public decimal PosicaoEixo { get; set; }
    }

    public class ModalidadeLIT
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public CategoriaLIT[] Categorias { get; set; }
    }

    public class ModificacaoAutorizada
    {
        public Especie Especie { get; set; }
        public TipoVeiculo TipoVeiculo { get; set; }
        public Carrocaria Carrocaria { get; set; }
        public Combustivel Combustivel { get; set; }
        public int? Lotacao { get; set; }
    }

    public class MonitoramentoFilmagem
    {
        public int Codigo { get; set; }
    }

    public enum MotivoCancelamentoCIPP
    {
    }

    public enum MotivoCancelamentoCIV
    {
    }

    public enum MotivoCancelamentoGLP
    {
    }

    public enum MotivoCancelamentoInspecao
    {
        DesativadoPeloVistoriador,
        CadastroIncorreto,
        Outro
    }

    public class MotivoReprovacaoCSV
    {
        public string Codigo { get; set; }
        public string CodigoDefeito { get; set; }
        public string InformacaoAdicional { get; set; }
        public string NomeDefeito { get; set; }
    }

    public class Movimento
    {
        public int Codigo { get; set; }
        public NumeroPlaca PlacaOCR { get; set; }
        public NumeroPlaca PlacaOCREstatistico { get; set; }
        public NumeroPlaca PlacaOCRCalnonex { get; set; }
        public DateTime DataHora { get; set; }
        public long? CodigoMovimentoOriginal { get; set; }
        public string Chassi { get; set; }
        public SituacaoInspecaoMovel Situacao { get; set; }
        public string Latitude { get; set; }
        public bool? GravouVideo { get; set; }
        public string Maquina { get; set; }
        public string Longitude { get; set; }
    }

    public class MovimentoFoto
    {
        public Movimento Movimento { get; set; }
        public byte[] Traseira { get; set; }
        public byte[] Dianteira { get; set; }
        public byte[] Panoramica { get; set; }
        public string ResumoTraseira { get; set; }
        public string ResumoDianteira { get; set; }
        public string ResumoPanoramica { get; set; }
        public MovimentoFotoAnexo[] Anexos { get; set; }
    }

    public class MovimentoFotoAnexo
    {
        public string Descricao { get; set; }
        public byte[] Imagem { get; set; }
        public string MD5 { get; set; }
    }

    public class NumeroCNPJ
    {
        public string Valor { get; set; }
    }

    public class NumeroCPF
    {
        public string Valor { get; set; }
    }

    public class NumeroChassi
    {
        public string Valor { get; set; }
    }

    public class NumeroPlaca
    {
        public string Valor { get; set; }
    }

    public class NumeroRENAVAM
    {
        public string Valor { get; set; }
    }

    public class ObservacaoConsulta
    {
        public string Observacao { get; set; }
    }

    public class ObservacaoPadronizada
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public string Titulo { get; set; }
    }

    public class OrdemServico
    {
        public int Numero { get; set; }
        public int NumeroMensal { get; set; }
        public DateTime Data { get; set; }
        public int Situacao { get; set; }
        public string NomeProprietario { get; set; }
        public string CPFProprietario { get; set; }
        public string CNPJProprietario { get; set; }
        public string CEPProprietario { get; set; }
        public string EnderecoProprietario { get; set; }
        public string NumeroEnderecoProprietario { get; set; }
        public string ComplementoEnderecoProprietario { get; set; }
        public string BairroProprietario { get; set; }
        public string TelefoneProprietario { get; set; }
        public string FaxProprietario { get; set; }
        public string CelularProprietario { get; set; }
        public string EmailProprietario { get; set; }
        public DateTime? DataNascimentoProprietario { get; set; }
        public Cidade CidadeProprietario { get; set; }
        public UsuarioPortal InspetorPortal { get; set; }
        public CategoriaVeiculo CategoriaVeiculo { get; set; }
        public MarcaModelo MarcaModelo { get; set; }
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public string Procedimentos { get; set; }
        public string DocumentosReferencia { get; set; }
        public string NotaFiscal { get; set; }
        public string RENAVAM { get; set; }
        public string NomeCondutor { get; set; }
        public UsuarioPortal ResponsavelTecnicoPortal { get; set; }
        public string CertificadoSBAC { get; set; }
        public string MarcaCilindro { get; set; }
        public string NumSerieCilindro { get; set; }
        public DateTime? DataFabricacao { get; set; }
        public DateTime? UltimaRequal { get; set; }
        public DateTime? ProximaRequal { get; set; }
        public decimal? Capacidade { get; set; }
        public string NumSerieRED { get; set; }
        public string FabRedutor { get; set; }
    }

    public class OrdemServicoExpressa
    {
        public NumeroPlaca Placa { get; set; }
        public NumeroChassi Chassi { get; set; }
        public Pessoa Captador { get; set; }
        public Servico Servico { get; set; }
        public UsuarioPortal UsuarioCriador { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorRetorno { get; set; }
        public FormaPagamento FormaPagamento { get; set; }
        public Caixa Caixa { get; set; }
        public BandeiraCartao Bandeira { get; set; }
        public Banco Banco { get; set; }
        public DateTime DataVencimento { get; set; }
        public string EmitenteCheque { get; set; }
        public string NumeroCheque { get; set; }
    }

    public class Orgao
    {
        public Cidade Cidade { get; set; }
        public int Codigo { get; set; }
        public int CodigoEmpresa { get; set; }
        public int? CodigoOIASV { get; set; }
        public int? CodigoOIAPP { get; set; }
        public int? CodigoDescontaminador { get; set; }
        public int? CodigoOIAIV { get; set; }
        public string NomeFantasia { get; set; }
        public string RazaoSocial { get; set; }
        public NumeroCNPJ CNPJ { get; set; }
        public string Endereco { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public TipoOrgao Tipo { get; set; }
        public SituacaoOrgao Situacao { get; set; }
        public DateTime DataValidade { get; set; }
        public Circunscricao Circunscricao { get; set; }
        public UsuarioPortal[] Usuarios { get; set; }
        public string Nome { get; set; }
    }

    public enum OrigemChassi
    {
    }

    public enum OrigemMotor
    {
    }

    public class ParametroEmpresa
    {
        public ProcedimentoInterno[] Procedimentos { get; set; }
        public DocumentoReferencia[] DocumentosReferencia { get; set; }
        public ObservacaoPadronizada[] Observacoes { get; set; }
        public UsuarioPortal[] UsuariosPortal { get; set; }
        public EmpresaModalidadeLIT[] ModalidadesLIT { get; set; }
        public SerieFormulario[] SeriesFormulario { get; set; }
        public string ObservacaoCI { get; set; }
        public string ObservacaoCIPP { get; set; }
        public string ObservacaoCSVANTT { get; set; }
        public string ObservacaoCSVCITV { get; set; }
        public string ObservacaoLITDAERRS { get; set; }
        public string ObservacaoPadraoCIV { get; set; }
        public string InformacoesAdicionaisLITDAERRS { get; set; }
        public string ReferenciaModeloCI { get; set; }
        public string ReferenciaModeloCINaoConforme { get; set; }
        public string FraseAprovacaoDescontaminacao { get; set; }
        public string Declaracao1Descontaminacao { get; set; }
        public string Declaracao2Descontaminacao { get; set; }
        public string NotasDescontaminacao { get; set; }
        public bool AdicionarTituloProcedimentoInternoCI { get; set; }
        public bool ValidadeAnualGNVPeriodicoCI { get; set; }
        public bool IntegrarOSEmissaoLaudo { get; set; }
        public bool IntegrarBaseOS { get; set; }
        public bool UsarSequenciaAnualNumeroOS { get; set; }
        public bool UsarSequenciaMensalNumeroOS { get; set; }
        public string SufixoNumeroOS { get; set; }
        public int? ClassificacaoVeiculo { get; set; }
        public int? SistemaAnalise { get; set; }
    }

    public class ParametrosGerais
    {
        public int LimiteValidacaoCSV { get; set; }
        public int LimiteValidacaoLaudoSISCSV { get; set; }
        public int LimiteValidacaoLaudoSCLV { get; set; }
        public int LimiteValidacaoCVC { get; set; }
        public int LimiteValidacaoCPSV { get; set; }
        public int? ChecklistCIV { get; set; }
        public int? ChecklistDAERRS { get; set; }
        public int? ChecklistSISLIT { get; set; }
    }

    public class Pessoa
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
    }

    public class PessoaEmpresaServico
    {
    }

    public class PostoCronotacografo
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Bairro { get; set; }
        public Cidade Cidade { get; set; }
        public TipoPosto TipoPosto { get; set; }
    }

    public class ProcedimentoInterno
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
    }

    public class RTQEquipamentoProdutoPerigoso
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string DocumentoConstrucao { get; set; }
        public string DocumentoPeriodica { get; set; }
        public string DocumentoReforma { get; set; }
        public bool LocalConstrucaoOIAPP { get; set; }
        public bool PermiteDigito01Periodica { get; set; }
        public GrupoProdutoPerigoso[] Grupos { get; set; }
    }

    public class Recepcao
    {
        public NumeroPlaca Placa { get; set; }
        public DateTime Chegada { get; set; }
        public DateTime? Saida { get; set; }
        public ConsultaValidacaoVistoria ValidacaoVistoria { get; set; }
        public ConsultaVeiculo VeiculoVistoria { get; set; }
        public OrdemServico OrdemServico { get; set; }
        public bool PodeAtender { get; set; }
        public HistoricoVeiculo Historico { get; set; }
        public string MensagemConsultaVeiculo { get; set; }
    }

    public class RecepcaoITL
    {
    }

    public class RecepcaoSCLV
    {
    }

    public class ReclamacaoInmetro
    {
        public string NumeroProtocolo { get; set; }
        public StatusReclamacaoInmetro Situacao { get; set; }
    }

    public class ReclamacaoInmetroHistorico
    {
        public string Protocolo { get; set; }
        public StatusReclamacaoInmetro Situacao { get; set; }
    }

    public enum ResolucaoAnaliseGases
    {
    }

    public enum ResolucaoOpacidade
    {
    }

    public enum ResultadoTeste
    {
    }

    public class SaidaAviso
    {
        public DateTime DataHoraCadastro { get; set; }
        public string Mensagem { get; set; }
    }

    public class SaidaInspecaoCIExpress
    {
        public int? NumeroCI { get; set; }
        public int? NumeroCIConforme { get; set; }
        public int? NumeroCINaoConforme { get; set; }
        public int Codigo { get; set; }
    }

    public class SaidaInspecaoCSVNovoExpress
    {
        public string NumeroCSV { get; set; }
        public int Codigo { get; set; }
        public long NumeroPassagem { get; set; }
        public bool Conforme { get; set; }
        public byte[] PDF { get; set; }
    }

    public class SaidaItemConfiguracao
    {
    }

    public class SaidaObterInspecaoAnterior
    {
        public InspecaoCI CI { get; set; }
        public InspecaoCIPP CIPP { get; set; }
        public InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        public InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        public InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        public InspecaoOpacidade Opacidade { get; set; }
        public InspecaoCIV CIV { get; set; }
    }

    public class SaldoServico
    {
        public TipoCobranca TipoCobranca { get; set; }
        public int? QuantidadeDisponivel { get; set; }
        public decimal? SaldoMatriz { get; set; }
    }

    public class SerieFormulario
    {
        public int Codigo { get; set; }
        public int NumeroInicial { get; set; }
        public int NumeroFinal { get; set; }
        public TipoFormulario TipoFormulario { get; set; }
        public byte[] Mascara { get; set; }
        public string NomeArquivo { get; set; }
    }

    public class Servico
    {
        public int Codigo { get; set; }
    }

    public class ServicoDetranBahia
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
        public bool Transferencia { get; set; }
    }

    public enum SituacaoAutorizacao
    {
        Vencida,
        Ativa,
        BloqueadaITL,
        Desativada,
        Utilizada,
        Inativa,
        SendoUtilizada
    }

    public enum SituacaoCI
    {
        Aprovado,
        Reprovado,
        Cancelado
    }

    public enum SituacaoCIPP
    {
        Aprovada,
        Reprovada
    }

    public enum SituacaoCIV
    {
        Aprovado,
        Reprovado,
        Cancelado
    }

    public enum SituacaoCPSV
    {
        Aprovado,
        Reprovado,
        Cancelado,
        Vencido
    }

    // Two above the program's SituacaoCSV, which InspecaoCSV reads back as the value less 2.
    public enum SituacaoCSV
    {
        SalvoLocalmente = 3,
        AguardandoPrazo,
        NaoConforme,
        Aceito,
        Desativado,
        Vencido,
        Conforme = Aceito
    }

    public enum SituacaoCSVSerpro
    {
        INEXISTENTE,
        NAO_EMITIDO,
        EMITIDO,
        CANCELADO,
        CONSUMIDO
    }

    public enum SituacaoCVC
    {
        Aprovado,
        Reprovado,
        Cancelado,
        Vencido
    }

    public class SituacaoCertificado
    {
        public string Sigla { get; set; }
    }

    public enum SituacaoDescontaminacao
    {
    }

    public enum SituacaoGLP
    {
        Autorizado,
        Reprovado
    }

    public enum SituacaoInspecaoMovel
    {
    }

    public enum SituacaoInstaladorGNV
    {
        Ativo,
        Suspenso
    }

    public enum SituacaoLITDAERRS
    {
        Aprovado,
        Reprovado,
        Cancelado
    }

    public enum SituacaoLaudo
    {
    }

    public enum SituacaoLaudoSISLIT
    {
        Aprovado,
        Reprovado,
        Cancelado
    }

    public enum SituacaoOrgao
    {
        Ativo,
        Inativo,
        Suspenso
    }

    public enum StatusReclamacaoInmetro
    {
        EmInvestigacao,
        Encerrada
    }

    public class TaxaDTO
    {
        public int Id { get; set; }
        public string Chassi { get; set; }
        public string NumeroTaxa { get; set; }
        public string Valor { get; set; }
        public bool Pago { get; set; }
        public DateTime DataHora { get; set; }
        public bool Cancelado { get; set; }
    }

    public class TentativaConsultaBIN
    {
        public string Chassi { get; set; }
        public DateTime DataHora { get; set; }
        public string Motor { get; set; }
        public short Numero { get; set; }
        public int CodConsultaBIN { get; set; }
    }

    public class Teste
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public int Numero { get; set; }
        public string Defeito { get; set; }
        public int? CodigoSISCSVSerpro { get; set; }
        public int Gravidade { get; set; }
        public string ItemNorma { get; set; }
    }

    public enum TipoAlteracaoPermitida
    {
    }

    public enum TipoAnaliseGases
    {
    }

    public enum TipoCI
    {
    }

    public enum TipoCIPP
    {
    }

    public enum TipoCIV
    {
    }

    public class TipoCSV
    {
        public int Codigo { get; set; }
    }

    public enum TipoCSVSerpro
    {
    }

    public enum TipoChecklist
    {
    }

    public enum TipoCobranca
    {
        PrePago
    }

    // One below the program's TipoDadosVeiculo, as InspecaoVeiculo converts it.
    public enum TipoDadosVeiculo
    {
        Originais,
        Anteriores,
        Atuais
    }

    public class TipoDocumentoFiscal
    {
    }

    public class TipoEquipamentoProdutoPerigoso
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
        public bool RequerPlacaRENAVAM { get; set; }
        public string DocumentoReferencia { get; set; }
    }

    public enum TipoFormulario
    {
    }

    public class TipoFotoInspecao
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public DateTime DataCriacao { get; set; }
        public DateTime DataAlteracao { get; set; }
        public bool UsaCI { get; set; }
        public bool UsaCIDERMG { get; set; }
        public bool UsaCIPP { get; set; }
        public bool UsaCIV { get; set; }
        public bool UsaCSV { get; set; }
        public bool UsaLaudo { get; set; }
        public bool UsaLIT { get; set; }
        public bool UsaLITDAERRS { get; set; }
    }

    public class TipoInspecaoLIT
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public enum TipoMonta
    {
    }

    public enum TipoOrgao
    {
        CT,
        USINA
    }

    public enum TipoPosto
    {
    }

    public enum TipoRevestimentoEquipamento
    {
    }

    public class TipoVeiculo
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public Categoria Categoria { get; set; }
        public GrupoTipoVeiculo Grupo { get; set; }
        public bool PossuiCombustivel { get; set; }
        public bool InspecionaLinhaMecanizada { get; set; }
        public bool InspecionaDesequilibrioSuspensao { get; set; }
        public bool UsaGLP { get; set; }
        public string Descricao { get; set; }
    }

    public class UF
    {
        public string Sigla { get; set; }
        public string Nome { get; set; }
    }

    public class Usuario
    {
        public int Codigo { get; set; }
        public NumeroCPF CPF { get; set; }
        public Orgao Orgao { get; set; }
    }

    public class UsuarioPortal
    {
        public string CPF { get; set; }
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string CREA { get; set; }
        public int? NumeroDENATRAN { get; set; }
        public bool Inspetor { get; set; }
        public bool ResponsavelTecnico { get; set; }
        public int? CodBinarioBiometriaDedo { get; set; }
        public int? CodZALDENEX { get; set; }
    }
}
