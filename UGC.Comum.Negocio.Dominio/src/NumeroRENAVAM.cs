using System;
using System.Linq;

namespace UGC.Comum.Negocio.Dominio
{
    /// <summary>
    /// Número do RENAVAM: 11 dígitos, o último verificador.
    /// </summary>
    [Serializable]
    public struct NumeroRENAVAM
    {
        /// <summary>
        /// RENAVAM padrão, usado quando o veículo não tem um informado.
        /// </summary>
        public const string Padrao11Digitos = "00000000000";

        private string _valor;

        /// <summary>
        /// Null and blank are kept as they are; any other value must pass Validar, or
        /// ArgumentException is thrown.
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set
            {
                if (!string.IsNullOrWhiteSpace(value) && !Validar(value))
                    throw new ArgumentException("RENAVAM inválido");

                _valor = value;
            }
        }

        /// <summary>
        /// Up to 11 digits, the shorter old numbers read as zero-padded on the left. The first
        /// ten digits are weighted 3,2,9,8,7,6,5,4,3,2; the sum times 10 modulo 11 (10 counting
        /// as 0) must equal the last digit. Null, blank or anything else that is not a digit
        /// fails.
        /// </summary>
        public static bool Validar(string renavam)
        {
            if (string.IsNullOrWhiteSpace(renavam) || renavam.Length > 11 || !renavam.All(c => c >= '0' && c <= '9'))
                return false;

            string numero = renavam.PadLeft(11, '0');
            int[] pesos = { 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            int soma = 0;
            for (int i = 0; i < 10; i++)
                soma += (numero[i] - '0') * pesos[i];

            int digito = soma * 10 % 11;
            if (digito == 10) digito = 0;
            return digito == numero[10] - '0';
        }

        public static implicit operator NumeroRENAVAM(string renavam)
        {
            return new NumeroRENAVAM { Valor = renavam };
        }

        public static implicit operator string(NumeroRENAVAM renavam)
        {
            // A default instance converts to null.
            return renavam._valor;
        }

        public override string ToString()
        {
            return _valor;
        }
    }
}
