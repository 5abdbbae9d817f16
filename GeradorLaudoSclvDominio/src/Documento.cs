/*
 * Header data of the SCLV report input held by EntradaLaudoSCLV: two images, the report, SCLV and
 * UGC numbers, issue and expiry texts, status flags and the extra-photo label. Each property reads
 * and writes its own private field with no check, so a new instance has null strings and arrays
 * and false flags until a caller sets them.
 */
namespace GeradorLaudoSclvDominio
{
    public class Documento
    {
        private byte[] logoDETRANBahia;
        private byte[] icoStatusVistoria;
        private string numeroLaudoDETRAN;
        private string numeroSCLV;
        private bool aprovado;
        private bool aprovadoComApontamentos;
        private string numeroUGC;
        private string dataHoraEmissao;
        private string dataValidade;
        private bool diveregenciaDados;
        private bool diveregenciaDadosBIN;
        private bool veiculoComRestricoes;
        private bool procureDETRAN;
        private string rotuloFotoExtra;
        /// <summary>
        /// The byte arrays are kept as the same references given, so changing such an array later
        /// changes what the property returns.
        /// </summary>
        public byte[] LogoDETRANBahia { get { return logoDETRANBahia; } set { logoDETRANBahia = value; } }
        public byte[] IcoStatusVistoria { get { return icoStatusVistoria; } set { icoStatusVistoria = value; } }
        public string NumeroLaudoDETRAN { get { return numeroLaudoDETRAN; } set { numeroLaudoDETRAN = value; } }
        public string NumeroSCLV { get { return numeroSCLV; } set { numeroSCLV = value; } }
        /// <summary>
        /// Aprovado and AprovadoComApontamentos are separate flags; nothing here keeps them
        /// exclusive.
        /// </summary>
        public bool Aprovado { get { return aprovado; } set { aprovado = value; } }
        public bool AprovadoComApontamentos { get { return aprovadoComApontamentos; } set { aprovadoComApontamentos = value; } }
        public string NumeroUGC { get { return numeroUGC; } set { numeroUGC = value; } }
        /// <summary>
        /// Both dates are plain strings, stored as given with no parsing or format check.
        /// </summary>
        public string DataHoraEmissao { get { return dataHoraEmissao; } set { dataHoraEmissao = value; } }
        public string DataValidade { get { return dataValidade; } set { dataValidade = value; } }
        /// <summary>
        /// These four flags are independent of each other and of the approval flags.
        /// </summary>
        public bool DiveregenciaDados { get { return diveregenciaDados; } set { diveregenciaDados = value; } }
        public bool DiveregenciaDadosBIN { get { return diveregenciaDadosBIN; } set { diveregenciaDadosBIN = value; } }
        public bool VeiculoComRestricoes { get { return veiculoComRestricoes; } set { veiculoComRestricoes = value; } }
        public bool ProcureDETRAN { get { return procureDETRAN; } set { procureDETRAN = value; } }
        public string RotuloFotoExtra { get { return rotuloFotoExtra; } set { rotuloFotoExtra = value; } }
    }
}
