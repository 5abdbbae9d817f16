using System.Linq;

namespace UGC.Comum.Negocio.Dominio
{
    /// <summary>
    /// Número do CPF.
    /// </summary>
    public struct NumeroCPF
    {
        /// <summary>
        /// Exactly 11 digits, not all the same, whose two last digits are the check digits of
        /// the nine before them (modulo 11). Punctuation, null and blank fail.
        /// </summary>
        public static bool Validar(string cpf)
        {
            if (cpf == null || cpf.Length != 11 || !cpf.All(c => c >= '0' && c <= '9') || cpf.Distinct().Count() == 1)
                return false;

            return Digito(cpf, 9) == cpf[9] - '0' && Digito(cpf, 10) == cpf[10] - '0';
        }

        /// <summary>
        /// Check digit of the first n digits, weighted n+1 down to 2.
        /// </summary>
        private static int Digito(string cpf, int n)
        {
            int soma = 0;
            for (int i = 0; i < n; i++)
                soma += (cpf[i] - '0') * (n + 1 - i);

            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
    }
}
