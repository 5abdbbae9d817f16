/*
 * Carries six decimal measurements (alignment, brake and suspension imbalance, brake efficiency,
 * parking brake, axle position) copied from the UGC service object.
 */
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio {
    public class MedicaoCSVSerpro {
        public decimal AlinhamentoRodas { get; set; }

        public decimal DesequilibrioFreios { get; set; }

        public decimal DesequilibrioSuspensao { get; set; }

        public decimal EficienciaFreios { get; set; }

        public decimal FreioEstacionamento { get; set; }

        public decimal PosicaoEixo { get; set; }

        /// <summary>
        /// The only constructor, so every instance comes from a service object. Values are copied
        /// without rounding or checks, and a null argument throws NullReferenceException.
        /// </summary>
        public MedicaoCSVSerpro(VistoriaPro.PELSATRA.Servicos.UGC.MedicaoCSVSerpro e) {
            this.AlinhamentoRodas = e.AlinhamentoRodas;
            this.DesequilibrioFreios = e.DesequilibrioFreios;
            this.DesequilibrioSuspensao = e.DesequilibrioSuspensao;
            this.EficienciaFreios = e.EficienciaFreios;
            this.FreioEstacionamento = e.FreioEstacionamento;
            this.PosicaoEixo = e.PosicaoEixo;
        }
    }
}
