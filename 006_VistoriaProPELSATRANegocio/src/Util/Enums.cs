/*
 * Aspecto holds two proportion choices, and CantoSelecao names four corners plus Nenhum, numbered
 * 0 to 4.
 */
namespace VistoriaPro.PELSATRA.Negocio.Util {
    public enum Aspecto {
        prop16por9 = 0,
        prop4por3 = 1
    }

    public enum CantoSelecao {
        SuperiorEsquerdo = 0,
        SuperiorDireito = 1,
        InferiorEsquerdo = 2,
        InferiorDireito = 3,
        Nenhum = 4
    }
}
