namespace VistoriaPro.Integracao.LinhaMecanizada {
    /// <summary>
    /// Common contract for the test-line readers.
    /// </summary>
    internal interface IIntegradorLinhaMecanizada {
        DadosLinhaMecanizada Importar(string placa);
        /// <summary>
        /// All readers shown here throw NotSupportedException.
        /// </summary>
        string Exportar(DadosLinhaMecanizada entrada,string pasta,string extensao);
    }
}
