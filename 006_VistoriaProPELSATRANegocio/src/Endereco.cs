/*
 * Plain street address holder: neighbourhood, street, integer number and complement.
 */
namespace VistoriaPro.PELSATRA.Negocio
{
    public class Endereco
    {
        public string Bairro { get; set; }
        public string Logradouro { get; set; }
        public int Numero { get; set; }
        public string Complemento { get; set; }
    }
}
