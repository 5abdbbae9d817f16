/*
 * Declares the inspection domain's enumerations: certificate kinds, status sets for reports,
 * authorizations, service orders, bodies and mobile inspections, vehicle and photo categories, and
 * digital-certificate types. The types hold no behavior or shared state; they only fix the integer
 * behind each name. A member without an explicit value counts up by one from the member before it.
 * Several members reuse another member's value, so both names compare equal. Description
 * attributes hold display text apart from member names.
 */
using System;
using System.ComponentModel;

namespace VistoriaPro.PELSATRA.Negocio.Enums {
    /// <summary>
    /// The values have gaps: 13, 15 to 17 and 19 to 21 are unused. Casting one of those integers to
    /// this type still succeeds and gives an undeclared value, so switches over it need a default
    /// branch.
    /// </summary>
    public enum Certificado {
        CSV = 1,
        CI = 2,
        // CIV
        CIV = 3,
        // Laudo SISCSV
        LaudoSISCSV = 4,
        // Laudo SCLV
        LaudoSCLV = 5,
        // Cautelar
        Cautelar = 6,
        // CVC
        CVC = 7,
        LaudoSISLIT = 8,
        LIT = 9,
        CPSV = 10,
        CIPP = 11,
        LITDAERRS = 12,
        Descontaminacao = 14,
        CSVSerpro = 18,
        GLP = 22 
    }

    public enum ClassificacaoVeiculo {
        Passeio = 1,
        Comercial = 2
    }

   
    /// <summary>
    /// Starts at 0, so a field that was never set reads as NaoIniciada.
    /// </summary>
    public enum SituacaoAnaliseVistoria {
        NaoIniciada = 0,
        EmAndamento = 1,
        Finalizada = 2,
        SemLaudo = 3
    }

    public enum MotivoCancelamento {
        Acidente = 1,
        Avaria = 2,
        Irregularidade = 3,
        Modificacao = 4,
        Reparo = 5,
        Correcao = 6
    }

    public enum MotivoCorrecaoPlacaChassi {
        /// <summary>
        /// Display text comes from the Description attributes, whose spelling differs from the
        /// member names.
        /// </summary>
        [Description("Não Emplacado")]
        NaoEplacado = 1,
        [Description("Ilegível")]
        Ilegivel = 2,
        [Description("Sem Placa")]
        SemPLaca = 3,
        [Description("Fora do Padrão")]
        ForaDoPadrao = 4,
        [Description("Não Reconhecido")]
        NaoReconhecido = 5,
        [Description("Engate do Reboque")]
        EngateDoReboque = 6
    }

    public enum OrigemChassi {
        Original = 1,
        Remarcado,
        VestigioAdulteracao
    }

    /// <summary>
    /// The members without values number upward, so Substituido is 3 and VestigioAdulteracao is 4.
    /// </summary>
    public enum OrigemMotor {
        Original = 1,
        Remarcado,
        Substituido,
        VestigioAdulteracao
    }

    public enum RemetenteMensagemAnalise {
        Vistoriador = 0,
        Analista = 1
    }

    public enum ResolucaoAnaliseGases {
        Conama71993 = 1,
        Conama4182009
    }

    public enum ResolucaoOpacidade {
        Conama2511999 = 1,
        Conama4182009
    }

    [Serializable]
    public enum ResultadoTeste {
        Aprovado = 1,
        Reprovado = 2,
        NaoAplicavel = 3,
        Desconhecido = 0
    }

    /// <summary>
    /// The members number upward from 1, ending at SendoUtilizada = 7.
    /// </summary>
    public enum SituacaoAutorizacao {
        Ativa = 1,
        Utilizada,
        BloqueadaITL,
        Desativada,
        Vencida,
        Inativa,
        SendoUtilizada
    }

    public enum SituacaoCPSV {
        Aprovado = 1,
        Reprovado,
        Cancelado,
        Vencido
    }

    public enum SituacaoCSV {
        SalvoLocalmente = 1,
        AguardandoPrazo,
        NaoConforme,
        Aceito,
        Desativado,
        Vencido,
        /// <summary>
        /// Conforme and Aceito both equal 4, so a comparison cannot tell them apart.
        /// </summary>
        Conforme = Aceito
    }

    public enum SituacaoCSVSerpro {
        INEXISTENTE = 1,
        NAO_EMITIDO,
        EMITIDO,
        CANCELADO,
        CONSUMIDO
    }

    public enum SituacaoCVC {
        Aprovado = 1,
        Reprovado,
        Cancelado,
        Vencido
    }

    public enum SituacaoDescontaminacao {
        Aprovado = 1,
        Desativado
    }

    /// <summary>
    /// Worked values: SalvoLocalmente 1, AguardandoPrazo 2, NaoConforme 3, Bloqueado 4, Aceito 5,
    /// Desativado 6, Desbloqueado 7. Aprovado and Aprovada equal 5, and Reprovado and Reprovada
    /// equal 3, so the enum has only seven distinct values.
    /// </summary>
    public enum SituacaoLaudo {
        SalvoLocalmente = 1,
        AguardandoPrazo,
        NaoConforme,
        Bloqueado,
        Aceito,
        Desativado,
        Desbloqueado,
        Aprovado = Aceito,
        Aprovada = Aprovado,
        Reprovado = NaoConforme,
        Reprovada = Reprovado
    }

    /// <summary>
    /// AguardadoRetorno is 3 and Cancelada is 5.
    /// </summary>
    public enum SituacaoOrdemServico {
        Aberta = 1,
        Concluida,
        AguardadoRetorno,
        Obsoleta,
        Cancelada
    }

    public enum SituacaoOrgao {
        Ativo = 1,
        Inativo,
        Normal,
        Suspenso
    }

    public enum TipoAnaliseGases {
        CombustivelLiquido = 1,
        GNV,
        /// <summary>
        /// CoLambda is another name for CombustivelLiquido, value 1.
        /// </summary>
        CoLambda = CombustivelLiquido
    }

    /// <summary>
    /// Every value is set explicitly. The values are not contiguous and are not in numeric order,
    /// so position in the list tells nothing about the number.
    /// </summary>
    public enum TipoCategoriaFoto {
        Chassi = 13,
        CNH = 56,
        CRLV = 36,
        Dianteira = 12,
        Etiqueta = 39,
        Extra = 31,
        Hodometro = 30,
        Motor = 10,
        Outros = 22,
        Panoramica = 25,
        PlacaLacre = 40,
        Traseira = 11
    }

    public enum TipoDadosVeiculo {
        Originais = 1,
        Anteriores,
        Atuais,
        /// <summary>
        /// Original equals Originais (1) and PreenchidosVistoriador equals Atuais (3).
        /// </summary>
        Original = Originais,
        PreenchidosVistoriador = Atuais
    }

    public enum SituacaoInstaladorGNV {
        Ativo = 1,
        Suspenso = 2
    }


    public enum TipoMonta
    {
        /// <summary>
        /// 0 is the default for a field that was never set. Media and Grande follow as 2 and 3.
        /// </summary>
        NaoInformado = 0,
        Pequena = 1,
        Media,
        Grande
    }

    public enum TipoOrgao {
        ITL = 1,
        ECV
    }

    #region Certificados Digitais

    public enum TipoCI {
        /// <summary>
        /// Starts at 0, unlike most enums here, so a CI type that was never set reads as
        /// Modificacao.
        /// </summary>
        Modificacao = 0,
        FabricacaoArtesanal = 1,
        GNVInicial = 2,
        GNVRetirada = 3,
        GNVPeriodica = 4,
        Sinistro = 5,
        Acessibilidade = 6,
        ANTT = 7,
        Prototipo = 8
    }

    public enum TipoCIV {
        Inicial = 1,
        Periodica
    }

    public enum TipoCIPP {
        Inicial = 1,
        Periodica = 2,
        Reforma = 3
    }

    public enum TipoLinhaInspecao
    {
        Leve = 1,
        Pesada = 2,
        Mista = 3,
    }

    /// <summary>
    /// The members number upward from 1, ending at GNVRetirada = 9.
    /// </summary>
    public enum TipoCSV {
        Normal = 1,
        Sinistrado,
        GNV,
        GNVInicial,
        FabricacaoArtesanal,
        Acessibilidade,
        CITV,
        ANTT,
        GNVRetirada
    }

    public enum TipoCSVSerpro {
        [Description("ANTT")]
        ANTT = 1,
        [Description("Artesanal")]
        Artesanal,
        [Description("Basculante Periódico")]
        BasculantePeriodico,
        [Description("GNV Periódico")]
        GNVPeriodico,
        [Description("Importação")]
        Importacao,
        [Description("MERCOSUL")]
        Mercosul,
        [Description("Normal")]
        Normal,
        [Description("Protótipo")]
        Prototipo,
        [Description("Sinistrado")]
        Sinistrado
    }

    public enum TipoAlteracaoPermitidaCSVSerpro {
        /// <summary>
        /// Starts at 0; Sinistro ends at 3.
        /// </summary>
        [Description("Modificação")]
        Modificacao = 0,
        [Description("Transformação")]
        Transformacao,
        [Description("Fabricação")]
        Fabricacao,
        [Description("Sinistro")]
        Sinistro
    }

    /// <summary>
    /// CivSalvoLocalmente is 6 and EmAnalise is 7.
    /// </summary>
    public enum SituacaoInspecaoMovel {
        Capturado = 1,
        SalvoLocalmente,
        NaoImpresso,
        Impresso,
        Excluido,
        CivSalvoLocalmente,
        EmAnalise
    }

    public enum TipoCertificadoGLPNumeracao {
        CIV = 0,
        CIPP,
        Selo,
        PlacaInspecao,
    }

    #endregion

    public enum TipoPostoCronotacografo
    {
        Ensaio = 1,
        Selagem
    }

    /// <summary>
    /// Field ids (idCampo of COLUNA_DADOSESPECIFICOS) of the specific data that the CSV integration
    /// database holds. Their numbers are not in the first commit: these take ids that the cylinder
    /// fields of InspecaoCSVSerpro do not use.
    /// </summary>
    public enum CSVSerpro
    {
        AtestadoQualidadeGarrafa = 1,
        CertAutGNVNumero = 2,
        CertAutGNVEmpresa = 3,
        CertAutGNVKit = 4,
        RedutorGNVMarca = 5,
        RedutorGNVNumero = 6,
        Instalador = 7,
        InstaladorNumero = 8,
        CertificadosComponentes = 9,
        PoliciaOrigemVeiculo = 10,
        PoliciaUFOrigemVeiculo = 11,
        PoliciaBOSimilar = 12,
        PoliciaNFCompra = 13,
        PoliciaNFReparo = 14,
        /// <summary>
        /// The second run, 240 to 246, gives a Novo counterpart for each member from
        /// CertAutGNVEmpresa (3) through CertificadosComponentes (9), in the same order.
        /// </summary>
        CertAutGNVEmpresaNovo = 240,
        CertAutGNVKitNovo = 241,
        RedutorGNVMarcaNovo = 242,
        RedutorGNVNumeroNovo = 243,
        InstaladorNovo = 244,
        InstaladorNumeroNovo = 245,
        CertificadosComponentesNovo = 246
    }
}

namespace VistoriaPro.PELSATRA.Negocio {
    /// <summary>
    /// Declared in the outer namespace, not in Enums, so it is referenced without the Enums
    /// namespace.
    /// </summary>
    public enum SistemaAnaliseLaudos {
        Occhio = 1,
        Procede = 2
    }
}
