using System;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Struct que representa o número de chassi.
    /// </summary>
    [Serializable]
    public struct NumeroChassiNovo
    {
        /// <summary>
        /// Campo que armazena o valor do número de chassi.
        /// </summary>
        private string _valor;

        /// <summary>
        /// Obtém ou define o valor do número de chassi.
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set
            {
                // Null skips validation, so a null value is stored and the instance then reads as
                // empty.
                if (value != null && !Validar(value))
                    throw new ArgumentException("Número de chassi inválido");

                _valor = value;
            }
        }

        public bool Vazio
        {
            get { return string.IsNullOrEmpty(Valor); }
        }

        /// <summary>
        /// Null, empty and whitespace-only values pass; any other string passes only with 21
        /// characters or fewer, so 21 passes and 22 fails.
        /// </summary>
        public static bool Validar(string chassi)
        {
            if (!string.IsNullOrWhiteSpace(chassi))
                return chassi.Length <= 21;

            return true;
        }

        /// <summary>
        /// Goes through the Valor setter, so converting an over-long string throws
        /// ArgumentException.
        /// </summary>
        public static implicit operator NumeroChassiNovo(string chassi)
        {
            NumeroChassiNovo n = new NumeroChassiNovo { Valor = chassi };
            return n;
        }

        public static implicit operator string(NumeroChassiNovo chassi)
        {
            // Reads the field directly; a default instance converts to null.
            return chassi._valor;
        }

        public override string ToString()
        {
            return _valor;
        }

    }
}
