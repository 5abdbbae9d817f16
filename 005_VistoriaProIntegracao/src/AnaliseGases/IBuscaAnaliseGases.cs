using System.Collections.Generic;
namespace VistoriaPro.Integracao.AnaliseGases {
    /// <summary>
    /// Returns the gas readings for a plate, or null when none are found.
    /// </summary>
    interface IBuscaAnaliseGases {
        IEnumerable<DadosAnaliseGases> Buscar(string placa);
    }
}
