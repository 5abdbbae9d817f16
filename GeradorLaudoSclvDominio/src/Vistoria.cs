/*
 * Inspection data for the report input: seal number, odometer text, chassis and engine
 * identifiers, four photos as bytes, inspector name and registration, notes, three flags, the
 * inspection date-time text and the plate and seal remark. Every member is a plain field behind a
 * get/set property with no check, so a new instance has null references and false flags.
 */
namespace GeradorLaudoSclvDominio
{
    public class Vistoria
    {
        private string numeroLacre;
        private string km;
        /// <summary>
        /// This is a plain string, not the NumeroChassi struct, so that struct's 21-character limit
        /// is not applied on this path.
        /// </summary>
        private string numeroChassi;
        private string vinRegravado;
        private string numeroMotor;
        /// <summary>
        /// Photos are held as the byte arrays given, by reference; no decoding, size check or JPEG
        /// conversion happens here.
        /// </summary>
        private byte[] fotoTraseira;
        private byte[] fotoChassi;
        private byte[] fotoMotor;
        private byte[] fotoExtra;
        private string nomeVistoriador;
        private string matriculaVistoriador;
        private string observacoes;
        private bool plaqueta;
        private bool recall;
        private bool dificilAcesso;
        private string dataHoraVistoria;
        private string apontamentoPlacaLacre;
        private string mensagemApontamentoPlacaLacre;
        public string NumeroLacre { get { return numeroLacre; } set { numeroLacre = value; } }
        /// <summary>
        /// Km is text, so a value such as "12.345" is kept exactly as written, with no numeric
        /// parse.
        /// </summary>
        public string Km { get { return km; } set { km = value; } }
        public string NumeroChassi { get { return numeroChassi; } set { numeroChassi = value; } }
        public string VinRegravado { get { return vinRegravado; } set { vinRegravado = value; } }
        public string NumeroMotor { get { return numeroMotor; } set { numeroMotor = value; } }
        public byte[] FotoTraseira { get { return fotoTraseira; } set { fotoTraseira = value; } }
        public byte[] FotoChassi { get { return fotoChassi; } set { fotoChassi = value; } }
        public byte[] FotoMotor { get { return fotoMotor; } set { fotoMotor = value; } }
        public byte[] FotoExtra { get { return fotoExtra; } set { fotoExtra = value; } }
        public string NomeVistoriador { get { return nomeVistoriador; } set { nomeVistoriador = value; } }
        public string MatriculaVistoriador { get { return matriculaVistoriador; } set { matriculaVistoriador = value; } }
        public string Observacoes { get { return observacoes; } set { observacoes = value; } }
        /// <summary>
        /// Plaqueta, Recall and DificilAcesso are independent flags, false on a new instance.
        /// </summary>
        public bool Plaqueta { get { return plaqueta; } set { plaqueta = value; } }
        public bool Recall { get { return recall; } set { recall = value; } }
        public bool DificilAcesso { get { return dificilAcesso; } set { dificilAcesso = value; } }
        public string DataHoraVistoria { get { return dataHoraVistoria; } set { dataHoraVistoria = value; } }
        /// <summary>
        /// Text printed beside the plate and seal data; the message below, when given, is shown in red.
        /// </summary>
        public string ApontamentoPlacaLacre { get { return apontamentoPlacaLacre; } set { apontamentoPlacaLacre = value; } }
        /// <summary>
        /// Holds the message text only; nothing here ties it to ApontamentoPlacaLacre, so either
        /// can be set without the other.
        /// </summary>
        public string MensagemApontamentoPlacaLacre { get { return mensagemApontamentoPlacaLacre; } set { mensagemApontamentoPlacaLacre = value; } }
    }
}
