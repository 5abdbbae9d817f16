/*
 * Holds one boolean per vehicle flag as plain settable properties. No reading or processing
 * happens here, so the code that reads the source must set each flag.
 */
using VistoriaPro.PELSATRA.Negocio.Enums;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe para leitura e processamento das sinalizações do serviço do DENATRAN
    /// </summary>
    public class SinalizacaoCSV
    {
        /// <summary>
        /// Every flag defaults to false, so a new instance reports nothing until set.
        /// </summary>
        public bool Alarme { get; set; }
        public bool Leilao { get; set; }
        public bool PendenciaEmissaoCRV { get; set; }
        public bool Recall { get; set; }
        public bool RestricaoCirculacao { get; set; }
        public bool RestricaoLicenciamento { get; set; }
        public bool RestricaoTransferencia { get; set; }
        public bool RestricaoPenhora { get; set; }
        public bool RFB { get; set; }
        public bool RouboFurto { get; set; }
        public bool GrandeMonta { get; set; }
        public bool MediaMonta { get; set; }
        public bool Recuperado { get; set; }
    }
}
