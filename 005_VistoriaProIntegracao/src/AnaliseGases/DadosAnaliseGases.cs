namespace VistoriaPro.Integracao.AnaliseGases {
    /// <summary>
    /// One gas-analysis reading: idle and high-speed values for one test. A high-speed field stays
    /// null when the source has no such reading.
    /// </summary>
    public class DadosAnaliseGases {
        public ResolucaoAnaliseGases Resolucao { get; set; }
        public string Equipamento { get; set; }
        public TipoAnaliseGases Tipo { get; set; }
        public bool? Aprovado { get; set; }

        public int? RotacaoMarchaLenta { get; set; }
        public int? RotacaoMarchaAlta { get; set; }

        public int? HCMarchaLenta { get; set; }
        public int? HCMarchaAlta { get; set; }

        public decimal? COMarchaLenta { get; set; }
        public decimal? COMarchaAlta { get; set; }

        public decimal? DiluicaoMarchaLenta { get; set; }
        public decimal? DiluicaoMarchaAlta { get; set; }
    }
}
