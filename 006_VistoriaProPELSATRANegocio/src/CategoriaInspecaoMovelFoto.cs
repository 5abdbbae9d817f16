namespace VistoriaPro.PELSATRA.Negocio {
    #region CategoriaInspecaoMovelFoto

    /// <summary>
    /// Enumeração de categoria de imagens na vistoria móvel.
    /// </summary>
    public enum CategoriaInspecaoMovelFoto {
        /// <summary>
        /// 01
        /// </summary>
        CilindroGNV = 1,

        /// <summary>
        /// 02
        /// </summary>
        LateralCilindroGNV = 2,

        /// <summary>
        /// 04
        /// </summary>
        EixoDianteiro = 4,

        /// <summary>
        /// 05
        /// </summary>
        EixoTraseiro = 5,

        /// <summary>
        /// 06
        /// </summary>
        TerceiroEixo = 6,

        /// <summary>
        /// 07
        /// </summary>
        AlivioPesoEixo = 7,

        /// <summary>
        /// 08
        /// </summary>
        PlaquetaParachoque = 8,

        /// <summary>
        /// 09
        /// </summary>
        PinoReiMesa = 9,

        /// <summary>
        /// 10
        /// </summary>
        Motor = 10,

        /// <summary>
        /// 11
        /// </summary>
        Traseira = 11,

        /// <summary>
        /// 12
        /// </summary>
        Dianteira = 12,

        /// <summary>
        /// 13
        /// </summary>
        Chassi = 13,

        /// <summary>
        /// 14
        /// </summary>
        QuintaRoda = 14,

        /// <summary>
        /// 15
        /// </summary>
        PinoRei = 15,

        /// <summary>
        /// 16
        /// </summary>
        EmpenamentoDesgasteMesa = 16,

        /// <summary>
        /// 17
        /// </summary>
        EsquadroPosicaoPino = 17,

        /// <summary>
        /// 18
        /// </summary>
        PneusEixoTraseiro = 18,

        /// <summary>
        /// 19
        /// </summary>
        AlivioPeso = 19,

        /// <summary>
        /// 20
        /// </summary>
        FaixasRefletivas = 20,

        /// <summary>
        /// 22
        /// </summary>
        Outros = 22,

        /// <summary>
        /// 24
        /// </summary>
        PinoReieMesa = 24,

        /// <summary>
        /// 25
        /// </summary>
        Panoramica = 25,

        /// <summary>
        /// 26
        /// </summary>
        Placa = 26,

        /// <summary>
        /// 27
        /// </summary>
        EnsaioPressao = 27,

        /// <summary>
        /// 28
        /// </summary>
        InspecaoInterna = 28,

        /// <summary>
        /// 29
        /// </summary>
        PlacaIdentificacaoInspecao = 29,

        /// <summary>
        /// 30
        /// </summary>
        Hodometro = 30,

        /// <summary>
        /// 31
        /// </summary>
        Extra = 31,

        /// <summary>
        /// 32
        /// </summary>
        CompartimentoMotor = 32,

        /// <summary>
        /// 35
        /// </summary>
        Pneus = 35,

        /// <summary>
        /// 36
        /// </summary>
        CRLV = 36,

        /// <summary>
        /// 39
        /// </summary>
        Etiqueta = 39,

        /// <summary>
        /// 40
        /// </summary>
        Lacre = 40,

        /// <summary>
        /// 41
        /// </summary>
        LateralEsquerda = 41,

        /// <summary>
        /// 42
        /// </summary>
        LateralDireita = 42,

        /// <summary>
        /// 47
        /// </summary>
        PneusEixoDianteiro = 47,

        /// <summary>
        /// 48
        /// </summary>
        ChapaIdentificacao = 48,

        /// <summary>
        /// 49
        /// </summary>
        ParaChoque = 49,

        /// <summary>
        /// 50
        /// </summary>
        CIPPFrente = 50,

        /// <summary>
        /// 51
        /// </summary>
        CIPPVerso = 51,

        /// <summary>
        /// 52
        /// </summary>
        PlacaFabricante = 52,

        /// <summary>
        /// 56
        /// </summary>
        CNH = 56,

        /// <summary>
        /// 71
        /// </summary>
        PneusEixo3 = 71,

        /// <summary>
        /// 72
        /// </summary>
        PneusEixo4 = 72,

        /// <summary>
        /// 73
        /// </summary>
        FrenagemMotocicleta = 73,

        /// <summary>
        /// 74
        /// </summary>
        EtiquetaCinto = 74,

        /// <summary>
        /// 75
        /// </summary>
        Plaqueta = 75,

        /// <summary>
        /// 76
        /// </summary>
        PortaMalas = 76,

        /// <summary>
        /// 77
        /// </summary>
        NMotor = 77,

        /// <summary>
        /// 78
        /// </summary>
        Manometro = 78,

        /// <summary>
        /// 79
        /// </summary>
        VeiculoTraseira = 79,

        /// <summary>
        /// 80
        /// </summary>
        PortaPlacas = 80,

        /// <summary>
        /// 81
        /// </summary>
        CopiaCIV = 81,

        /// <summary>
        /// 83
        /// </summary>
        QRCodeTraseiro = 83,

        /// <summary>
        /// 84
        /// </summary>
        QRCodeDianteiro = 84,

        /// <summary>
        /// 85
        /// </summary>
        PlacaCortada = 85,

        /// <summary>
        /// 86
        /// </summary>
        LacreCortado = 86,

        /// <summary>
        /// 87
        /// </summary>
        ChassiIntacto = 87,

        /// <summary>
        /// 88
        /// </summary>
        ChassiDescaracterizado = 88,

        /// <summary>
        /// 89
        /// </summary>
        CRVFrente = 89,

        /// <summary>
        /// 90
        /// </summary>
        CRVVerso = 90,

        /// <summary>
        /// 91
        /// </summary>
        DocumentoSolicitante = 91,

        /// <summary>
        /// 92
        /// </summary>
        DianteiraComParaBrisas = 92,

        /// <summary>
        /// 93
        /// </summary>
        MacacoChaveRodaTriangulo = 93,

        /// <summary>
        /// 94
        /// </summary>
        Estepe = 94,

        /// <summary>
        /// 95
        /// </summary>
        PneuTraseiroEsquerdo = 95,

        /// <summary>
        /// 96
        /// </summary>
        PneuDianteiroEsquerdo = 96,

        /// <summary>
        /// 97
        /// </summary>
        PneuDianteiroDireito = 97,

        /// <summary>
        /// 98
        /// </summary>
        PneuTraseiroDireito = 98,

        /// <summary>
        /// 99
        /// </summary>
        NumeroChassi = 99,

        /// <summary>
        /// 100
        /// </summary>
        NumeroMotor = 100,

        /// <summary>
        /// 101
        /// </summary>
        CRVCRLV = 101,

        /// <summary>
        /// 102
        /// </summary>
        DocumentoResponsavel = 102,

        /// <summary>
        /// 103
        /// </summary>
        DianteiraLateralDireita45 = 103,

        /// <summary>
        /// 104
        /// </summary>
        DianteiraEsquerda45 = 104,

        /// <summary>
        /// 105
        /// </summary>
        TraseiraLateralEsquerda45 = 105,

        /// <summary>
        /// 106
        /// </summary>
        TraseiraDireita45 = 106,

        /// <summary>
        /// 107
        /// </summary>
        ParabrisaExterno = 107,

        /// <summary>
        /// 108
        /// </summary>
        ParabrisaInterno = 108,

        /// <summary>
        /// 109
        /// </summary>
        CompartimentoPortaMalas = 109,

        /// <summary>
        /// 110
        /// </summary>
        EtiquetaCompartimentoMotor = 110,

        /// <summary>
        /// 111
        /// </summary>
        EtiquetaBatentePorta = 111,

        /// <summary>
        /// 112
        /// </summary>
        VISVidroDianteiro = 112,

        /// <summary>
        /// 113
        /// </summary>
        VISVidroLateralEsquerdo = 113,

        /// <summary>
        /// 114
        /// </summary>
        VISVidroTraseiro = 114,

        /// <summary>
        /// 115
        /// </summary>
        VISVidroLateralDireito = 115,

        /// <summary>
        /// 116
        /// </summary>
        PlacaTraseira = 116,

        /// <summary>
        /// 117
        /// </summary>
        Lacre2 = 117,

        /// <summary>
        /// 118
        /// </summary>
        PlacaDianteira = 118,

        /// <summary>
        /// 119
        /// </summary>
        SeloGNV = 119,

        /// <summary>
        /// 120
        /// </summary>
        LaudoCSV = 120,

        /// <summary>
        /// 121
        /// </summary>
        CRR = 121,

        /// <summary>
        /// 122
        /// </summary>
        OfícioLiberacao = 122,

        /// <summary>
        /// 123
        /// </summary>
        ItemRegularizado = 123,

        /// <summary>
        /// 124
        /// </summary>
        VISVidro = 124,

        /// <summary>
        /// 125
        /// </summary>
        SegundoChassi = 125,

        /// <summary>
        /// 126
        /// </summary>
        Condutor = 126,

        /// <summary>
        /// 131
        /// </summary>
        ResultadoLinhaInspecao = 131,

        /// <summary>
        /// 141
        /// </summary>
        PlacaDescaracterizada = 141,

        /// <summary>
        /// 142
        /// </summary>
        CRVDescaracterizado = 142,

        /// <summary>
        /// 147
        /// </summary>
        FrenteCIV = 147,

        /// <summary>
        /// 148
        /// </summary>
        VersoCIV = 148,

        /// <summary>
        /// 149
        /// </summary>
        QuartoEixo = 149,

        /// <summary>
        /// 150
        /// </summary>
        QuintoEixo = 150,

        /// <summary>
        /// 151
        /// </summary>
        RelatorioAnaliseGases = 151,

        /// <summary>
        /// 152
        /// </summary>
        RelatorioOpacidade = 152,

        /// <summary>
        /// 153
        /// </summary>
        RelatorioRuido = 153,

        /// <summary>
        /// 154
        /// </summary>
        RelatorioLinhaInspecao = 154,

        /// <summary>
        /// 155
        /// </summary>
        SeloGNVImpresso = 155,

        /// <summary>
        /// 156
        /// </summary>
        LateralEsquerdaFaixasRefletivas = 156,

        /// <summary>
        /// 157
        /// </summary>
        LateralDireitaFaixasRefletivas = 157,

        /// <summary>
        /// 158
        /// </summary>
        UsoInterno = 158
    }

    #endregion
}
