/*
 * Data of the inspecting company for the report input: logo bytes, name, CNPJ, address, ordinance
 * text with its validity label and value, and location and phone fields. Each property is a plain
 * wrapper over its field with no check, so a new instance, as EntradaLaudoSCLV creates, has every
 * member null.
 */
namespace GeradorLaudoSclvDominio
{
    public class ECV
    {
        private byte[] logoECV;
        private string razaoSocial;
        private string cNPJ;
        private string endereco;
        private string portaria;
        private string labelValidadePortaria;
        private string validadePortaria;
        private string municipio;
        private string uF;
        private string cEP;
        private string telefone;
        public byte[] LogoECV { get { return logoECV; } set { logoECV = value; } }
        public string RazaoSocial { get { return razaoSocial; } set { razaoSocial = value; } }
        /// <summary>
        /// CNPJ and CEP are plain strings; nothing here runs NumeroCNPJ or NumeroCEP validation or
        /// strips punctuation.
        /// </summary>
        public string CNPJ { get { return cNPJ; } set { cNPJ = value; } }
        public string Endereco { get { return endereco; } set { endereco = value; } }
        public string Portaria { get { return portaria; } set { portaria = value; } }
        public string LabelValidadePortaria { get { return labelValidadePortaria; } set { labelValidadePortaria = value; } }
        public string ValidadePortaria { get { return validadePortaria; } set { validadePortaria = value; } }
        public string Municipio { get { return municipio; } set { municipio = value; } }
        public string UF { get { return uF; } set { uF = value; } }
        public string CEP { get { return cEP; } set { cEP = value; } }
        public string Telefone { get { return telefone; } set { telefone = value; } }
    }
}
