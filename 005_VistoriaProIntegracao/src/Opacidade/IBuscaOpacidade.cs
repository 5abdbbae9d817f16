namespace VistoriaPro.Integracao.Opacidade
{
    /// <summary>
    /// Fetches the opacity measurement for a plate.
    /// </summary>
    public interface IBuscaOpacidade
    {
        global::VistoriaPro.Opacidade Buscar(string placa);
    }
}
