using System;

namespace VistoriaPro.PELSATRA.Uteis.exception
{
    /// <summary>
    /// Erro de regra de negócio; a mensagem é a que o usuário vê.
    /// </summary>
    [Serializable]
    public class NegocioException : Exception
    {
        public NegocioException(string mensagem)
            : base(mensagem)
        {
        }
    }
}
