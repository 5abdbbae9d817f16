/*
 * Wraps a vehicle plate string and checks it when assigned: Valor accepts null or a string that
 * passes Validar, and throws ArgumentException otherwise. Implicit conversions let strings and
 * plates be used in place of each other.
 */
using System;
using System.Text.RegularExpressions;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// The default struct value has a null _valor, so Vazio is true and ToString returns null.
    /// </summary>
    [Serializable]
    public struct NumeroPlaca
    {
        public const string Mascara = ">AAAAAAA";

        private string _valor;

        public string Valor
        {
            get { return _valor; }
            set
            {
                // Null is allowed, but an empty string fails Validar and throws.
                if (value == null || Validar(value))
                {
                    _valor = value;
                }
                else
                {
                    throw new ArgumentException("Placa inválida");
                }
            }
        }

        public bool Vazio
        {
            get { return string.IsNullOrEmpty(Valor); }
        }

        public static bool Validar(string placa)
        {
            if (!String.IsNullOrWhiteSpace(placa))
            {
                // The pattern is three capital letters and then four capital letters or digits.
                // "ABC1D23" and "ABC1234" pass, while "abc1234" and "ABC-1234" fail, because the
                // pattern is case-sensitive and allows no separator.
                Regex regex = new Regex("^[A-Z]{3}[0-9A-Z]{4}$");
                return regex.IsMatch(placa);
            }
            return false;
        }

        /// <summary>
        /// Goes through the Valor setter, so converting an invalid string throws at the point of
        /// conversion.
        /// </summary>
        public static implicit operator NumeroPlaca(string valor)
        {
            return new NumeroPlaca { Valor = valor };
        }

        public static implicit operator string(NumeroPlaca placa)
        {
            return placa._valor;
        }

        public override string ToString()
        {
            return _valor;
        }
    }
}
