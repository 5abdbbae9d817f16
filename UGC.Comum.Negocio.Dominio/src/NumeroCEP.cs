using System.Text.RegularExpressions;

namespace UGC.Comum.Negocio.Dominio
{
    /// <summary>
    /// Número do CEP.
    /// </summary>
    public struct NumeroCEP
    {
        /// <summary>
        /// Eight digits, with or without the hyphen after the fifth ("01310100", "01310-100").
        /// Null, blank and any other form fail.
        /// </summary>
        public static bool Validar(string cep)
        {
            return cep != null && Regex.IsMatch(cep, "^[0-9]{5}-?[0-9]{3}$");
        }
    }
}
