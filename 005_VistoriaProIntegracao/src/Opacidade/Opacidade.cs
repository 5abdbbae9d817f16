/*
 * Holds one opacity test result: the limit, up to ten measurements with the first four
 * non-nullable, the mean, the maximum and the approval. A new instance starts approved under
 * Conama418_2009. Resolucao251, Resolucao418 and Reprovado are boolean views over Resolucao and
 * Aprovado. Their setters act only on true, so assigning false changes nothing.
 */
namespace VistoriaPro.Integracao.Opacidade
{
    public class Opacidade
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
        /// <summary>
        /// The readers set these as measurement numbers, not as list indexes.
        /// </summary>
        public int PrimeiraMedicao { get; set; }
        public int UltimaMedicao { get; set; }
        public bool Aprovado { get; set; }
        public ResolucaoOpacidade Resolucao { get; set; }
        public string Equipamento { get; set; }

        public Opacidade()
        {
            this.Resolucao = ResolucaoOpacidade.Conama418_2009;
            this.Aprovado = true; 
        }
        public bool Resolucao251
        {
            get { return this.Resolucao == ResolucaoOpacidade.Conama251_1999; }
            set { if (value) this.Resolucao = ResolucaoOpacidade.Conama251_1999; }
        }
        public bool Resolucao418
        {
            get { return this.Resolucao == ResolucaoOpacidade.Conama418_2009; }
            set { if (value) this.Resolucao = ResolucaoOpacidade.Conama418_2009; }
        }
        public bool Reprovado
        {
            get { return !this.Aprovado; }
            set { if (value) this.Aprovado = false; }
        }

        /// <summary>
        /// Read-only text form of Aprovado.
        /// </summary>
        public string Resultado
        {
            get
            {
                return this.Aprovado ? "Aprovado" : "Reprovado";
            }
        }
    }
}
