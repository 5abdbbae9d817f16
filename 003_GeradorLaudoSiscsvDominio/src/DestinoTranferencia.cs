/*
 * Holds a Municipio and UF pair as plain text, with no checks, defaulting to null.
 */
namespace GeradorLaudoSiscsvDominio
{
    public class DestinoTranferencia
    {
        private string municipio;
        private string uF;
        public string Municipio { get { return municipio; } set { municipio = value; } }
        public string UF { get { return uF; } set { uF = value; } }
    }
}
