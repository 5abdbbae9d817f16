/*
 * Reads the analysis rule for the current organ, identified by its CNPJ, from the Occhio service.
 * If that call raises a NegocioException, the method returns null, so callers must check for null.
 * Other exceptions propagate to the caller.
 */
using System;
using VistoriaPro.PELSATRA.Servicos.OCCHIO;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class RegraAnalise
    {
        #region [Propriedades]
        public Boolean AnalisarTodos { get; set; }
        public Boolean BloquearEmissao { get; set; }
        public Boolean PerguntarEnvioAnalise { get; set; }
        #endregion

        public static RegraAnalise ObterRegra()
        {
            try
            {
                var regra = Servicos.WSEnvioOcchio.ObterECV(Orgao.Instancia.CNPJ);
                var ret = new RegraAnalise();
                ret.AnalisarTodos = regra.AnalisarTodos;
                ret.BloquearEmissao = regra.BloquearEmissaoSemAnalise;
                ret.PerguntarEnvioAnalise = regra.PerguntarEnviarAnalise;
                return ret;
            }
            catch (NegocioException)
            {
                return null;
            }
        }
    }
}
