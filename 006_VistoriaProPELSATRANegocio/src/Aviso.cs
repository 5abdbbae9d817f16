/*
 * Returns the notices from WSEnvioUGC.ListarAviso unchanged.
 */
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio
{
    public static class Aviso
    {
	    public static SaidaAviso[] ListarAviso()
	    {
            return WSEnvioUGC.ListarAviso();
	    }
    }
}
