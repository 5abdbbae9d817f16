/*
 * Holds one exhaust-gas reading: idle and high-speed rpm, HC, CO and dilution, plus the test's
 * standard, equipment and result. Rpm and result are nullable; the high-speed gas values stay 0
 * when the source lacks them.
 */
namespace VistoriaPro.Integracao.AnaliseGases
{
    public class DadosAnaliseGases
    {
        #region Propriedades

        public TipoAnaliseGases Tipo { get; set; }

        public int? RotacaoMarchaLenta { get; set; }

        public int? RotacaoMarchaAlta { get; set; }

        public int HCMarchaLenta { get; set; }

        public int HCMarchaAlta { get; set; }

        public decimal COMarchaLenta { get; set; }

        public decimal COMarchaAlta { get; set; }

        public decimal DiluicaoMarchaLenta { get; set; }

        public decimal DiluicaoMarchaAlta { get; set; }

        public ResolucaoAnaliseGases Resolucao { get; set; }

        public bool? Aprovado { get; set; }

        public string Equipamento { get; set; }

        #endregion
    }
}
