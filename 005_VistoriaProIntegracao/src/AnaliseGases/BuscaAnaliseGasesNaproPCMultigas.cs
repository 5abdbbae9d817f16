/*
 * Parses an emissions results file at a fixed path into a list of gas analysis results: one for
 * liquid fuel, plus one for GNV when any line contains "(GNV)". Before scanning, it checks the
 * whole file for alternative key spellings and switches its keys to match. It then passes every
 * line through the overloaded MedicaoNaproPCMultigas helpers. Each helper overwrites a field only
 * when the line contains its key and otherwise returns the value it was given, so a later matching
 * line replaces an earlier one. A file without the "[Resultados Gases]" marker yields null rather
 * than an empty list.
 */
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;

namespace VistoriaPro.Integracao.AnaliseGases
{
    internal class BuscaAnaliseGasesNaproPCMultigas : IBuscaAnaliseGases
    {
        private string caminho;

        public BuscaAnaliseGasesNaproPCMultigas(string caminho)
        {
            this.caminho = caminho;
        }

        public IEnumerable<DadosAnaliseGases> Buscar(string placa)
        {
            var caminho = this.caminho;
            var dados = new List<DadosAnaliseGases>();
            // Reads the whole file into memory on each call; File.ReadAllLines throws if the path
            // is missing or unreadable, and nothing here catches it.
            var arquivo = File.ReadAllLines(caminho);

            if (!arquivo.Any(x => x.IndexOf("[Resultados Gases]") >= 0))
            {
                return null;
            }

            // The liquid-fuel result is always created and is always element 0, even if none of
            // its keys appear, in which case its fields keep their defaults.
            var combustivelLiquidoResultado = new DadosAnaliseGases();
            combustivelLiquidoResultado.Tipo = TipoAnaliseGases.CombustivelLiquido;
            dados.Add(combustivelLiquidoResultado);
            DadosAnaliseGases gnvResultado = null;

            if (arquivo.Any(x => x.IndexOf("(GNV)") >= 0))
            {
                gnvResultado = new DadosAnaliseGases();
                gnvResultado.Tipo = TipoAnaliseGases.GNV;
                dados.Add(gnvResultado);
            }

            // Every key ends with '=', so a liquid key like "Medicao Rotacao ML=" is not a
            // substring of its GNV counterpart "Medicao Rotacao ML (GNV)=", which keeps the two
            // sets of lines apart.
            string rpmMarchaLenta = "Medicao Rotacao ML=";
            string rpmMarchaAlta = "Medicao Rotacao 2500=";
            string diluicaoMarchaLenta = "Medicao Fator Diluicao ML=";
            string diluicaoMarchaAlta = "Medicao Fator Diluicao 2500=";
            string rpmMarchaLentaGnv = "Medicao Rotacao ML (GNV)=";
            string rpmMarchaAltaGnv = "Medicao Rotacao 2500 (GNV)=";
            string diluicaoMarchaLentaGnv = "Medicao Fator Diluicao ML (GNV)=";
            string diluicaoMarchaAltaGnv = "Medicao Fator Diluicao 2500 (GNV)=";
            string resultadoGnv = "Resultado Combustivel Secundario=";

            // Falls back to the "(GNV)" spelling only when the plain spelling occurs nowhere in
            // the file.
            if (!arquivo.Any(x => x.IndexOf(resultadoGnv) >= 0))
            {
                resultadoGnv = "Resultado Combustivel Secundario (GNV)=";
            }

            // A file that reports dilution as a percentage switches all four dilution keys at
            // once, for both fuels.
            if (arquivo.Any(x => x.IndexOf("Medicao % Diluicao") >= 0))
            {
                diluicaoMarchaLenta = "Medicao % Diluicao ML=";
                diluicaoMarchaAlta = "Medicao % Diluicao 2500=";
                diluicaoMarchaLentaGnv = "Medicao % Diluicao ML (GNV)=";
                diluicaoMarchaAltaGnv = "Medicao % Diluicao 2500 (GNV)=";
            }

            if (arquivo.Any(x => x.IndexOf("Medicao Rotacao a 2500") >= 0))
            {
                rpmMarchaAlta = "Medicao Rotacao a 2500=";
                rpmMarchaAltaGnv = "Medicao Rotacao a 2500 (GNV)=";
            }

            // Each line is offered to every key, so the value from the last line that matches a
            // key is the one kept.
            foreach (var linha in arquivo)
            {
                combustivelLiquidoResultado.RotacaoMarchaAlta = MedicaoNaproPCMultigas(rpmMarchaAlta, linha, combustivelLiquidoResultado.RotacaoMarchaAlta);
                combustivelLiquidoResultado.COMarchaAlta = MedicaoNaproPCMultigas("Medicao % co corrigido 2500=", linha, combustivelLiquidoResultado.COMarchaAlta);
                combustivelLiquidoResultado.DiluicaoMarchaAlta = MedicaoNaproPCMultigas(diluicaoMarchaAlta, linha, combustivelLiquidoResultado.DiluicaoMarchaAlta);
                combustivelLiquidoResultado.HCMarchaAlta = MedicaoNaproPCMultigas("Medicao ppm HC corrigido 2500=", linha, combustivelLiquidoResultado.HCMarchaAlta);
                combustivelLiquidoResultado.RotacaoMarchaLenta = MedicaoNaproPCMultigas(rpmMarchaLenta, linha, combustivelLiquidoResultado.RotacaoMarchaLenta);
                combustivelLiquidoResultado.COMarchaLenta = MedicaoNaproPCMultigas("Medicao % co corrigido ML=", linha, combustivelLiquidoResultado.COMarchaLenta);
                combustivelLiquidoResultado.DiluicaoMarchaLenta = MedicaoNaproPCMultigas(diluicaoMarchaLenta, linha, combustivelLiquidoResultado.DiluicaoMarchaLenta);
                combustivelLiquidoResultado.HCMarchaLenta = MedicaoNaproPCMultigas("Medicao ppm HC corrigido ML=", linha, combustivelLiquidoResultado.HCMarchaLenta);
                // Aprovado becomes true only when the trimmed value is exactly "A"
                // (case-sensitive), and any other text sets it to false; if the key never appears,
                // the field keeps its default.
                combustivelLiquidoResultado.Aprovado = MedicaoNaproPCMultigas("Resultado Combustivel Principal=", linha, "A", combustivelLiquidoResultado.Aprovado);

                if (gnvResultado != null)
                {
                    gnvResultado.RotacaoMarchaAlta = MedicaoNaproPCMultigas(rpmMarchaAltaGnv, linha, gnvResultado.RotacaoMarchaAlta);
                    gnvResultado.COMarchaAlta = MedicaoNaproPCMultigas("Medicao % co corrigido 2500 (GNV)=", linha, gnvResultado.COMarchaAlta);
                    gnvResultado.DiluicaoMarchaAlta = MedicaoNaproPCMultigas(diluicaoMarchaAltaGnv, linha, gnvResultado.DiluicaoMarchaAlta);
                    gnvResultado.HCMarchaAlta = MedicaoNaproPCMultigas("Medicao ppm HC corrigido 2500 (GNV)=", linha, gnvResultado.HCMarchaAlta);
                    gnvResultado.RotacaoMarchaLenta = MedicaoNaproPCMultigas(rpmMarchaLentaGnv, linha, gnvResultado.RotacaoMarchaLenta);
                    gnvResultado.COMarchaLenta = MedicaoNaproPCMultigas("Medicao % co corrigido ML (GNV)=", linha, gnvResultado.COMarchaLenta);
                    gnvResultado.DiluicaoMarchaLenta = MedicaoNaproPCMultigas(diluicaoMarchaLentaGnv, linha, gnvResultado.DiluicaoMarchaLenta);
                    gnvResultado.HCMarchaLenta = MedicaoNaproPCMultigas("Medicao ppm HC corrigido ML (GNV)=", linha, gnvResultado.HCMarchaLenta);
                    gnvResultado.Aprovado = MedicaoNaproPCMultigas(resultadoGnv, linha, "A", gnvResultado.Aprovado);
                }
            }

            return dados;
        }

        /// <summary>
        /// Because the key ends in '=', a matching line has at least one '=', so index 1 of the
        /// split always exists. The value is the text between the first and second '='. For
        /// example, "Resultado Combustivel Principal= A " gives "A" and so true.
        /// </summary>
        private static bool? MedicaoNaproPCMultigas(string cabecalho, string linha, string valorComparado, bool? valorAtual)
        {
            bool? valor = valorAtual;

            if (linha.IndexOf(cabecalho) >= 0)
            {
                string valorStr = linha.Split('=')[1].Trim();
                valor = valorStr == valorComparado;
            }

            return valor;
        }

        /// <summary>
        /// Parses with the invariant culture and allows only a decimal point, no sign or thousands
        /// separator, so "-0.5" throws; the decimal separator is always '.', whatever the current
        /// culture.
        /// </summary>
        private static decimal MedicaoNaproPCMultigas(string cabecalho, string linha, decimal valorAtual)
        {
            // Example: "Medicao % co corrigido ML= 0.35" yields 0.35m. An empty value or a comma
            // decimal makes decimal.Parse throw, which aborts the whole Buscar call.
            decimal valor = valorAtual;

            if (linha.IndexOf(cabecalho) >= 0)
            {
                string valorStr = linha.Split('=')[1].Trim();
                valor = decimal.Parse(valorStr, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            }

            return valor;
        }

        /// <summary>
        /// int.TryParse uses the current culture and allows surrounding whitespace and a leading
        /// sign. A value such as "850.5", or an empty one, fails to parse and the field keeps what
        /// it held before.
        /// </summary>
        private static int? MedicaoNaproPCMultigas(string cabecalho, string linha, int? valorAtual)
        {
            int? valor = valorAtual;

            if (linha.IndexOf(cabecalho) >= 0)
            {
                string valorStr = linha.Split('=')[1].Trim();

                if (int.TryParse(valorStr, out var valorLido))
                {
                    valor = valorLido;
                }
            }

            return valor;
        }

        /// <summary>
        /// Same rule as the int? overload, for non-nullable fields: "Medicao Rotacao ML= ---"
        /// leaves the earlier value unchanged.
        /// </summary>
        private static int MedicaoNaproPCMultigas(string cabecalho, string linha, int valorAtual)
        {
            int valor = valorAtual;

            if (linha.IndexOf(cabecalho) >= 0)
            {
                string valorStr = linha.Split('=')[1].Trim();

                if (int.TryParse(valorStr, out var valorLido))
                {
                    valor = valorLido;
                }
            }

            return valor;
        }
    }
}
