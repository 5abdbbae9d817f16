using System;

namespace VistoriaPro.PELSATRA.Uteis.exception
{
    /// <summary>
    /// Falha de conexão com o banco ou com um serviço.
    /// </summary>
    [Serializable]
    public class ConexaoException : Exception
    {
        public ConexaoException(string mensagem)
            : base(mensagem)
        {
        }

        public ConexaoException(string mensagem, Exception interna)
            : base(mensagem, interna)
        {
        }
    }
}
