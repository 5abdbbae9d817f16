-- Tables of the integration database (Banco.BaseIntegracao) that InspecaoCSV.ImportarDadosIntegracao
-- and InspecaoCSVSerpro.ImportarDadosIntegracao read: the newest vehicle record by plate or chassis
-- with its owner, and the vehicle's specific fields. Only the columns those queries use.
CREATE TABLE [dbo].[CadastroClientes] (
    [CPF_CNPJ] varchar(14) NOT NULL PRIMARY KEY,
    [Proprietario] varchar(100) NULL,
    [Endereco] varchar(200) NULL,
    [CEP] varchar(9) NULL,
    [Municipio] varchar(100) NULL,
    [UF] char(2) NULL,
    [TelefoneFaxEmail] varchar(200) NULL
)
GO
CREATE TABLE [dbo].[DadosAtuaisVeiculo] (
    [idDadosAtuaisVeiculo] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Placa] varchar(7) NULL,
    [Chassi] varchar(21) NULL,
    [CPF_CNPJ] varchar(14) NULL,
    [Potencia] varchar(20) NULL,
    [CapPassageiro] int NULL,
    [CapCarga] decimal(10,2) NULL,
    [Tara] decimal(10,2) NULL,
    [PBT] decimal(10,2) NULL,
    [CMT] decimal(10,2) NULL,
    [AnoFabricacao] int NULL,
    [AnoModelo] int NULL,
    [DataInspecao] datetime NULL,
    [DataEmissao] datetime NULL,
    [DataValidadeCSV] datetime NULL,
    [NF] varchar(20) NULL,
    [Observacao] varchar(500) NULL,
    [idEspecie] int NULL,
    [IdCombustivel] int NULL,
    [idCarrocaria] int NULL,
    [idTipo] int NULL,
    [idCor] int NULL,
    [Cil] varchar(20) NULL
)
GO
CREATE TABLE [dbo].[TIPOINSPECAO] (
    [idTipo] int NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[ENTIDADE_TIPOINSPECAO] (
    [idEntidade] int NOT NULL,
    [idTipo] int NOT NULL,
    PRIMARY KEY ([idEntidade], [idTipo])
)
GO
CREATE TABLE [dbo].[COLUNA_DADOSESPECIFICOS] (
    [idCampo] int NOT NULL PRIMARY KEY,
    [idEntidade] int NOT NULL,
    [idTipoDado] int NOT NULL,
    [NomeCampo] varchar(100) NOT NULL
)
GO
CREATE TABLE [dbo].[Campo_DadosAtuaisVeiculos] (
    [idDadosAtuaisVeiculo] int NOT NULL,
    [idCampo] int NOT NULL,
    [ValorData] datetime NULL,
    [ValorFloat] decimal(18,4) NULL,
    [ValorString] varchar(500) NULL,
    PRIMARY KEY ([idDadosAtuaisVeiculo], [idCampo])
)
GO
