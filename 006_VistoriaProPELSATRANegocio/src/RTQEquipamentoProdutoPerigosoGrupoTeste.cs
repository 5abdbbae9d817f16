/*
 * Pairs a TipoCIPP with the GrupoTeste applied to it; holds data only.
 */
using VistoriaPro.PELSATRA.Negocio.Enums;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class RTQEquipamentoProdutoPerigosoGrupoTeste
    {
        public TipoCIPP TipoCIPP { get; set; }
        public GrupoTeste GrupoTeste { get; set; }
    }
}
