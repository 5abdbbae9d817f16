using System;

namespace UGC.Comum.Negocio.Dominio
{
    /// <summary>
    /// Número de chassi do veículo.
    /// </summary>
    [Serializable]
    public struct NumeroChassi
    {
        private string _valor;

        /// <summary>
        /// Null and blank are kept as they are; any other value must have 21 characters or
        /// fewer, or ArgumentException is thrown.
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set
            {
                if (!string.IsNullOrWhiteSpace(value) && value.Length > 21)
                    throw new ArgumentException("Número de chassi inválido");

                _valor = value;
            }
        }

        public static implicit operator NumeroChassi(string chassi)
        {
            return new NumeroChassi { Valor = chassi };
        }

        public static implicit operator string(NumeroChassi chassi)
        {
            // A default instance converts to null.
            return chassi._valor;
        }

        public override string ToString()
        {
            return _valor;
        }
    }
}
