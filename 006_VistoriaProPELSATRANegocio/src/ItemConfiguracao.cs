/*
 * Returns the configuration item array from WSEnvioUGC.ListarItemConfiguracao without any change.
 */
using VistoriaPro.PELSATRA.Servicos;

namespace VistoriaPro.PELSATRA.Negocio {
    public static class ItemConfiguracao {
        public static VistoriaPro.PELSATRA.Servicos.UGC.SaidaItemConfiguracao[] ListarItemConfiguracao() {
            return WSEnvioUGC.ListarItemConfiguracao();
        }
    }
}
