/*
 * Captures one inspection: identifying numbers read from the vehicle, four photos as raw bytes,
 * inspector details, three flags and a date-time text.
 */
namespace GeradorLaudoSiscsvDominio
{
    public class Vistoria
    {
        private string numeroLacre;
        /// <summary>
        /// Km is text, so the reading is neither parsed nor checked for range.
        /// </summary>
        private string km;
        private string numeroChassi;
        private string vinRegravado;
        private string numeroMotor;
        /// <summary>
        /// Each photo keeps the array reference it is given, and an unset photo is null rather than
        /// an empty array.
        /// </summary>
        private byte[] fotoTraseira;
        private byte[] fotoChassi;
        private byte[] fotoMotor;
        /// <summary>
        /// FotoExtra has no label of its own; the only label with a matching name, RotuloFotoExtra,
        /// lives in Documento, and nothing here ties the two together.
        /// </summary>
        private byte[] fotoExtra;
        private string nomeVistoriador;
        private string matriculaVistoriador;
        private string observacoes;
        /// <summary>
        /// Plaqueta, Recall and DificilAcesso start false and are independent of each other.
        /// </summary>
        private bool plaqueta;
        private bool recall;
        private bool dificilAcesso;
        /// <summary>
        /// The inspection time is stored as text in whatever format the caller uses.
        /// </summary>
        private string dataHoraVistoria;
        public string NumeroLacre { get { return numeroLacre; } set { numeroLacre = value; } }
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
        public bool Plaqueta { get { return plaqueta; } set { plaqueta = value; } }
        public bool Recall { get { return recall; } set { recall = value; } }
        public bool DificilAcesso { get { return dificilAcesso; } set { dificilAcesso = value; } }
        public string DataHoraVistoria { get { return dataHoraVistoria; } set { dataHoraVistoria = value; } }
    }
}
