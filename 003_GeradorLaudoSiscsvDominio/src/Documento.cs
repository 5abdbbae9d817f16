/*
 * Carries document-level data for one report: two images as raw bytes, identifying and date text,
 * and a set of yes/no flags. Every property only stores and returns its backing field, so nothing
 * is validated, parsed or defaulted beyond the language defaults of null and false.
 */
namespace GeradorLaudoSiscsvDominio
{
    public class Documento
    {
        /// <summary>
        /// Image fields keep the array reference they are given, so a caller that later changes the
        /// array changes what this object returns.
        /// </summary>
        private byte[] logo;
        private byte[] icoStatusVistoria;
        private string numeroLaudo;
        private bool aprovado;
        private string observacao;
        private string numeroUGC;
        /// <summary>
        /// Dates travel as text, so any format, or an empty string, is accepted as is.
        /// </summary>
        private string dataHoraEmissao;
        private string dataValidade;
        /// <summary>
        /// These four flags are independent, and nothing here stops several being true together.
        /// </summary>
        private bool diveregenciaDados;
        private bool diveregenciaDadosBIN;
        private bool veiculoComRestricoes;
        private bool procureDETRAN;
        private string rotuloFotoExtra;
        public byte[] Logo { get { return logo; } set { logo = value; } }
        public byte[] IcoStatusVistoria { get { return icoStatusVistoria; } set { icoStatusVistoria = value; } }
        public string NumeroLaudo { get { return numeroLaudo; } set { numeroLaudo = value; } }
        public bool Aprovado { get { return aprovado; } set { aprovado = value; } }
        public string Observacao { get { return observacao; } set { observacao = value; } }
        public string NumeroUGC { get { return numeroUGC; } set { numeroUGC = value; } }
        public string DataHoraEmissao { get { return dataHoraEmissao; } set { dataHoraEmissao = value; } }
        public string DataValidade { get { return dataValidade; } set { dataValidade = value; } }
        public bool DiveregenciaDados { get { return diveregenciaDados; } set { diveregenciaDados = value; } }
        public bool DiveregenciaDadosBIN { get { return diveregenciaDadosBIN; } set { diveregenciaDadosBIN = value; } }
        public bool VeiculoComRestricoes { get { return veiculoComRestricoes; } set { veiculoComRestricoes = value; } }
        public bool ProcureDETRAN { get { return procureDETRAN; } set { procureDETRAN = value; } }
        public string RotuloFotoExtra { get { return rotuloFotoExtra; } set { rotuloFotoExtra = value; } }
    }
}
