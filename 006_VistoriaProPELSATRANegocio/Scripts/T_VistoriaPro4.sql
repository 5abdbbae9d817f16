-- Schema of the local database T_VistoriaPro4 (Banco.BaseVistoria), in its plainest working form:
-- a table for each entity mapped in Persistencia/ (the [Table]/[Column] attributes: names, types,
-- keys, IDENTITY), made at the newest version of AtualizadorBanco, so that Programa.AtualizarBanco()
-- finds no upgrade script to apply. Run as a SQL Server client sends it: one batch per GO.

CREATE TABLE [dbo].[ApontamentoVistoriaLaudoSCLV] (
    [CodApontamentoVistoriaLaudoSCLV] int NOT NULL PRIMARY KEY,
    [Descricao] varchar(200) NOT NULL,
    [Ativo] bit NULL
)
GO

CREATE TABLE [dbo].[AtividadeFilmagem] (
    [id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [orgao_filmagem_id] int NOT NULL,
    [data_hora] datetime NOT NULL,
    [enviado] bit NOT NULL
)
GO

CREATE TABLE [dbo].[AtividadeFilmagem_Arquivo] (
    [id_filmagem] bigint NOT NULL,
    [nome_arquivo] nvarchar(max) NOT NULL,
    [tipo_atividade] char(1) NOT NULL,
    [dth_criacao_arquivo] datetime NOT NULL,
    [dth_alteracao_arquivo] datetime NOT NULL,
    [tamanho_arquivo] bigint NOT NULL
)
GO

CREATE TABLE [dbo].[Camera] (
    [CodCamera] int NOT NULL PRIMARY KEY,
    [Descricao] varchar(25) NOT NULL,
    [EnderecoIP] varchar(255) NOT NULL,
    [CodKit] int NOT NULL
)
GO

CREATE TABLE [dbo].[CaracteristicaVeiculo] (
    [CodCaracteristicaVeiculo] int NOT NULL PRIMARY KEY,
    [CodCertificado] int NOT NULL,
    [Nome] varchar(100) NOT NULL,
    [Grupo] varchar(50) NULL
)
GO

CREATE TABLE [dbo].[Carrocaria] (
    [CodCarrocaria] int NOT NULL PRIMARY KEY,
    [Nome] varchar(400) NOT NULL
)
GO

CREATE TABLE [dbo].[Categoria] (
    [CodCategoria] int NOT NULL PRIMARY KEY,
    [Nome] varchar(40) NOT NULL
)
GO

CREATE TABLE [dbo].[CategoriaFrota] (
    [CodModalidadeFrota] int NOT NULL,
    [CodCategoria] int NOT NULL,
    [Nome] varchar(50) NOT NULL,
    PRIMARY KEY ([CodModalidadeFrota], [CodCategoria])
)
GO

CREATE TABLE [dbo].[CategoriaVeiculo] (
    [CodCategoriaVeiculo] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL
)
GO

CREATE TABLE [dbo].[Checklist] (
    [CodCheckList] int NOT NULL PRIMARY KEY,
    [Nome] varchar(400) NOT NULL,
    [CodTipoChecklist] int NOT NULL
)
GO

CREATE TABLE [dbo].[ChecklistGrupoTeste] (
    [CodChecklist] int NOT NULL,
    [CodGrupoTeste] int NOT NULL,
    PRIMARY KEY ([CodChecklist], [CodGrupoTeste])
)
GO

CREATE TABLE [dbo].[Cliente] (
    [CodCliente] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Proprietario] varchar(100) NULL,
    [CPF] varchar(11) NULL,
    [CNPJ] varchar(14) NULL,
    [Endereco] varchar(200) NULL,
    [Municipio] varchar(100) NULL,
    [SiglaUF] char(2) NULL,
    [CEP] varchar(9) NULL,
    [Telefone] varchar(50) NULL,
    [Fax] varchar(50) NULL,
    [Email] varchar(100) NULL,
    [DataNascimento] datetime NULL
)
GO

CREATE TABLE [dbo].[CodigoTemporal] (
    [Ano] int NOT NULL,
    [Semana] int NOT NULL,
    [Codigo] char(5) NOT NULL,
    PRIMARY KEY ([Ano], [Semana])
)
GO

CREATE TABLE [dbo].[Combustivel] (
    [CodCombustivel] int NOT NULL PRIMARY KEY,
    [Nome] varchar(40) NOT NULL
)
GO

CREATE TABLE [dbo].[CondicaoVistoria] (
    [CodGrupoVistoria] int NOT NULL,
    [CodItemVistoria] int NOT NULL,
    [CodCondicaoVistoria] int NOT NULL,
    [Descricao] varchar(1000) NOT NULL,
    [Aprovado] bit NOT NULL,
    [Reprovado] bit NOT NULL,
    [NaoAplicado] bit NOT NULL,
    [Ativo] bit NOT NULL,
    [Sigla] varchar(20) NULL,
    [CodDETRANSP] int NULL,
    [AprovadoComRestricao] bit NOT NULL,
    [SuspeitaAdulteracao] bit NOT NULL,
    PRIMARY KEY ([CodGrupoVistoria], [CodItemVistoria], [CodCondicaoVistoria])
)
GO

CREATE TABLE [dbo].[Cor] (
    [CodCor] int NOT NULL PRIMARY KEY,
    [Nome] varchar(40) NULL
)
GO

CREATE TABLE [dbo].[DadosEspecificoCSV] (
    [CodDadosEspecificoCSV] int NOT NULL PRIMARY KEY,
    [Nome] varchar(255) NULL,
    [Descricao] varchar(255) NULL
)
GO

CREATE TABLE [dbo].[DescontaminadorProdutosPerigosos] (
    [CodDescontaminadorProdutosPerigosos] int NOT NULL PRIMARY KEY,
    [Nome] varchar(150) NOT NULL,
    [CodMunicipio] int NOT NULL,
    [Bairro] varchar(150) NOT NULL
)
GO

CREATE TABLE [dbo].[DocumentoReferencia] (
    [CodDocumentoReferencia] int NOT NULL PRIMARY KEY,
    [Titulo] varchar(300) NOT NULL,
    [Descricao] varchar(1000) NOT NULL
)
GO

CREATE TABLE [dbo].[Escopo] (
    [CodEscopo] int NOT NULL PRIMARY KEY,
    [Nome] varchar(150) NOT NULL,
    [Exigencia] varchar(200) NOT NULL,
    [CodTipoCSV] int NULL,
    [CodCertificado] int NULL
)
GO

CREATE TABLE [dbo].[EscopoAcreditacao] (
    [CodEscopoAcreditacao] int NOT NULL PRIMARY KEY,
    [DocumentoLegal] varchar(50) NOT NULL,
    [RegulamentoTecnico] varchar(250) NOT NULL,
    [CodCertificado] int NOT NULL,
    [Ativo] bit NOT NULL,
    [Descricao] varchar(35) NULL
)
GO

CREATE TABLE [dbo].[EscopoAcreditacaoEspecie] (
    [CodEscopoAcreditacao] int NOT NULL,
    [CodEspecie] int NOT NULL,
    PRIMARY KEY ([CodEscopoAcreditacao], [CodEspecie])
)
GO

CREATE TABLE [dbo].[EscopoAcreditacaoGrupoTeste] (
    [CodEscopoAcreditacao] int NOT NULL,
    [CodGrupoTeste] int NOT NULL,
    PRIMARY KEY ([CodEscopoAcreditacao], [CodGrupoTeste])
)
GO

CREATE TABLE [dbo].[EscopoAcreditacaoTipoVeiculo] (
    [CodEscopoAcreditacao] int NOT NULL,
    [CodTipoVeiculo] int NOT NULL,
    PRIMARY KEY ([CodEscopoAcreditacao], [CodTipoVeiculo])
)
GO

CREATE TABLE [dbo].[EscopoCSV] (
    [CodEscopoCSV] int NOT NULL PRIMARY KEY,
    [QuantidadeDiasValidadeCSV] int NULL,
    [ExigeAutorizacaoPrevia] bit NULL,
    [ExigeIndicadorMediaMonta] bit NULL,
    [VeiculoNaoCadastradoRenavam] bit NULL,
    [CodTipoCSV] int NULL,
    [Nome] varchar(255) NULL,
    [CodAlteracaoPermitidaCSV] int NULL,
    [Ordem] int NOT NULL,
    [CodTipoAlteracaoPermitida] int NULL,
    [DescricaoAlteracaoPermitida] varchar(500) NULL
)
GO

CREATE TABLE [dbo].[EscopoDadosEspecificoCSV] (
    [CodEscopoCSV] int NOT NULL,
    [CodDadosEspecificoCSV] int NOT NULL,
    PRIMARY KEY ([CodEscopoCSV], [CodDadosEspecificoCSV])
)
GO

CREATE TABLE [dbo].[EscopoEspecieTipoVeiculo] (
    [CodEscopo] int NOT NULL,
    [CodEspecie] int NOT NULL,
    [CodTipoVeiculo] int NOT NULL,
    PRIMARY KEY ([CodEscopo], [CodEspecie], [CodTipoVeiculo])
)
GO

CREATE TABLE [dbo].[EscopoGrupoTeste] (
    [CodEscopo] int NOT NULL,
    [CodGrupoTeste] int NOT NULL,
    PRIMARY KEY ([CodEscopo], [CodGrupoTeste])
)
GO

CREATE TABLE [dbo].[Especie] (
    [CodEspecie] int NOT NULL PRIMARY KEY,
    [Nome] varchar(40) NOT NULL
)
GO

CREATE TABLE [dbo].[FotoCI] (
    [CodFotoCI] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL
)
GO

CREATE TABLE [dbo].[FotoCIV] (
    [CodFotoCIV] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL
)
GO

CREATE TABLE [dbo].[FotoLIT] (
    [CodFotoLIT] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL
)
GO

CREATE TABLE [dbo].[FotoProdutoPerigoso] (
    [CodFotoProdutoPerigoso] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL
)
GO

CREATE TABLE [dbo].[Frame] (
    [CodFrame] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Maquina] varchar(500) NOT NULL,
    [Caminho] varchar(500) NOT NULL,
    [Transmitido] bit NOT NULL
)
GO

CREATE TABLE [dbo].[FrameVideoMonitoramento] (
    [CodFrame] int NOT NULL,
    [CodVideoMonitoramento] int NOT NULL,
    PRIMARY KEY ([CodFrame], [CodVideoMonitoramento])
)
GO

CREATE TABLE [dbo].[FrameVideoMovimento] (
    [CodFrame] int NOT NULL,
    [CodVideoMovimento] int NOT NULL,
    PRIMARY KEY ([CodFrame], [CodVideoMovimento])
)
GO

CREATE TABLE [dbo].[GrupoProdutoPerigoso] (
    [SiglaGrupoProdutoPerigoso] varchar(5) NOT NULL PRIMARY KEY,
    [ValidadeTanqueAte10Anos] int NOT NULL,
    [ValidadeTanqueAte15Anos] int NOT NULL,
    [ValidadeTanqueAte20Anos] int NOT NULL,
    [ValidadeTanqueMais20Anos] int NOT NULL
)
GO

CREATE TABLE [dbo].[GrupoTeste] (
    [CodGrupoTeste] int NOT NULL PRIMARY KEY,
    [Nome] varchar(100) NOT NULL,
    [Ativo] bit NOT NULL,
    [Numero] int NULL,
    [CodSISCSVSerpro] int NULL
)
GO

CREATE TABLE [dbo].[GrupoTipoVeiculo] (
    [CodGrupoTipoVeiculo] int NOT NULL PRIMARY KEY,
    [Nome] varchar(40) NOT NULL,
    [ValidaMotor] bit NOT NULL
)
GO

CREATE TABLE [dbo].[GrupoVistoria] (
    [CodGrupoVistoria] int NOT NULL PRIMARY KEY,
    [Descricao] varchar(1000) NOT NULL,
    [Ativo] bit NOT NULL,
    [CodDETRANSP] int NULL
)
GO

CREATE TABLE [dbo].[Inspecao] (
    [CodInspecao] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NumeroNF] varchar(30) NOT NULL,
    [NumeroOS] varchar(30) NOT NULL,
    [DataInspecao] datetime NOT NULL,
    [Proprietario] varchar(200) NOT NULL,
    [CPF] char(11) NULL,
    [CNPJ] char(14) NULL,
    [Endereco] varchar(200) NOT NULL,
    [Municipio] varchar(100) NOT NULL,
    [SiglaUF] char(2) NOT NULL,
    [CEP] char(8) NULL,
    [Telefone] varchar(11) NULL,
    [Fax] varchar(11) NULL,
    [Email] varchar(250) NULL,
    [Conforme] bit NOT NULL,
    [CodCliente] int NULL,
    [NumeroOSIntegracao] int NULL,
    [CodigoUsuarioDigitacao] int NULL,
    [NomeCondutor] varchar(100) NULL,
    [CodUsuarioPortalInspetor] int NULL,
    [CodUsuarioPortalResponsavelTecnico] int NULL,
    [NumeroConsultaBIN] int NULL,
    [DataEmissao] datetime NULL,
    [CodChecklist] int NULL,
    [CodInspecaoMovel] int NULL,
    [Reinspecao] bit NOT NULL,
    [DataNascimento] datetime NULL
)
GO

CREATE TABLE [dbo].[InspecaoAnaliseGases] (
    [CodInspecao] int NOT NULL,
    [CodTipoAnaliseGases] int NOT NULL,
    [HCMarchaLenta] int NOT NULL,
    [HCMarchaAlta] int NOT NULL,
    [COMarchaLenta] decimal(9,2) NOT NULL,
    [COMarchaAlta] decimal(9,2) NOT NULL,
    [DiluicaoMarchaLenta] decimal(9,2) NOT NULL,
    [DiluicaoMarchaAlta] decimal(9,2) NOT NULL,
    [CodResolucaoConama] int NOT NULL,
    [RotacaoMarchaLenta] int NULL,
    [RotacaoMarchaAlta] int NULL,
    [Aprovado] bit NULL,
    [Equipamento] varchar(50) NULL,
    PRIMARY KEY ([CodInspecao], [CodTipoAnaliseGases])
)
GO

CREATE TABLE [dbo].[InspecaoCI] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodInspecaoCSVSerpro] int NULL
)
GO

CREATE TABLE [dbo].[InspecaoCIDERMG] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodMovimentoCIDERMG] int NULL,
    [CodSituacaoCIDERMG] int NOT NULL,
    [RG] varchar(12) NULL,
    [NumeroLaudo] int NULL,
    [DigitoVerificador] int NULL,
    [RENAVAM] varchar(11) NOT NULL,
    [Observacao] varchar(max) NULL,
    [NumeroEndereco] varchar(10) NOT NULL,
    [ComplementoEndreceo] varchar(100) NULL,
    [Bairro] varchar(100) NOT NULL,
    [InscricaoEstadual] varchar(15) NULL,
    [InscricaoMunicipal] varchar(15) NULL,
    [ValorNF] decimal(9,2) NOT NULL,
    [URL] varchar(max) NULL,
    [CodResponsavelTecnico] int NULL,
    [CodInspetor] int NULL
)
GO

CREATE TABLE [dbo].[InspecaoCITV] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [NumeroCITV] int NOT NULL,
    [TipoEixo] varchar(50) NULL,
    [ClasseServico] varchar(50) NULL,
    [ClasseCarga] varchar(50) NULL,
    [TipoCaixa] varchar(50) NULL,
    [LimitadorVelocidadeMarca] varchar(50) NULL,
    [LimitadorVelocidadeNumero] varchar(50) NULL
)
GO

CREATE TABLE [dbo].[InspecaoCIV] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [NumeroCIV] int NOT NULL,
    [NumeroCIVImpresso] int NULL,
    [NumeroCIVAnterior] int NULL,
    [NumeroOIAIVAnterior] int NULL,
    [NumeroCIPP] int NULL,
    [Equipamento] varchar(20) NULL,
    [CertificadoDescontaminacao] varchar(50) NULL,
    [DescontaminadorRegistrado] varchar(150) NULL,
    [CertificadoCronotacografo] varchar(50) NULL,
    [PostoCronotacografo] varchar(150) NULL,
    [CodTipoCIV] int NOT NULL,
    [CodSituacaoCIV] int NOT NULL,
    [NumeroCIVNaoConforme] int NULL,
    [ObservacaoRNC] varchar(2000) NULL,
    [MostrarAssinaturaInspetorRNC] bit NOT NULL,
    [MostrarAssinaturaRTRNC] bit NOT NULL,
    [NumeroCIV2Via] int NULL,
    [CertificadoEmitido] bit NOT NULL,
    [Placa] varchar(7) NULL,
    [Chassi] varchar(21) NULL
)
GO

CREATE TABLE [dbo].[InspecaoCPSV] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodMovimentoISV] int NOT NULL,
    [Comprimento] decimal(9,3) NOT NULL,
    [DataEmissao] datetime NULL,
    [DataVencimento] datetime NULL,
    [NumeroCPSV] int NULL,
    [DigitoVerificadorCPSV] int NULL,
    [CodSituacaoCPSV] int NOT NULL,
    [CodUsuarioInspetor] int NULL,
    [CodUsuarioResposavelTecnico] int NULL,
    [Observacao] varchar(max) NULL,
    [CodCidade] int NOT NULL,
    [NumeroConsultaBIN] int NULL
)
GO

CREATE TABLE [dbo].[InspecaoCSV] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodMovimentoISV] int NOT NULL,
    [DataEmissao] datetime NOT NULL,
    [DataVencimento] datetime NOT NULL,
    [NumeroAutorizacao] int NULL,
    [NumeroCSV] int NULL,
    [DigitoVerificadorCSV] int NULL,
    [CodTipoCSV] int NOT NULL,
    [Observacao] text NULL,
    [CodSituacaoCSV] int NOT NULL,
    [CodUsuarioInspetor] int NULL,
    [CodUsuarioResposavelTecnico] int NULL,
    [NumeroCSVOriginal] int NULL,
    [CodInspecaoCI] int NULL,
    [NumeroConsultaBIN] int NULL,
    [NumeroCITV] int NULL,
    [NumeroNaoConformidade] int NULL,
    [RENAVAM] varchar(11) NULL,
    [DianteiraANTT] image NULL,
    [TraseiraANTT] image NULL,
    [CodCheckList] int NULL
)
GO

CREATE TABLE [dbo].[InspecaoCSVCI] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [DataInspecao] datetime NOT NULL,
    [DataEmissao] datetime NOT NULL,
    [DataVencimento] datetime NOT NULL,
    [CodTipoCI] int NOT NULL,
    [NumeracaoEspecial] varchar(50) NULL,
    [CodEscopoAcreditacao] int NOT NULL,
    [CodUsuarioInmetroInspetor] int NULL,
    [CodUsuarioInmetroResponsavelTecnico] int NULL,
    [Observacao] varchar(2000) NULL,
    [Procedimentos] varchar(2000) NULL,
    [DocumentosReferencia] varchar(200) NULL,
    [Traseira] image NOT NULL,
    [Chassi] image NULL,
    [ReferenciaModeloCI] varchar(100) NULL,
    [Modificacao] varchar(300) NULL,
    [CarroceriaOnibus] varchar(100) NULL,
    [Dianteira] image NULL,
    [DataAprovacao] datetime NULL,
    [CodUsuarioPortalInspetor] int NULL,
    [CodUsuarioPortalResponsavelTecnico] int NULL
)
GO

CREATE TABLE [dbo].[InspecaoCSVSerpro] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodMovimentoCSV] int NULL,
    [CodTipoCSV] int NULL,
    [CodSituacaoCSV] int NULL,
    [DataVencimento] datetime NULL,
    [NumeroCSV] varchar(20) NULL,
    [Observacao] varchar(2000) NULL,
    [RENAVAM] varchar(11) NULL,
    [DianteiraANTT] image NULL,
    [TraseiraANTT] image NULL,
    [Prossiga] bit NOT NULL
)
GO

CREATE TABLE [dbo].[InspecaoCSVSerproCI] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [DataInspecao] datetime NULL,
    [DataEmissao] datetime NULL,
    [DataVencimento] datetime NULL,
    [CodTipoCI] int NULL,
    [NumeracaoEspecial] varchar(50) NULL,
    [CodEscopoAcreditacao] int NULL,
    [CodUsuarioInmetroInspetor] int NULL,
    [CodUsuarioInmetroResponsavelTecnico] int NULL,
    [Observacao] varchar(2000) NULL,
    [Procedimentos] varchar(2000) NULL,
    [DocumentosReferencia] varchar(2000) NULL,
    [Traseira] image NULL,
    [Chassi] image NULL,
    [ReferenciaModeloCI] varchar(100) NULL,
    [Modificacao] varchar(500) NULL,
    [CarroceriaOnibus] varchar(100) NULL,
    [Dianteira] image NULL,
    [DataAprovacao] datetime NULL,
    [CodUsuarioPortalInspetor] int NULL,
    [CodUsuarioPortalResponsavelTecnico] int NULL,
    [CodChecklist] int NULL,
    [NumeroReinspecao] varchar(255) NULL
)
GO

CREATE TABLE [dbo].[InspecaoCSVSerproCITeste] (
    [CodInspecao] int NOT NULL,
    [CodGrupoTeste] int NOT NULL,
    [CodItemTeste] int NOT NULL,
    [CodTeste] int NOT NULL,
    [CodTipoResultadoTeste] int NOT NULL,
    [Observacao] varchar(1000) NULL,
    [Disposicao] varchar(1000) NULL,
    PRIMARY KEY ([CodInspecao], [CodGrupoTeste], [CodItemTeste], [CodTeste])
)
GO

CREATE TABLE [dbo].[InspecaoCSVSerproDadosEspecificos] (
    [CodInspecaoCSVSerproDadosEspecifico] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodInspecao] int NOT NULL,
    [CodDadosEspecificoCSV] int NOT NULL,
    [Valor] varchar(255) NULL
)
GO

CREATE TABLE [dbo].[InspecaoCSVSerproEscopoCSV] (
    [CodInspecao] int NOT NULL,
    [CodEscopoCSV] int NOT NULL,
    PRIMARY KEY ([CodInspecao], [CodEscopoCSV])
)
GO

CREATE TABLE [dbo].[InspecaoCVC] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodMovimentoISV] int NOT NULL,
    [Comprimento] decimal(9,3) NOT NULL,
    [DataEmissao] datetime NULL,
    [DataVencimento] datetime NULL,
    [NumeroCVC] int NULL,
    [DigitoVerificadorCVC] int NULL,
    [CodSituacaoCVC] int NOT NULL,
    [CodUsuarioInspetor] int NULL,
    [CodUsuarioResposavelTecnico] int NULL,
    [Observacao] varchar(max) NULL,
    [CodCidade] int NOT NULL,
    [NumeroConsultaBIN] int NULL,
    [NumeroCSV] int NULL,
    [InspecionadoForaBahia] bit NOT NULL
)
GO

CREATE TABLE [dbo].[InspecaoEdicao] (
    [CodInspecao] int NOT NULL,
    [CodEdicao] int NOT NULL,
    [DataHora] datetime NOT NULL,
    [Correcao] bit NOT NULL,
    [Acrescimo] bit NOT NULL,
    [Detalhamento] text NOT NULL,
    [Observacao] text NULL,
    PRIMARY KEY ([CodInspecao], [CodEdicao])
)
GO

CREATE TABLE [dbo].[InspecaoEscopo] (
    [CodInspecao] int NOT NULL,
    [CodEscopo] int NOT NULL,
    PRIMARY KEY ([CodInspecao], [CodEscopo])
)
GO

CREATE TABLE [dbo].[InspecaoFoto] (
    [CodInspecaoFoto] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodInspecao] int NOT NULL,
    [CodTipoFotoInspecao] int NOT NULL,
    [Descricao] varchar(50) NULL,
    [Foto] varbinary(max) NOT NULL,
    [Ordem] int NULL,
    [ApareceLaudo] bit NOT NULL,
    [CodCertificado] int NOT NULL
)
GO

CREATE TABLE [dbo].[InspecaoFotoCIAdicional] (
    [CodInspecao] int NOT NULL,
    [CodFoto] int NOT NULL,
    [CodFotoCI] int NOT NULL,
    [Descricao] varchar(50) NULL,
    [Foto] varbinary(max) NOT NULL,
    PRIMARY KEY ([CodInspecao], [CodFoto])
)
GO

CREATE TABLE [dbo].[InspecaoFrenagemMotocicleta] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [Frenagem1] decimal(9,2) NOT NULL,
    [Frenagem2] decimal(9,2) NOT NULL,
    [Frenagem3] decimal(9,2) NOT NULL,
    [Media] decimal(9,2) NOT NULL
)
GO

CREATE TABLE [dbo].[InspecaoInmetro] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [DataEmissao] datetime NOT NULL,
    [DataVencimento] datetime NOT NULL,
    [NumeracaoEspecial] varchar(50) NULL,
    [CodEscopoAcreditacao] int NOT NULL,
    [CodUsuarioInmetroInspetor] int NULL,
    [CodUsuarioInmetroResponsavelTecnico] int NULL,
    [NumeroCSV] int NULL,
    [Observacao] text NULL,
    [NumeroCSVNovo] varchar(20) NULL,
    [Procedimentos] varchar(2000) NULL,
    [DigitoVerificadorCSV] int NULL,
    [ObservacaoRNC] varchar(2000) NULL,
    [CodUsuarioPortalInspetor] int NULL,
    [CodUsuarioPortalResponsavelTecnico] int NULL
)
GO

CREATE TABLE [dbo].[InspecaoLaudo] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodMovimentoLaudo] int NULL,
    [DataEmissao] datetime NULL,
    [DataVencimento] datetime NOT NULL,
    [NumeroLaudo] int NULL,
    [NumeroVistoriador] int NULL,
    [DigitoVerificador] int NULL,
    [CodSituacaoLaudo] int NOT NULL,
    [CodMunicipio] int NOT NULL,
    [CodMunicipioDestino] int NOT NULL,
    [Observacao] varchar(max) NULL,
    [Placa] varchar(7) NOT NULL,
    [Chassi] varchar(21) NOT NULL,
    [Motor] varchar(21) NULL,
    [Renavam] varchar(11) NOT NULL,
    [Lacre] varchar(20) NULL,
    [CodOrigemMotor] int NOT NULL,
    [CodOrigemChassi] int NOT NULL,
    [CodMarcaModelo] int NULL,
    [CodTipoVeiculo] int NULL,
    [CodEspecie] int NULL,
    [CodCor] int NULL,
    [CodCombustivel] int NULL,
    [CodCategoriaVeiculo] int NULL,
    [CodCarrocaria] int NULL,
    [AnoFabricacao] int NULL,
    [AnoModelo] int NULL,
    [Potencia] int NULL,
    [Cilindrada] int NULL,
    [CapacidadeCarga] decimal(9,2) NULL,
    [CapacidadePassageiros] int NULL,
    [CMT] decimal(9,2) NULL,
    [PBT] decimal(9,2) NULL,
    [NumeroConsultaBIN] int NULL,
    [DescricaoFotoExtra] varchar(15) NULL,
    [Quilometragem] int NULL,
    [DificilAcesso] bit NOT NULL,
    [Plaqueta] bit NOT NULL,
    [Recall] bit NOT NULL,
    [NumeroCambio] varchar(21) NULL,
    [NumeroCarroceria] varchar(21) NULL,
    [NumeroEixo] varchar(21) NULL
)
GO

CREATE TABLE [dbo].[InspecaoLaudo2] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodMovimentoLaudo] int NULL,
    [DataEmissao] datetime NULL,
    [DataVencimento] datetime NOT NULL,
    [NumeroLaudo] int NULL,
    [DigitoVerificador] int NULL,
    [NumeroVistoriador] int NULL,
    [CodSituacaoLaudo] int NOT NULL,
    [Observacao] varchar(max) NULL,
    [Placa] varchar(7) NULL,
    [Chassi] varchar(21) NOT NULL,
    [Motor] varchar(21) NULL,
    [Renavam] varchar(11) NOT NULL,
    [Lacre] varchar(20) NULL,
    [CodOrigemMotor] int NOT NULL,
    [CodOrigemChassi] int NOT NULL,
    [CodMarcaModelo] int NULL,
    [CodTipoVeiculo] int NULL,
    [CodEspecie] int NULL,
    [CodCor] int NULL,
    [CodCombustivel] int NULL,
    [CodCategoriaVeiculo] int NULL,
    [CodCarrocaria] int NULL,
    [AnoFabricacao] int NULL,
    [AnoModelo] int NULL,
    [Potencia] int NULL,
    [Cilindrada] int NULL,
    [CapacidadeCarga] decimal(9,2) NULL,
    [CapacidadePassageiros] int NULL,
    [CMT] decimal(9,2) NULL,
    [PBT] decimal(9,2) NULL,
    [NumeroConsultaBIN] int NULL,
    [DescricaoFotoExtra] varchar(15) NULL,
    [Quilometragem] int NULL,
    [DificilAcesso] bit NOT NULL,
    [Plaqueta] bit NOT NULL,
    [Recall] bit NOT NULL,
    [RG] varchar(15) NULL,
    [CodMunicipio] int NOT NULL,
    [NumeroEndereco] varchar(5) NOT NULL,
    [ComplementoEndereco] varchar(20) NULL,
    [Bairro] varchar(30) NOT NULL,
    [Usado] bit NULL,
    [SiglaUF] char(2) NULL,
    [QuantidadeEixos] int NULL,
    [NumeroLaudoDENATRAN] int NULL,
    [DigitoVerificadorDENATRAN] int NULL,
    [ProprietarioDENATRAN] varchar(200) NULL,
    [CPFDENATRAN] char(11) NULL,
    [CNPJDENATRAN] char(14) NULL,
    [CEPDENATRAN] char(8) NULL,
    [EnderecoDENATRAN] varchar(200) NULL,
    [TelefoneDENATRAN] varchar(11) NULL,
    [CodMunicipioDENATRAN] int NULL,
    [CodSituacaoLaudoDENATRAN] int NULL,
    [ExigeCVC] bit NOT NULL,
    [CodApontamentoVistoriaLaudoSCLV] int NULL
)
GO

CREATE TABLE [dbo].[InspecaoLaudoCondicaoVistoria] (
    [CodInspecao] int NOT NULL,
    [CodGrupoVistoria] int NOT NULL,
    [CodItemVistoria] int NOT NULL,
    [CodCondicaoVistoria] int NOT NULL,
    PRIMARY KEY ([CodInspecao], [CodGrupoVistoria], [CodItemVistoria], [CodCondicaoVistoria])
)
GO

CREATE TABLE [dbo].[InspecaoLaudoSP] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodMovimentoLaudo] int NULL,
    [DataEmissao] datetime NULL,
    [DataVencimento] datetime NOT NULL,
    [NumeroLaudo] varchar(50) NULL,
    [CodSituacaoLaudoSP] int NOT NULL,
    [CodCidadeOrigem] int NOT NULL,
    [CodCidadeDestino] int NOT NULL,
    [Observacao] varchar(1000) NULL,
    [Lacre] varchar(50) NULL,
    [LacreOpcional] varchar(50) NULL,
    [BlankDianteiro] varchar(50) NULL,
    [BlankTraseiro] varchar(50) NULL,
    [BlankOpcional] varchar(50) NULL,
    [NumeroConsultaBIN] int NULL,
    [TipoConsultaBIN] varchar(50) NULL,
    [RENAVAM] varchar(11) NOT NULL,
    [CPFCNPJ] varchar(20) NOT NULL,
    [CodServicoSP] int NOT NULL,
    [CPFVistoriador] varchar(11) NULL
)
GO

CREATE TABLE [dbo].[InspecaoLinhaMecanizada] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [Equipamento] varchar(50) NULL,
    [EficienciaFreioEstacionamento] decimal(9,2) NULL,
    [DesalinhamentoEixo1] decimal(9,2) NULL,
    [DesalinhamentoEixo2] decimal(9,2) NULL,
    [DesequilibrioFreioServicoEixo1] decimal(9,2) NULL,
    [DesequilibrioFreioServicoEixo2] decimal(9,2) NULL,
    [DesequilibrioFreioServicoEixo3] decimal(9,2) NULL,
    [DesequilibrioFreioServicoEixo4] decimal(9,2) NULL,
    [DesequilibrioFreioServicoEixo5] decimal(9,2) NULL,
    [EficienciaFreioServico] decimal(9,2) NULL,
    [DesequilibrioSuspensaoEixoDianteiro] decimal(9,2) NULL,
    [DesequilibrioSuspensaoEixoTraseiro] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixoDianteiroEsquerdo] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixoDianteiroDireito] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixoTraseiroEsquerdo] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixoTraseiroDireito] decimal(9,2) NULL,
    [Aprovado] bit NOT NULL,
    [Tara] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixo3Esquerdo] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixo3Direito] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixo4Esquerdo] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixo4Direito] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixo5Esquerdo] decimal(9,2) NULL,
    [IndiceTransferenciaPesoEixo5Direito] decimal(9,2) NULL
)
GO

CREATE TABLE [dbo].[InspecaoMovel] (
    [CodInspecaoMovel] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodigoInspecaoMovelOriginal] int NULL,
    [CodLinhaInspecao] int NOT NULL,
    [Placa] varchar(50) NULL,
    [ProcessouOCR] bit NOT NULL,
    [PlacaOCR] varchar(9) NULL,
    [PlacaOCREstatistico] varchar(9) NULL,
    [PlacaOCRCalnonex] varchar(9) NULL,
    [OcorrenciasOCREstatistico] int NULL,
    [NumeroChassi] varchar(50) NULL,
    [OrdemServico] varchar(50) NULL,
    [DataHoraAquisicaoLocal] datetime NOT NULL,
    [DataHoraAquisicaoServidor] datetime NOT NULL,
    [Latitude] varchar(50) NULL,
    [Longitude] varchar(50) NULL,
    [Maquina] varchar(500) NULL,
    [Conforme] bit NULL,
    [BloqueadoPor] varchar(50) NULL,
    [NumeroPassagem] bigint NOT NULL,
    [GravouVideo] bit NULL,
    [ArquivoFilmagem] varchar(256) NULL,
    [Anexado] bit NOT NULL,
    [CodTipoOrgao] int NOT NULL,
    [NumeroInspetor] int NULL,
    [CodSituacaoInspecaoMovel] int NOT NULL,
    [CodMovimento] int NULL,
    [CodMovimentoOriginal] int NULL
)
GO

CREATE TABLE [dbo].[InspecaoMovelCondicao] (
    [CodInspecaoMovelCondicao] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodInspecaoMovel] int NOT NULL,
    [CodGrupoVistoria] int NOT NULL,
    [CodItemVistoria] int NOT NULL,
    [CodCondicaoVistoria] int NOT NULL
)
GO

CREATE TABLE [dbo].[InspecaoMovelFoto] (
    [CodInspecaoMovelFoto] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodInspecaoMovel] int NOT NULL,
    [CodCategoriaFoto] int NOT NULL,
    [Foto] varbinary(max) NOT NULL,
    [Descricao] varchar(200) NOT NULL,
    [HashImagem] varchar(50) NULL,
    [DataHoraServidor] datetime NOT NULL
)
GO

CREATE TABLE [dbo].[InspecaoOpacidade] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [Limite] decimal(9,2) NOT NULL,
    [Medicao1] decimal(9,2) NOT NULL,
    [Medicao2] decimal(9,2) NOT NULL,
    [Medicao3] decimal(9,2) NOT NULL,
    [Medicao4] decimal(9,2) NOT NULL,
    [Medicao5] decimal(9,2) NULL,
    [Medicao6] decimal(9,2) NULL,
    [Medicao7] decimal(9,2) NULL,
    [Medicao8] decimal(9,2) NULL,
    [Medicao9] decimal(9,2) NULL,
    [Medicao10] decimal(9,2) NULL,
    [Media] decimal(9,2) NOT NULL,
    [Maximo] decimal(9,2) NOT NULL,
    [Desvio] decimal(9,2) NOT NULL,
    [PrimeiraMedicao] int NOT NULL,
    [UltimaMedicao] int NOT NULL,
    [Aprovado] bit NOT NULL,
    [CodResolucaoOpacidade] int NOT NULL,
    [Equipamento] varchar(50) NULL
)
GO

CREATE TABLE [dbo].[InspecaoServico2] (
    [CodInspecao] int NOT NULL,
    [CodServico] int NOT NULL,
    PRIMARY KEY ([CodInspecao], [CodServico])
)
GO

CREATE TABLE [dbo].[InspecaoSinistro] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [CodTipoMonta] int NULL,
    [BOSimilar] varchar(50) NULL,
    [NotaFiscalCompra] varchar(50) NULL,
    [NotaFiscalReparo] varchar(50) NULL,
    [SiglaUfOrigemVeiculo] char(2) NULL
)
GO

CREATE TABLE [dbo].[InspecaoTeste] (
    [CodInspecao] int NOT NULL,
    [CodGrupoTeste] int NOT NULL,
    [CodItemTeste] int NOT NULL,
    [CodTeste] int NOT NULL,
    [CodTipoResultadoTeste] int NOT NULL,
    [Observacao] varchar(200) NULL,
    [Disposicao] varchar(1000) NULL,
    PRIMARY KEY ([CodInspecao], [CodGrupoTeste], [CodItemTeste], [CodTeste])
)
GO

CREATE TABLE [dbo].[InspecaoVeiculo] (
    [CodInspecao] int NOT NULL,
    [Placa] char(7) NULL,
    [Chassi] varchar(21) NULL,
    [CodMarcaModelo] int NULL,
    [CodTipoVeiculo] int NOT NULL,
    [CodEspecie] int NOT NULL,
    [CodCor] int NOT NULL,
    [CodCombustivel] int NOT NULL,
    [CodCarrocaria] int NULL,
    [Potencia] int NOT NULL,
    [Cilindradas] int NOT NULL,
    [CMT] decimal(9,2) NOT NULL,
    [PBT] decimal(9,2) NOT NULL,
    [Tara] decimal(9,2) NOT NULL,
    [CapacidadeCarga] decimal(9,2) NOT NULL,
    [CapacidadePassageiros] int NULL,
    [AnoFabricacao] int NOT NULL,
    [AnoModelo] int NOT NULL,
    [SiglaUF] char(2) NULL,
    [CodClassificacaoVeiculo] int NULL,
    [NumeroNF] varchar(20) NULL,
    [CodTipoDadosVeiculo] int NOT NULL,
    [CodCategoriaVeiculo] int NULL,
    [NumeroEixos] int NULL,
    [CarroceriaOnibus] varchar(100) NULL,
    [Motor] varchar(60) NULL,
    [Quilometragem] int NULL,
    [CodMunicipio] int NULL,
    [MotivoDivergenciaBIN] varchar(max) NULL,
    PRIMARY KEY ([CodInspecao], [CodTipoDadosVeiculo])
)
GO

CREATE TABLE [dbo].[InspecaoVeiculoCilindroGNV] (
    [CodInspecao] int NOT NULL,
    [NumeroSerie] varchar(50) NOT NULL,
    [MarcaFabricante] varchar(50) NOT NULL,
    [DataFabricacao] datetime NOT NULL,
    [DataRequalificacao] datetime NULL,
    [DataProximaRequalificacao] datetime NOT NULL,
    [CapacidadeVolumetrica] decimal(9,2) NOT NULL,
    [CertificadoSBAC] varchar(50) NOT NULL,
    PRIMARY KEY ([CodInspecao], [NumeroSerie])
)
GO

CREATE TABLE [dbo].[InspecaoVeiculoComponenteGNV] (
    [CodInspecao] int NOT NULL,
    [NumeroComponente] int NOT NULL,
    [Componente] varchar(100) NOT NULL,
    [NumeroSerie] varchar(50) NOT NULL,
    [MarcaModelo] varchar(50) NOT NULL,
    [CertificadoSBAC] varchar(50) NOT NULL,
    PRIMARY KEY ([CodInspecao], [NumeroComponente])
)
GO

CREATE TABLE [dbo].[InspecaoVeiculoFrenometro] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [EixoDianteiroPesoEstatico] decimal(9,2) NOT NULL,
    [EixoDianteiroPesoDinamico] decimal(9,2) NOT NULL,
    [EixoDianteiroForcaFrenagem] decimal(9,2) NOT NULL,
    [EixoDianteiroEficiencia] int NOT NULL,
    [EixoTraseiroPesoEstatico] decimal(9,2) NOT NULL,
    [EixoTraseiroPesoDinamico] decimal(9,2) NOT NULL,
    [EixoTraseiroForcaFrenagem] decimal(9,2) NOT NULL,
    [EixoTraseiroEficiencia] int NOT NULL,
    [TotalPesoEstatico] decimal(9,2) NOT NULL,
    [TotalPesoDinamico] decimal(9,2) NOT NULL,
    [TotalForcaFrenagem] decimal(9,2) NOT NULL,
    [TotalEficiencia] int NOT NULL
)
GO

CREATE TABLE [dbo].[InspecaoVeiculoGNV] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [NumeroSelo] varchar(50) NULL,
    [NumeroCAGN] varchar(50) NULL,
    [EmpresaDetentoraCAGN] varchar(150) NULL,
    [KitCAGN] varchar(50) NULL,
    [MarcaFabricanteRedutorPressao] varchar(50) NULL,
    [NumeroSerieRedutor] varchar(50) NULL,
    [InstaladorRegistradoInmetro] varchar(160) NULL,
    [NumeroAtestadoQualidade] varchar(50) NULL,
    [CertificadosComponentes] varchar(50) NULL,
    [DataProximaInspecao] datetime NULL
)
GO

CREATE TABLE [dbo].[InspecaoVeiculoPesos] (
    [CodInspecao] int NOT NULL PRIMARY KEY,
    [QuantidadeEixos] int NULL,
    [QuantidadeRodas] int NULL,
    [EixosMotrizes] decimal(9,2) NULL,
    [DistanciaEntreEixos] decimal(9,2) NULL,
    [ComprimentoTotalExterno] decimal(9,2) NULL,
    [LarguraExterna] decimal(9,2) NULL,
    [AlturaVeiculo] decimal(9,2) NULL,
    [BalancoDianteiro] decimal(9,2) NULL,
    [BalancoTraseiro] decimal(9,2) NULL,
    [AlturaLivreSolo] decimal(9,2) NULL,
    [DistribuicaoPesoPorEixo] varchar(20) NULL,
    [PesoAdmissivelPorEixo] varchar(20) NULL
)
GO

CREATE TABLE [dbo].[InstaladorGNV] (
    [CodInstaladorGNV] int NOT NULL PRIMARY KEY,
    [Nome] varchar(150) NOT NULL,
    [CodSituacaoInstaladorGNV] int NOT NULL,
    [CodMunicipio] int NOT NULL,
    [Bairro] varchar(150) NOT NULL,
    [ValidadeIni] datetime NOT NULL,
    [ValidadeFim] datetime NOT NULL
)
GO

CREATE TABLE [dbo].[IntegracaoEquipamentoConfiguracao] (
    [CodIntegracaoEquipamentoConfiguracao] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Computador] varchar(256) NOT NULL,
    [CodTipoEquipamento] int NOT NULL,
    [PastaExportacao] varchar(256) NULL,
    [ExtensaoExportacao] varchar(256) NULL,
    [PastaImportacao] varchar(256) NULL,
    [ExtensaoImportacao] varchar(256) NULL,
    [DiasMonitoramento] int NOT NULL
)
GO

CREATE TABLE [dbo].[IntegracaoEquipamentoProcesso] (
    [CodIntegracaoEquipamentoProcesso] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DataHora] datetime NOT NULL,
    [NomeArquivo] varchar(256) NULL,
    [NumeroOS] int NULL,
    [CodTipoProcesso] int NOT NULL
)
GO

CREATE TABLE [dbo].[ItemTeste] (
    [CodGrupoTeste] int NOT NULL,
    [CodItemTeste] int NOT NULL,
    [Nome] varchar(170) NOT NULL,
    [Numero] int NULL,
    [CodSISCSVSerpro] int NULL,
    [ItemNorma] varchar(50) NULL,
    PRIMARY KEY ([CodGrupoTeste], [CodItemTeste])
)
GO

CREATE TABLE [dbo].[ItemVistoria] (
    [CodGrupoVistoria] int NOT NULL,
    [CodItemVistoria] int NOT NULL,
    [Descricao] varchar(1000) NOT NULL,
    [Ativo] bit NOT NULL,
    [CodDETRANSP] int NULL,
    PRIMARY KEY ([CodGrupoVistoria], [CodItemVistoria])
)
GO

CREATE TABLE [dbo].[ItemVistoriaGrupoTipoVeiculo] (
    [CodGrupoVistoria] int NOT NULL,
    [CodItemVistoria] int NOT NULL,
    [CodGrupoTipoVeiculo] int NOT NULL,
    PRIMARY KEY ([CodGrupoVistoria], [CodItemVistoria], [CodGrupoTipoVeiculo])
)
GO

CREATE TABLE [dbo].[ItemVistoriaTipoVeiculoSP] (
    [CodGrupoVistoria] int NOT NULL,
    [CodItemVistoria] int NOT NULL,
    [CodServicoDETRANSP] int NOT NULL,
    [CodTipoVeiculo] int NOT NULL,
    PRIMARY KEY ([CodGrupoVistoria], [CodItemVistoria], [CodServicoDETRANSP], [CodTipoVeiculo])
)
GO

CREATE TABLE [dbo].[KitCAGN] (
    [CodKitCAGN] int NOT NULL PRIMARY KEY,
    [Ano] int NOT NULL,
    [Empresa] varchar(150) NOT NULL,
    [CNPJ] char(14) NOT NULL,
    [NomeKit] varchar(50) NOT NULL,
    [FabricanteRedutorPressao] varchar(150) NOT NULL,
    [Caracteristica] varchar(200) NOT NULL
)
GO

CREATE TABLE [dbo].[KitCAGNComponente] (
    [CodKitCAGN] int NOT NULL,
    [CodComponente] int NOT NULL,
    [Nome] varchar(200) NOT NULL,
    [CertificadoSBAC] varchar(100) NULL,
    PRIMARY KEY ([CodKitCAGN], [CodComponente])
)
GO

CREATE TABLE [dbo].[KitCamera] (
    [CodKit] int NOT NULL PRIMARY KEY,
    [Nome] varchar(25) NOT NULL,
    [Habilitado] bit NOT NULL
)
GO

CREATE TABLE [dbo].[LinhaInspecao] (
    [Nome] varchar(20) NULL,
    [CodTipoLinhaInspecao] int NOT NULL,
    [CodLinhaInspecao] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NomePlaca] varchar(50) NULL,
    [TipoPlaca] varchar(50) NULL,
    [BrilhoFG0] varchar(50) NULL,
    [ContrasteFG0] varchar(50) NULL,
    [NivelFG0] varchar(50) NULL,
    [BrilhoFG1] varchar(50) NULL,
    [ContrasteFG1] varchar(50) NULL,
    [NivelFG1] varchar(50) NULL,
    [BrilhoFG2] varchar(50) NULL,
    [ContrasteFG2] varchar(50) NULL,
    [NivelFG2] varchar(50) NULL,
    [BrilhoFG3] varchar(50) NULL,
    [ContrasteFG3] varchar(50) NULL,
    [NivelFG3] varchar(50) NULL,
    [CameraPanoramica] varchar(50) NULL,
    [CameraDianteira] varchar(50) NULL,
    [CameraTraseira] varchar(50) NULL,
    [TipoPlacaIO] varchar(50) NULL,
    [ConfiguracaoEletricaSensores] varchar(50) NULL,
    [LogicaAquisicao] varchar(50) NULL,
    [SentidoAquisicao] varchar(50) NULL,
    [PortaCOM] varchar(50) NULL,
    [TempoCapturaDianteira] varchar(50) NULL,
    [TempoCapturaTraseira] varchar(50) NULL,
    [CodMonitoramentoFilmagem] int NOT NULL,
    [CapturarSemSinalVideo] bit NOT NULL,
    [Opacimetro] varchar(50) NULL,
    [AnalisadorGases] varchar(50) NULL,
    [MedidorNivelSonoro] varchar(50) NULL,
    [LinhaMecanizada] varchar(50) NULL,
    [Numero] int NULL,
    [CodMunicipio] int NULL,
    [Delay] varchar(50) NULL,
    [ExecutarRotinasAutomaticas] bit NOT NULL,
    [CaminhoVideos] varchar(255) NULL,
    [IPCameraDianteira] varchar(255) NULL,
    [IPCameraTraseira] varchar(255) NULL,
    [IPCameraPanoramica] varchar(255) NULL,
    [Maquina] varchar(500) NULL
)
GO

CREATE TABLE [dbo].[Maquina] (
    [Nome] varchar(50) NOT NULL PRIMARY KEY,
    [SerialHD] varchar(50) NULL,
    [CodOrgao] int NOT NULL,
    [Versao] varchar(50) NULL,
    [Componentes] varchar(500) NULL
)
GO

CREATE TABLE [dbo].[MarcaModelo] (
    [CodMarcaModelo] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL
)
GO

CREATE TABLE [dbo].[ModalidadeFrota] (
    [CodModalidadeFrota] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL,
    [PrazoValidade] int NOT NULL,
    [QuantidadeFotos] int NOT NULL,
    [CodGrupoTeste] int NOT NULL,
    [TituloLaudo] varchar(100) NOT NULL,
    [TituloAprovado] varchar(30) NOT NULL,
    [TituloReprovado] varchar(30) NOT NULL,
    [CorFonteTitulo] varchar(20) NULL,
    [CorFonteTituloSecao] varchar(20) NULL,
    [CorFundoTituloSecao] varchar(20) NULL,
    [ReferenciaModelo] varchar(300) NULL,
    [FraseRecebimento] varchar(1500) NULL,
    [FraseResponsabilidade] varchar(5000) NULL,
    [MostrarDecalqueChassi] bit NOT NULL,
    [MostrarPrazosValidadeSTTGuarulhos] bit NOT NULL,
    [DiasValidadeSTTGuarulhos] int NOT NULL,
    [DiasValidadeOrgaosGuarulhos] int NOT NULL,
    [ExibirSimboloAcreditacao] bit NOT NULL,
    [CodCheckList] int NULL
)
GO

CREATE TABLE [dbo].[MonitoramentoFilmagem] (
    [CodMonitoramentoFilmagem] int NOT NULL PRIMARY KEY,
    [DataUltimaGravacao] datetime NULL,
    [ArquivoAtual] varchar(256) NULL
)
GO

CREATE TABLE [dbo].[Movimento] (
    [CodMovimento] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodLinhaInspecao] int NOT NULL,
    [DataHoraAquisicaoLocal] datetime NOT NULL,
    [DataHoraAquisicaoServidor] datetime NOT NULL,
    [Traseira] image NOT NULL,
    [Dianteira] image NOT NULL,
    [Panoramica] image NOT NULL,
    [MD5Traseira] varchar(50) NOT NULL,
    [MD5Dianteira] varchar(50) NOT NULL,
    [MD5Panoramica] varchar(50) NOT NULL,
    [xc] int NULL,
    [yc] int NULL,
    [PlacaConfirmada] char(7) NULL,
    [PlacaOCR] char(7) NULL,
    [PlacaOCREstatistico] char(7) NULL,
    [PlacaOCRCalnonex] char(7) NULL,
    [OcorrenciasOCREstatistico] int NULL,
    [BloqueadoPor] varchar(50) NULL,
    [NumeroPassagem] bigint NOT NULL,
    [CodSituacaoMovimento] int NOT NULL,
    [Conforme] bit NULL,
    [ProcessouOCR] bit NOT NULL,
    [ArquivoFilmagem] varchar(256) NULL,
    [NumeroChassi] varchar(21) NULL,
    [Anexado] bit NOT NULL,
    [Latitude] varchar(50) NULL,
    [Longitude] varchar(50) NULL,
    [CodigoMovimentoOriginal] int NULL,
    [GravouVideo] bit NULL,
    [Maquina] varchar(500) NULL
)
GO

CREATE TABLE [dbo].[MovimentoCI] (
    [CodMovimentoCI] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Traseira] image NOT NULL,
    [Chassi] image NULL,
    [Dianteira] image NULL
)
GO

CREATE TABLE [dbo].[MovimentoCIDERMG] (
    [CodMovimento] int NOT NULL PRIMARY KEY,
    [Placa] image NOT NULL
)
GO

CREATE TABLE [dbo].[MovimentoImagem] (
    [CodMovimentoImagem] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodMovimento] int NOT NULL,
    [Tipo] varchar(10) NOT NULL,
    [Descricao] varchar(50) NOT NULL,
    [DataHoraServidor] datetime NOT NULL,
    [MD5] varchar(50) NOT NULL,
    [Latitude] varchar(50) NOT NULL,
    [Longitude] varchar(50) NOT NULL,
    [Imagem] varbinary(max) NOT NULL
)
GO

CREATE TABLE [dbo].[MovimentoISV] (
    [CodMovimento] int NOT NULL PRIMARY KEY,
    [NumeroInspetor] int NULL
)
GO

CREATE TABLE [dbo].[MovimentoLaudo] (
    [CodMovimento] int NOT NULL PRIMARY KEY,
    [Motor] image NULL,
    [Chassi] image NULL,
    [CRLV] image NULL,
    [Extra] image NULL,
    [NumeroChassi] varchar(21) NULL,
    [Hodometro] image NULL,
    [PlacaLacre] image NULL,
    [Etiqueta] image NULL,
    [CNH] image NULL
)
GO

CREATE TABLE [dbo].[Municipio] (
    [CodMunicipio] int NOT NULL PRIMARY KEY,
    [Nome] varchar(100) NOT NULL,
    [SiglaUF] char(2) NOT NULL
)
GO

CREATE TABLE [dbo].[Noticia] (
    [DataHora] datetime NOT NULL,
    [Descricao] varchar(1000) NULL,
    [CodNoticia] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[Observacao] (
    [CodObservacao] int NOT NULL PRIMARY KEY,
    [Descricao] text NOT NULL,
    [Titulo] varchar(200) NOT NULL
)
GO

CREATE TABLE [dbo].[Orgao] (
    [CodOrgao] int NOT NULL PRIMARY KEY,
    [NumeroOIASV] int NOT NULL,
    [NumeroOIAIV] int NULL,
    [NomeFantasia] varchar(200) NOT NULL,
    [RazaoSocial] varchar(200) NOT NULL,
    [CNPJ] varchar(14) NOT NULL,
    [Endereco] varchar(200) NOT NULL,
    [CodMunicipio] int NOT NULL,
    [CEP] varchar(8) NOT NULL,
    [Telefone] varchar(250) NULL,
    [Fax] varchar(250) NULL,
    [Email] varchar(250) NULL,
    [NumeroUsuarioDENATRAN] int NOT NULL,
    [CodTipoOrgao] int NOT NULL,
    [Circunscricao] varchar(200) NULL,
    [CodSituacaoOrgao] int NOT NULL,
    [DataValidade] datetime NOT NULL,
    [NumeroOIAPP] int NULL,
    [NumeroDescontaminador] int NULL,
    [CodEmpresa] int NOT NULL
)
GO

CREATE TABLE [dbo].[OrgaoMunicipio] (
    [CodOrgao] int NOT NULL,
    [CodMunicipio] int NOT NULL,
    PRIMARY KEY ([CodOrgao], [CodMunicipio])
)
GO

CREATE TABLE [dbo].[Parametro] (
    [CodParametro] int NOT NULL PRIMARY KEY,
    [VersaoBanco] varchar(20) NULL,
    [CodChecklistCIV] int NULL,
    [CodChecklistDAERRS] int NULL,
    [CodChecklistSISLIT] int NULL,
    [LimiteValidacaoCSV] int NOT NULL,
    [LimiteValidacaoLaudoSISCSV] int NOT NULL,
    [LimiteValidacaoLaudoSCLV] int NOT NULL,
    [LimiteValidacaoCVC] int NOT NULL,
    [LimiteValidacaoCPSV] int NOT NULL,
    [ObservacaoCI] varchar(2000) NULL,
    [ObservacaoCIPP] varchar(2000) NULL,
    [ObservacaoCSVANTT] varchar(2000) NULL,
    [ObservacaoCSVCITV] varchar(2000) NULL,
    [ObservacaoLITDAERRS] varchar(2000) NULL,
    [ObservacaoPadraoCIV] varchar(2000) NULL,
    [InformacoesAdicionaisLITDAERRS] varchar(2000) NULL,
    [ReferenciaModeloCI] varchar(300) NULL,
    [ReferenciaModeloCINaoConforme] varchar(300) NULL,
    [FraseAprovacaoDescontaminacao] varchar(2000) NULL,
    [Declaracao1Descontaminacao] varchar(2000) NULL,
    [Declaracao2Descontaminacao] varchar(2000) NULL,
    [NotasDescontaminacao] varchar(2000) NULL,
    [AdicionarTituloProcedimentoInternoCI] bit NOT NULL,
    [ValidadeAnualGNVPeriodicoCI] bit NOT NULL,
    [IntegrarOSEmissaoLaudo] bit NOT NULL,
    [IntegrarBaseOS] bit NOT NULL,
    [UsarSequenciaAnualNumeroOS] bit NOT NULL,
    [UsarSequenciaMensalNumeroOS] bit NOT NULL,
    [SufixoNumeroOS] varchar(20) NULL,
    [CodClassificacaoVeiculo] int NULL,
    [CodSistemaAnalise] int NULL,
    [CaminhoFTPCIPP] varchar(500) NULL,
    [CodigoEquipamentoLinhaMecanizada] varchar(50) NULL,
    [VersaoSoftwareLinhaMecanizada] varchar(50) NULL,
    [ExportarImagensFormatoReduzido] bit NOT NULL
)
GO

CREATE TABLE [dbo].[PostoCronotacografo] (
    [CodPostoCronotacografo] int NOT NULL PRIMARY KEY,
    [Nome] varchar(150) NOT NULL,
    [CodTipoPostoCronotacografo] int NOT NULL,
    [CodMunicipio] int NOT NULL,
    [Bairro] varchar(150) NOT NULL
)
GO

CREATE TABLE [dbo].[ProcedimentoInterno] (
    [CodProcedimentoInterno] int NOT NULL PRIMARY KEY,
    [Descricao] varchar(1000) NOT NULL,
    [Titulo] varchar(300) NOT NULL
)
GO

CREATE TABLE [dbo].[RelatorioLinha] (
    [CodRelatorioLinha] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TituloRelatorio] varchar(100) NULL,
    [OrdemServico] varchar(40) NULL,
    [DataEmissao] datetime NOT NULL,
    [DataInspecao] datetime NOT NULL,
    [Resultado] bit NOT NULL,
    [Placa] varchar(40) NULL,
    [Chassi] varchar(40) NULL,
    [NotaFiscal] varchar(40) NULL,
    [MarcaModelo] varchar(40) NULL,
    [Categoria] varchar(40) NULL,
    [Quilometragem] varchar(40) NULL,
    [CodInspetor] int NULL,
    [CodResponsavelTecnico] int NULL,
    [FSForcaMaximaFrenagemEixoEsq1] varchar(40) NULL,
    [FSForcaMaximaFrenagemEixoDir1] varchar(40) NULL,
    [FSForcaMaximaFrenagemEixoEsq2] varchar(40) NULL,
    [FSForcaMaximaFrenagemEixoDir2] varchar(40) NULL,
    [FSForcaMaximaFrenagemEixoEsq3] varchar(40) NULL,
    [FSForcaMaximaFrenagemEixoDir3] varchar(40) NULL,
    [FSForcaMaximaFrenagemEixoEsq4] varchar(40) NULL,
    [FSForcaMaximaFrenagemEixoDir4] varchar(40) NULL,
    [FSForcaMaximaFrenagemUnidade] varchar(40) NULL,
    [FSPesoRodaEixoEsq1] varchar(40) NULL,
    [FSPesoRodaEixoDir1] varchar(40) NULL,
    [FSPesoRodaEixoEsq2] varchar(40) NULL,
    [FSPesoRodaEixoDir2] varchar(40) NULL,
    [FSPesoRodaEixoEsq3] varchar(40) NULL,
    [FSPesoRodaEixoDir3] varchar(40) NULL,
    [FSPesoRodaEixoEsq4] varchar(40) NULL,
    [FSPesoRodaEixoDir4] varchar(40) NULL,
    [FSPesoRodaEixoUnidade] varchar(40) NULL,
    [FSEficienciaRodaEixoEsq1] varchar(40) NULL,
    [FSEficienciaRodaEixoDir1] varchar(40) NULL,
    [FSEficienciaRodaEixoEsq2] varchar(40) NULL,
    [FSEficienciaRodaEixoDir2] varchar(40) NULL,
    [FSEficienciaRodaEixoEsq3] varchar(40) NULL,
    [FSEficienciaRodaEixoDir3] varchar(40) NULL,
    [FSEficienciaRodaEixoEsq4] varchar(40) NULL,
    [FSEficienciaRodaEixoDir4] varchar(40) NULL,
    [FSEficienciaRodaUnidade] varchar(40) NULL,
    [FSDesequilibrioFreioServicoEixo1] varchar(40) NULL,
    [FSDesequilibrioFreioServicoEixo2] varchar(40) NULL,
    [FSDesequilibrioFreioServicoEixo3] varchar(40) NULL,
    [FSDesequilibrioFreioServicoEixo4] varchar(40) NULL,
    [FSDesequilibrioFreioServicoEixoLimite] varchar(40) NULL,
    [FSDesequilibrioFreioServicoEixoUnidade] varchar(40) NULL,
    [FSPesoEixo1] varchar(40) NULL,
    [FSPesoEixo2] varchar(40) NULL,
    [FSPesoEixo3] varchar(40) NULL,
    [FSPesoEixo4] varchar(40) NULL,
    [FSPesoEixoUnidade] varchar(40) NULL,
    [FSEficienciaFrenagemEixo1] varchar(40) NULL,
    [FSEficienciaFrenagemEixo2] varchar(40) NULL,
    [FSEficienciaFrenagemEixo3] varchar(40) NULL,
    [FSEficienciaFrenagemEixo4] varchar(40) NULL,
    [FSEficienciaFrenagemEixoUnidade] varchar(40) NULL,
    [FSForcaTotalFrenagem] varchar(40) NULL,
    [FSForcaTotalFrenagemUnidade] varchar(40) NULL,
    [FSPesoBruto] varchar(40) NULL,
    [FSPesoBrutoUnidade] varchar(40) NULL,
    [FSEficienciaTotalFrenagem] varchar(40) NULL,
    [FSEficienciaTotalFrenagemLimite] varchar(40) NULL,
    [FSEficienciaTotalFrenagemUnidade] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoEsq1] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoDir1] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoEsq2] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoDir2] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoEsq3] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoDir3] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoEsq4] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoDir4] varchar(40) NULL,
    [SPesoDinamicoMinimoEixoUnidade] varchar(40) NULL,
    [SEficienciaEixoEsq1] varchar(40) NULL,
    [SEficienciaEixoDir1] varchar(40) NULL,
    [SEficienciaEixoEsq2] varchar(40) NULL,
    [SEficienciaEixoDir2] varchar(40) NULL,
    [SEficienciaEixoEsq3] varchar(40) NULL,
    [SEficienciaEixoDir3] varchar(40) NULL,
    [SEficienciaEixoEsq4] varchar(40) NULL,
    [SEficienciaEixoDir4] varchar(40) NULL,
    [SEficienciaEixoUnidade] varchar(40) NULL,
    [SEficienciaEixoLimite] varchar(40) NULL,
    [SDesequilibrioEixo1] varchar(40) NULL,
    [SDesequilibrioEixo2] varchar(40) NULL,
    [SDesequilibrioEixo3] varchar(40) NULL,
    [SDesequilibrioEixo4] varchar(40) NULL,
    [SDesequilibrioEixoUnidade] varchar(40) NULL,
    [SDesequilibrioEixoLimite] varchar(40) NULL,
    [FEForcaMaximaFrenagemEixoEsq1] varchar(40) NULL,
    [FEForcaMaximaFrenagemEixoDir1] varchar(40) NULL,
    [FEForcaMaximaFrenagemEixoEsq2] varchar(40) NULL,
    [FEForcaMaximaFrenagemEixoDir2] varchar(40) NULL,
    [FEForcaMaximaFrenagemEixoEsq3] varchar(40) NULL,
    [FEForcaMaximaFrenagemEixoDir3] varchar(40) NULL,
    [FEForcaMaximaFrenagemEixoEsq4] varchar(40) NULL,
    [FEForcaMaximaFrenagemEixoDir4] varchar(40) NULL,
    [FEForcaMaximaFrenagemUnidade] varchar(40) NULL,
    [FEEficienciaTotalFrenagem] varchar(40) NULL,
    [FEEficienciaTotalFrenagemLimite] varchar(40) NULL,
    [FEEficienciaTotalFrenagemUnidade] varchar(40) NULL,
    [AlinhamentoEixo1] varchar(40) NULL,
    [AlinhamentoEixo2] varchar(40) NULL,
    [AlinhamentoEixo3] varchar(40) NULL,
    [AlinhamentoEixo4] varchar(40) NULL,
    [AlinhamentoEixoLimite] varchar(40) NULL,
    [AlinhamentoEixoUnidade] varchar(40) NULL,
    [CodigoEquipamento] varchar(50) NULL,
    [VersaoSoftware] varchar(50) NULL,
    [CodUsuarioPortalInspetor] int NULL,
    [CodUsuarioPortalResponsavelTecnico] int NULL
)
GO

CREATE TABLE [dbo].[RTQEquipamentoProdutoPerigoso] (
    [CodRTQEquipamentoProdutoPerigoso] int NOT NULL PRIMARY KEY,
    [Nome] varchar(20) NOT NULL,
    [DocumentoConstrucao] varchar(20) NULL,
    [DocumentoPeriodica] varchar(20) NULL,
    [DocumentoReforma] varchar(40) NULL,
    [LocalConstrucaoOIAPP] bit NOT NULL,
    [PermiteDigito01Periodica] bit NOT NULL
)
GO

CREATE TABLE [dbo].[RTQEquipamentoProdutoPerigosoGrupoTeste] (
    [CodRTQEquipamentoProdutoPerigoso] int NOT NULL,
    [CodTipoCIPP] int NOT NULL,
    [CodGrupoTeste] int NOT NULL,
    PRIMARY KEY ([CodRTQEquipamentoProdutoPerigoso], [CodTipoCIPP], [CodGrupoTeste])
)
GO

CREATE TABLE [dbo].[SerieFormulario] (
    [CodSerieFormulario] int NOT NULL PRIMARY KEY,
    [NumeroInicial] int NOT NULL,
    [NumeroFinal] int NOT NULL,
    [CodTipoFormulario] int NOT NULL,
    [Mascara] varbinary(max) NULL,
    [NomeArquivo] varchar(80) NULL
)
GO

CREATE TABLE [dbo].[Servico2] (
    [CodServico] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL,
    [Ativo] bit NOT NULL,
    [Transferencia] bit NOT NULL
)
GO

CREATE TABLE [dbo].[Sincronizacao] (
    [DataCarrocaria] datetime NOT NULL,
    [DataCategoria] datetime NOT NULL,
    [DataCombustivel] datetime NOT NULL,
    [DataCor] datetime NOT NULL,
    [DataEspecie] datetime NOT NULL,
    [DataMarcaModelo] datetime NOT NULL,
    [DataTipoVeiculo] datetime NOT NULL,
    [DataKitCAGN] datetime NOT NULL,
    [DataInstaladorGNV] datetime NOT NULL,
    [DataCidade] datetime NOT NULL,
    [DataUF] datetime NOT NULL,
    [DataEscopo] datetime NOT NULL,
    [DataEscopoAcreditacao] datetime NOT NULL,
    [DataGrupoTeste] datetime NOT NULL,
    [DataOrgao] datetime NOT NULL,
    [DataDescontaminadorProdutosPerigosos] datetime NOT NULL,
    [DataPostoCronotacografo] datetime NOT NULL,
    [CodSincronizacao] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DataGrupoTipoVeiculo] datetime NOT NULL,
    [DataGrupoVistoria] datetime NOT NULL,
    [DataCategoriaVeiculo] datetime NOT NULL,
    [DataServico2] datetime NOT NULL,
    [DataCodigoTemporal] datetime NOT NULL,
    [DataTipoInspecaoFrota] datetime NOT NULL,
    [DataModalidadeFrota] datetime NOT NULL,
    [DataFotoProdutoPerigoso] datetime NOT NULL,
    [DataGrupoProdutoPerigoso] datetime NOT NULL,
    [DataTipoEquipamentoProdutoPerigoso] datetime NOT NULL,
    [DataRTQEquipamentoProdutoPerigoso] datetime NOT NULL,
    [DataCaracteristicaVeiculo] datetime NOT NULL,
    [DataFotoLIT] datetime NOT NULL,
    [DataFotoCI] datetime NOT NULL,
    [DataChecklist] datetime NOT NULL,
    [DataFotoCIV] datetime NOT NULL,
    [DataTipoFotoInspecao] datetime NOT NULL,
    [DataAlteracaoPermitidaCSV] date NULL,
    [DataDadoEspecificoCSV] date NULL,
    [DataEscopoCSV] date NULL,
    [DataApontamentosVistoriaSCLV] datetime NOT NULL
)
GO

CREATE TABLE [dbo].[Teste] (
    [CodGrupoTeste] int NOT NULL,
    [CodItemTeste] int NOT NULL,
    [CodTeste] int NOT NULL,
    [Descricao] varchar(400) NOT NULL,
    [Defeito] varchar(400) NULL,
    [Numero] int NULL,
    [CodSISCSVSerpro] int NULL,
    [Gravidade] int NULL,
    [ItemNorma] varchar(50) NULL,
    PRIMARY KEY ([CodGrupoTeste], [CodItemTeste], [CodTeste])
)
GO

CREATE TABLE [dbo].[Tipo_Atividade_Filmagem] (
    [tipo] char(1) NOT NULL PRIMARY KEY,
    [descricao] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[TipoEquipamentoProdutoPerigoso] (
    [CodTipoEquipamentoProdutoPerigoso] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL,
    [Descricao] varchar(500) NULL,
    [RequerPlacaRENAVAM] bit NOT NULL,
    [DocumentoReferencia] varchar(50) NULL
)
GO

CREATE TABLE [dbo].[TipoFotoInspecao] (
    [CodTipoFotoInspecao] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL,
    [DataCriacao] datetime2 NOT NULL,
    [DataAlteracao] datetime2 NOT NULL,
    [UsaCI] bit NOT NULL,
    [UsaCIDERMG] bit NOT NULL,
    [UsaCIPP] bit NOT NULL,
    [UsaCIV] bit NOT NULL,
    [UsaCSV] bit NOT NULL,
    [UsaLaudo] bit NOT NULL,
    [UsaLIT] bit NOT NULL,
    [UsaLITDAERRS] bit NOT NULL
)
GO

CREATE TABLE [dbo].[TipoInspecaoFrota] (
    [CodTipoInspecaoFrota] int NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NOT NULL
)
GO

CREATE TABLE [dbo].[TipoVeiculo] (
    [CodTipoVeiculo] int NOT NULL PRIMARY KEY,
    [CodCategoria] int NOT NULL,
    [Nome] varchar(40) NOT NULL,
    [CodGrupoTipoVeiculo] int NOT NULL,
    [PossuiCombustivel] bit NOT NULL,
    [InspecionaLinhaMecanizada] bit NOT NULL,
    [InspecionaDesequilibrioSuspensao] bit NOT NULL,
    [UsaGLP] bit NOT NULL
)
GO

CREATE TABLE [dbo].[UF] (
    [SiglaUF] char(2) NOT NULL PRIMARY KEY,
    [Nome] varchar(50) NULL
)
GO

CREATE TABLE [dbo].[Usuario] (
    [CodUsuario] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nome] varchar(254) NOT NULL,
    [CREA] varchar(250) NULL,
    [CPF] char(11) NULL,
    [NumeroUsuarioDENATRAN] int NULL,
    [CodUGC] int NULL,
    [Inspetor] bit NOT NULL,
    [ResponsavelTecnico] bit NOT NULL
)
GO

CREATE TABLE [dbo].[UsuarioInmetro] (
    [CodUsuarioInmetro] int NOT NULL PRIMARY KEY,
    [Nome] varchar(200) NOT NULL,
    [CPF] varchar(11) NOT NULL,
    [CREA] varchar(20) NOT NULL,
    [ResponsavelTecnico] bit NOT NULL,
    [Ativo] bit NOT NULL
)
GO

CREATE TABLE [dbo].[VideoMonitoramento] (
    [CodVideoMonitoramento] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Data] datetime NOT NULL,
    [Hora] int NOT NULL,
    [DaraHoraInicial] datetime NOT NULL,
    [DataHoraFinal] datetime NOT NULL,
    [Transmitido] bit NOT NULL
)
GO

CREATE TABLE [dbo].[VideoMovimento] (
    [CodVideoMovimento] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NumeroPassagem] int NOT NULL,
    [DaraHoraInicial] datetime NOT NULL,
    [DataHoraFinal] datetime NOT NULL,
    [Transmitido] bit NOT NULL
)
GO

-- The single parameter row, recording the database version (AtualizadorBanco.Versoes, key 68).

INSERT INTO [dbo].[Parametro] ([CodParametro], [VersaoBanco], [LimiteValidacaoCSV], [LimiteValidacaoLaudoSISCSV], [LimiteValidacaoLaudoSCLV], [LimiteValidacaoCVC], [LimiteValidacaoCPSV], [AdicionarTituloProcedimentoInternoCI], [ValidadeAnualGNVPeriodicoCI], [IntegrarOSEmissaoLaudo], [IntegrarBaseOS], [UsarSequenciaAnualNumeroOS], [UsarSequenciaMensalNumeroOS], [ExportarImagensFormatoReduzido])
VALUES (1, '19.4.1', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO

-- The single synchronisation row: every date at 1900-01-01, so that the first synchronisation
-- (Sincronizacao.Atualiza) brings every reference table.
INSERT INTO [dbo].[Sincronizacao] ([DataCarrocaria], [DataCategoria], [DataCombustivel], [DataCor], [DataEspecie], [DataMarcaModelo], [DataTipoVeiculo], [DataKitCAGN], [DataInstaladorGNV], [DataCidade], [DataUF], [DataEscopo], [DataEscopoAcreditacao], [DataGrupoTeste], [DataOrgao], [DataDescontaminadorProdutosPerigosos], [DataPostoCronotacografo], [DataGrupoTipoVeiculo], [DataGrupoVistoria], [DataCategoriaVeiculo], [DataServico2], [DataCodigoTemporal], [DataTipoInspecaoFrota], [DataModalidadeFrota], [DataFotoProdutoPerigoso], [DataGrupoProdutoPerigoso], [DataTipoEquipamentoProdutoPerigoso], [DataRTQEquipamentoProdutoPerigoso], [DataCaracteristicaVeiculo], [DataFotoLIT], [DataFotoCI], [DataChecklist], [DataFotoCIV], [DataTipoFotoInspecao], [DataApontamentosVistoriaSCLV], [DataEscopoCSV], [DataDadoEspecificoCSV], [DataAlteracaoPermitidaCSV])
VALUES ('1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01T00:00:00', '1900-01-01', '1900-01-01', '1900-01-01')
GO
