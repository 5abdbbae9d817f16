/*
 * Holds one rejection reason as four strings (code, defect code, defect name, extra information).
 * It starts empty or is copied from the UGC service type of the same name.
 */
using VistoriaPro.PELSATRA.Negocio;

namespace VistoriaPro.PELSATRA.Negocio {
    public class MotivoReprovacaoCSV {
        public string Codigo { get; set; }

        public string CodigoDefeito { get; set; }

        public string InformacaoAdicional { get; set; }

        public string NomeDefeito { get; set; }

        public MotivoReprovacaoCSV() {
        }

        /// <summary>
        /// Copies the four strings unchanged. A null argument throws NullReferenceException.
        /// </summary>
        public MotivoReprovacaoCSV(VistoriaPro.PELSATRA.Servicos.UGC.MotivoReprovacaoCSV e) {
            this.Codigo = e.Codigo;
            this.CodigoDefeito = e.CodigoDefeito;
            this.InformacaoAdicional = e.InformacaoAdicional;
            this.NomeDefeito = e.NomeDefeito;
        }
    }
}
