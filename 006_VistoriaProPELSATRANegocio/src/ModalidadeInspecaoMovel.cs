  namespace VistoriaPro.PELSATRA.Negocio {
    #region ModalidadeInspecaoMovel

    /// <summary>
    /// Enumeração de modalidade na vistoria móvel.
    /// </summary>
    public enum ModalidadeInspecaoMovel {
        /// <summary>
        /// naoinformado
        /// </summary>
        [System.ComponentModel.Description("Não Informada")]
        NaoInformado = 0,

        /// <summary>
        /// fixa
        /// </summary>
        [System.ComponentModel.Description("Fixa")]
        Fixa = 1,

        /// <summary>
        /// revenda
        /// </summary>
        [System.ComponentModel.Description("Revenda")]
        Revenda = 2,

        /// <summary>
        /// seguradora
        /// </summary>
        [System.ComponentModel.Description("Seguradora")]
        Seguradora = 3,

        /// <summary>
        /// financeira
        /// </summary>
        [System.ComponentModel.Description("Financeira")]
        Financeira = 4,

        /// <summary>
        /// paticopublico
        /// </summary>
        [System.ComponentModel.Description("Pátio Público")]
        PaticoPublico = 5,

        /// <summary>
        /// pesado
        /// </summary>
        [System.ComponentModel.Description("Veículo Pesado")]
        Pesado = 6,

        /// <summary>
        /// pesado4a9
        /// </summary>
        [System.ComponentModel.Description("Veículo Pesado 4a9")]
        Pesado4a9 = 7,

        /// <summary>
        /// leilao
        /// </summary>
        [System.ComponentModel.Description("Preparação Leilão")]
        PreparacaoLeilao = 8,

        /// <summary>
        /// Values jump from 8 to 29. Each number is the member's value, so keep them as they are;
        /// renumbering changes what every existing value means. The Description text is the display
        /// name.
        /// </summary>
        [System.ComponentModel.Description("RI")]
        RI = 29,

        /// <summary>
        /// The value is set explicitly, like every member, so it does not depend on the order of
        /// declaration.
        /// </summary>
        [System.ComponentModel.Description("CIV")]
        CIV = 30,

        /// <summary>
        /// A member added after this one without an explicit value would get 32.
        /// </summary>
        [System.ComponentModel.Description("CIPP")]
        CIPP = 31
    }
    #endregion
}
