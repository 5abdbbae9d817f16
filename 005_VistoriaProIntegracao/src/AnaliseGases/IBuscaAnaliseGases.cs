/*
 * Contract for looking up gas-analysis readings by vehicle plate.
 */
using System.Collections.Generic;

namespace VistoriaPro.Integracao.AnaliseGases
{
    public interface IBuscaAnaliseGases
    {
        IEnumerable<DadosAnaliseGases> Buscar(string placa);
    }
}
