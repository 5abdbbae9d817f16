/*
 * Owner data for the report input, every member a string kept as given. CPF_CNPJ is a single
 * string with no length or digit check; NumeroCPF and NumeroCNPJ are not called here.
 */
namespace GeradorLaudoSclvDominio
{
    public class Proprietario
    {
        private string nome;
        private string cPF_CNPJ;
        private string endereco;
        private string cEP;
        private string municipio;
        private string uF;
        public string Nome { get { return nome; } set { nome = value; } }
        public string CPF_CNPJ { get { return cPF_CNPJ; } set { cPF_CNPJ = value; } }
        public string Endereco { get { return endereco; } set { endereco = value; } }
        public string CEP { get { return cEP; } set { cEP = value; } }
        public string Municipio { get { return municipio; } set { municipio = value; } }
        public string UF { get { return uF; } set { uF = value; } }
    }
}
