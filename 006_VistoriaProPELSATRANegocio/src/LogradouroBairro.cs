/*
 * Holds one neighbourhood name returned by the CEP neighbourhood search.
 */
namespace VistoriaPro.PELSATRA.Negocio
{
    public class LogradouroBairro
    {
        public string Nome { get; set; }
    }
}
