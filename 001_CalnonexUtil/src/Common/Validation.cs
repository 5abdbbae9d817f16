/*
 * Checks CPF and CNPJ numbers by recomputing their two mod-11 check digits from the leading digits
 * and comparing them with the input's last two digits. The two static methods are independent.
 * ValidaCPF strips separators before checking, while ValidaCNPJ expects bare digits.
 */
using System;

namespace Calnonex.Util.Common
{
    public class Validation
    {
        #region Métodos de validação

        public static bool ValidaCPF(string CPF)
        {
            int d1, d2;
            int soma = 0;
            string nDigResult = "";
            string digitoVerificador = "";
            string cpf = CPF;
            System.Int32[] multiplicador1 = new int[9] { 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            System.Int32[] multiplicador2 = new int[10] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] numero = new int[11];
            bool valida = false;

            // Dots, hyphens and both kinds of slash are removed, so formatted input is accepted. A
            // null argument throws here instead of returning false.
            cpf = CPF.Replace(".", "").Replace("-", "").Replace("/", "").Replace("\\", "");

            if (cpf.Length != 11)
                return false;

            // A string of one repeated digit passes the arithmetic below, so each is rejected
            // here. For example, 11111111111 gives a first sum of 54, and 54 % 11 = 10, so d1 = 1;
            // the second sum is 65, 65 % 11 = 10, so d2 = 1.
            switch (cpf)
            {
                case "11111111111": return (false);
                case "00000000000": return (false);
                case "22222222222": return (false);
                case "33333333333": return (false);
                case "44444444444": return (false);
                case "55555555555": return (false);
                case "66666666666": return (false);
                case "77777777777": return (false);
                case "88888888888": return (false);
                case "99999999999": return (false);
            }

            // A character that doesn't parse as a number, such as a letter or a space, makes
            // Convert.ToInt32 throw, and the method returns false.
            try
            {
                numero[0] = Convert.ToInt32(cpf.Substring(0, 1));
                numero[1] = Convert.ToInt32(cpf.Substring(1, 1));
                numero[2] = Convert.ToInt32(cpf.Substring(2, 1));
                numero[3] = Convert.ToInt32(cpf.Substring(3, 1));
                numero[4] = Convert.ToInt32(cpf.Substring(4, 1));
                numero[5] = Convert.ToInt32(cpf.Substring(5, 1));
                numero[6] = Convert.ToInt32(cpf.Substring(6, 1));
                numero[7] = Convert.ToInt32(cpf.Substring(7, 1));
                numero[8] = Convert.ToInt32(cpf.Substring(8, 1));
                numero[9] = Convert.ToInt32(cpf.Substring(9, 1));
                numero[10] = Convert.ToInt32(cpf.Substring(10, 1));
            }
            catch
            {
                return false;
            }

            // For the first check digit, the first nine digits are weighted 10 down to 2.
            for (int i = 0; i <= multiplicador1.GetUpperBound(0); i++)
            {
                soma += multiplicador1[i] * Convert.ToInt32(numero[i]);
            }

            int resto = soma % 11;

            // A remainder of 0 or 1 gives digit 0; any other remainder gives 11 minus it. For
            // example, a sum of 300 gives 300 % 11 = 3, so d1 = 8.
            if ((resto == 1) || (resto == 0))
            {
                d1 = 0;
            }
            else
            {
                d1 = 11 - resto;
            }

            soma = 0;
            // The second sum weights the first ten digits 11 down to 2 and uses the supplied tenth
            // digit rather than d1. If the two differ, the comparison below fails anyway.
            for (int i = 0; i <= multiplicador2.GetUpperBound(0); i++)
            {
                soma += multiplicador2[i] * Convert.ToInt32(numero[i]);
            }

            resto = soma % 11;

            if ((resto == 1) || (resto == 0))
            {
                d2 = 0;
            }
            else
            {
                d2 = 11 - resto;
            }

            digitoVerificador = d1.ToString() + d2.ToString();
            nDigResult = numero[9].ToString() + numero[10].ToString();

            // Both computed digits are compared, as a two-character string, with the digits at
            // positions 9 and 10.
            if (digitoVerificador == nDigResult)
            {
                valida = true;
            }
            else
            {
                valida = false;
            }

            return valida;
        }

        public static bool ValidaCNPJ(string cnpj)
        {
            // No separators are stripped, so only 14 bare digits can match. A non-digit makes
            // Convert.ToInt16 throw, and that exception is not caught. The last two characters are
            // the check digits.
            if (cnpj.Length != 14)
                return false;

            string digito = cnpj.Substring(12, 2);
            cnpj = cnpj.Substring(0, 12);
            string strDigVerificador;

            int soma1 = 0;
            int soma2 = 0;
            string soma;
            int result1;
            int result2;
            int indice;
            int peso1 = 2;

            // The loop walks the 12 base digits right to left while the weight cycles through
            // 2..9. soma1 takes the current weight. soma2 takes the next one, starting at 3, which
            // is the first weighting shifted by one place.
            for (indice = 11; indice >= 0; indice--)
            {
                strDigVerificador = cnpj.Substring(indice, 1);
                int indicador = Convert.ToInt16(strDigVerificador);
                int peso = peso1;
                peso1 = (peso1 < 9) ? peso1 + 1 : 2;

                soma1 += indicador * peso;
                soma2 += indicador * peso1;
            }

            soma1 = soma1 % 11;
            result1 = (soma1 < 2) ? 0 : 11 - soma1;

            // The first check digit sits at weight 2 in the second sum, so 2 * result1 is added
            // before the mod.
            soma2 = (soma2 + (2 * result1)) % 11;
            result2 = (soma2 < 2) ? 0 : 11 - soma2;

            soma = result1.ToString() + result2.ToString();

            return (digito == soma);
        }
        #endregion
    }
}
