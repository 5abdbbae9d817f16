using System.Linq;

namespace UGC.Comum.Negocio.Dominio
{
    /// <summary>
    /// Número do CNPJ.
    /// </summary>
    public struct NumeroCNPJ
    {
        /// <summary>
        /// Exactly 14 digits, not all the same, whose two last digits are the check digits of
        /// the twelve before them (modulo 11, weights 2 to 9 from the right). Punctuation, null
        /// and blank fail.
        /// </summary>
        public static bool Validar(string cnpj)
        {
            if (cnpj == null || cnpj.Length != 14 || !cnpj.All(c => c >= '0' && c <= '9') || cnpj.Distinct().Count() == 1)
                return false;

            return Digito(cnpj, 12) == cnpj[12] - '0' && Digito(cnpj, 13) == cnpj[13] - '0';
        }

        private static int Digito(string cnpj, int n)
        {
            int soma = 0;
            int peso = 2;
            for (int i = n - 1; i >= 0; i--)
            {
                soma += (cnpj[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }

            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
    }
}
