/*
 * Declares the contract for an inspection's measurement results: six settable result objects, with
 * separate gas-analysis slots for CL and GNV. It also declares import methods grouped into gas
 * analysis, opacity and line, each named after a format.
 */
using VistoriaPro.PELSATRA.Negocio;

namespace VistoriaPro.PELSATRA.Negocio
{
    public interface IInspecaoMedicoes
    {
        InspecaoOpacidade Opacidade { get; set; }
        InspecaoAnaliseGases AnaliseGasesCL { get; set; }
        InspecaoAnaliseGases AnaliseGasesGNV { get; set; }
        InspecaoVeiculoPesos Pesos { get; set; }
        InspecaoLinhaMecanizada LinhaMecanizada { get; set; }
        InspecaoFrenagemMotocicleta FrenagemMotocicleta { get; set; }

        /// <summary>
        /// Each import takes a path string; ImportarAnaliseGasesAlfatest alone also takes a placa
        /// argument.
        /// </summary>
        void ImportarAnaliseGasesNAPROPCMultigas(string arquivo);
        void ImportarAnaliseGasesTecnomotor(string arquivo);
        void ImportarAnaliseGasesAlfatest(string caminho, string placa);

        void ImportarOpacidadeNAPRO(string arquivo);
        void ImportarOpacidadeTecnomotor(string caminho);

        void ImportarLinhaNapro(string arquivo);
        void ImportarLinhaBeissbarth(string arquivo);
        void ImportarLinhaUniversal(string arquivo);
    }
}
