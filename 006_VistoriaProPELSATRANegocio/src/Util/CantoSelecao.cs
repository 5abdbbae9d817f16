namespace VistoriaPro.PELSATRA.Negocio.Util {
    /// <summary>
    /// Corner of the crop box being dragged; Nenhum means none is selected.
    /// </summary>
    public enum CantoSelecao {
        SuperiorEsquerda,
        SuperiorDireita,
        InferiorDireita,
        InferiorEsquerda,
        Nenhum
    }
}
