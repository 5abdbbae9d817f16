/*
 * Declares four small enumerations for equipment integration direction, lining, form series and
 * equipment line; two of them carry Description attributes with display text.
 */
using System.ComponentModel;

namespace VistoriaPro.PELSATRA.Negocio
{
    public enum TipoProcessoIntegracaoEquipamento
    {
        Exportacao = 1,
        Importacao = 2

    }

    public enum TipoRevestimentoEquipamento
    {
        Nenhum = 1,
        Resina = 2,
        Borracha = 3
    }

    public enum TipoSerieFormulario
    {
        [Description("CIPP")]
        CIPP = 1,
        [Description("CIV")]
        CIV
    }

    public enum TipoEquipamento
    {
        /// <summary>
        /// Starts at 0, so a field of this type that was never set reads as LinhaBeissbarth.
        /// </summary>
        [Description("Linha Beissbarth")]
        LinhaBeissbarth = 0,
        [Description("Linha Napro")]
        LinhaNapro=1,
    }
}
