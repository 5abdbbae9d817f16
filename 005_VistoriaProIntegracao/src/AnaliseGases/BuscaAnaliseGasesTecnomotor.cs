/*
 * Parses a results file whose sections each open with a "[Resultado do Teste]" line into a GNV
 * result and a liquid-fuel result. Both sections use the same keys, so the result a value goes to
 * depends only on flags that change as marker lines are met: the first marker starts the GNV
 * section and the second switches to liquid fuel. The approval line is routed by order instead:
 * the first occurrence sets GNV and later ones set liquid fuel. Returns null when no marker is
 * present.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace VistoriaPro.Integracao.AnaliseGases
{
    internal class BuscaAnaliseGasesTecnomotor : IBuscaAnaliseGases
    {
        private string caminho;

        public BuscaAnaliseGasesTecnomotor(string caminho)
        {
            this.caminho = caminho;
        }

        public IEnumerable<DadosAnaliseGases> Buscar(string placa)
        {
            var caminho = this.caminho;
            var dados = new List<DadosAnaliseGases>();
            // The keys contain accented letters such as "ç" and "ã", so the file must decode under
            // Encoding.Default to those same characters, or no key will match.
            var arquivo = File.ReadAllLines(caminho, Encoding.Default);

            if (!arquivo.Any(x => x.IndexOf("[Resultado do Teste]") >= 0))
            {
                return null;
            }

            // The liquid-fuel result is added first even though its section comes second, so the
            // list order is liquid fuel, then GNV once a marker is seen.
            var combustivelLiquidoResultado = new DadosAnaliseGases();

            combustivelLiquidoResultado.Tipo = TipoAnaliseGases.CombustivelLiquido;
            dados.Add(combustivelLiquidoResultado);

            string rpmMarchaLenta = "Rotação em Marcha Lenta=";
            string rpmMarchaAlta = "Rotação Acelerado=";
            string hcMarchaLenta = "Hc Corrigido Marcha lenta=";
            string hcMarchaAlta = "Hc Corrigido Acelerado=";
            string diluicaoMarchaLenta = "Fator de Diluição Marcha lenta=";
            string diluicaoMarchaAlta = "Fator de Diluição Acelerado=";
            string coMarchaAlta = "Co Corrigido Acelerado=";
            string coMarchaLenta = "Co Corrigido Marcha lenta=";
            // These GNV keys are identical to the liquid-fuel keys; only the section flags below
            // decide which result a matching line updates.
            string rpmMarchaLentaGnv = "Rotação em Marcha Lenta=";
            string rpmMarchaAltaGnv = "Rotação Acelerado=";
            string hcMarchaLentaGnv = "Hc Corrigido Marcha lenta=";
            string hcMarchaAltaGnv = "Hc Corrigido Acelerado=";
            string diluicaoMarchaLentaGnv = "Fator de Diluição Marcha lenta=";
            string diluicaoMarchaAltaGnv = "Fator de Diluição Acelerado=";
            string coMarchaAltaGnv = "Co Corrigido Acelerado=";
            string coMarchaLentaGnv = "Co Corrigido Marcha lenta=";
            string resultado = "Resultado do primeiro teste=";

            // lendoGnv and lendoCombustivelLiquido mark the current section; fezTeste records that
            // the first approval line has already been consumed.
            var lendoGnv = false;
            var lendoCombustivelLiquido = false;
            var fezTeste = false;
            DadosAnaliseGases gnvResultado = null;

            foreach (var linha in arquivo)
            {
                if (linha.IndexOf("[Resultado do Teste]") >= 0)
                {
                    // The first marker creates and selects the GNV result, and the second turns
                    // GNV off and liquid on. A third marker would create another GNV result while
                    // liquid reading stays on, so both results would then be updated.
                    if (!lendoGnv)
                    {
                        lendoGnv = true;
                        gnvResultado = new DadosAnaliseGases();
                        gnvResultado.Tipo = TipoAnaliseGases.GNV;
                        dados.Add(gnvResultado);
                    }
                    else
                    {
                        lendoGnv = false;
                        lendoCombustivelLiquido = true;
                    }
                }

                if (lendoGnv)
                {
                    gnvResultado.RotacaoMarchaAlta = MedicaoTecnomotor(rpmMarchaAltaGnv, linha, gnvResultado.RotacaoMarchaAlta);
                    gnvResultado.RotacaoMarchaLenta = MedicaoTecnomotor(rpmMarchaLentaGnv, linha, gnvResultado.RotacaoMarchaLenta);
                    gnvResultado.COMarchaAlta = MedicaoTecnomotor(coMarchaLentaGnv, linha, gnvResultado.COMarchaAlta);
                    gnvResultado.COMarchaLenta = MedicaoTecnomotor(coMarchaAltaGnv, linha, gnvResultado.COMarchaLenta);
                    gnvResultado.DiluicaoMarchaAlta = MedicaoTecnomotor(diluicaoMarchaAltaGnv, linha, gnvResultado.DiluicaoMarchaAlta);
                    gnvResultado.DiluicaoMarchaLenta = MedicaoTecnomotor(diluicaoMarchaLentaGnv, linha, gnvResultado.DiluicaoMarchaLenta);
                    gnvResultado.HCMarchaAlta = MedicaoTecnomotor(hcMarchaAltaGnv, linha, gnvResultado.HCMarchaAlta);
                    gnvResultado.HCMarchaLenta = MedicaoTecnomotor(hcMarchaLentaGnv, linha, gnvResultado.HCMarchaLenta);
                }

                if (lendoCombustivelLiquido)
                {
                    combustivelLiquidoResultado.RotacaoMarchaAlta = MedicaoTecnomotor(rpmMarchaAlta, linha, combustivelLiquidoResultado.RotacaoMarchaAlta);
                    combustivelLiquidoResultado.RotacaoMarchaLenta = MedicaoTecnomotor(rpmMarchaLenta, linha, combustivelLiquidoResultado.RotacaoMarchaLenta);
                    combustivelLiquidoResultado.COMarchaAlta = MedicaoTecnomotor(coMarchaLenta, linha, combustivelLiquidoResultado.COMarchaAlta);
                    combustivelLiquidoResultado.COMarchaLenta = MedicaoTecnomotor(coMarchaAlta, linha, combustivelLiquidoResultado.COMarchaLenta);
                    combustivelLiquidoResultado.DiluicaoMarchaAlta = MedicaoTecnomotor(diluicaoMarchaAlta, linha, combustivelLiquidoResultado.DiluicaoMarchaAlta);
                    combustivelLiquidoResultado.DiluicaoMarchaLenta = MedicaoTecnomotor(diluicaoMarchaLenta, linha, combustivelLiquidoResultado.DiluicaoMarchaLenta);
                    combustivelLiquidoResultado.HCMarchaAlta = MedicaoTecnomotor(hcMarchaAlta, linha, combustivelLiquidoResultado.HCMarchaAlta);
                    combustivelLiquidoResultado.HCMarchaLenta = MedicaoTecnomotor(hcMarchaLenta, linha, combustivelLiquidoResultado.HCMarchaLenta);
                }

                // The approval line is checked regardless of the section flags. The first one
                // writes to gnvResultado, which is set only by a marker, so that line must come
                // after the first marker. With a GNV section followed by a liquid section, GNV
                // approval comes from the first approval line and liquid approval from the second.
                if (linha.IndexOf(resultado) >= 0)
                {
                    if (!fezTeste)
                    {
                        fezTeste = true;
                        gnvResultado.Aprovado = MedicaoTecnomotor(resultado, linha, "APROVADO", gnvResultado.Aprovado);
                    }
                    else
                    {
                        combustivelLiquidoResultado.Aprovado = MedicaoTecnomotor(resultado, linha, "APROVADO", combustivelLiquidoResultado.Aprovado);
                    }
                }
            }

            return dados;
        }

        /// <summary>
        /// Unlike the other helpers, this one takes the value from position cabecalho.Length in the
        /// line, which is the text after the key only when the key starts the line. For example,
        /// "Resultado do primeiro teste=APROVADO" gives true, while "REPROVADO" gives false.
        /// </summary>
        private static bool? MedicaoTecnomotor(string cabecalho, string linha, string valorComparado, bool? valorAtual)
        {
            bool? valor = valorAtual;

            int indice = linha.IndexOf(cabecalho);

            if (indice >= 0)
            {
                string valorStr = linha.Substring(cabecalho.Length).Trim();
                valor = valorStr == valorComparado;
            }

            return valor;
        }

        /// <summary>
        /// Under the invariant culture and default number styles, decimal.Parse accepts a sign, '.'
        /// as the decimal point and ',' as a thousands separator; empty or other bad text throws
        /// and aborts Buscar.
        /// </summary>
        private static decimal MedicaoTecnomotor(string cabecalho, string linha, decimal valorAtual)
        {
            decimal valor = valorAtual;

            if (linha.IndexOf(cabecalho) >= 0)
            {
                string valorStr = linha.Split('=')[1].Trim();
                valor = decimal.Parse(valorStr, System.Globalization.CultureInfo.InvariantCulture);
            }

            return valor;
        }

        /// <summary>
        /// int.Parse uses the current culture and throws on empty or non-integer text such as
        /// "850.0", unlike the TryParse-based Napro helpers, which keep the old value.
        /// </summary>
        private static int? MedicaoTecnomotor(string cabecalho, string linha, int? valorAtual)
        {
            int? valor = valorAtual;

            if (linha.IndexOf(cabecalho) >= 0)
            {
                string valorStr = linha.Split('=')[1].Trim();
                valor = int.Parse(valorStr);
            }

            return valor;
        }

        /// <summary>
        /// Same parsing as the int? overload, for non-nullable fields.
        /// </summary>
        private static int MedicaoTecnomotor(string cabecalho, string linha, int valorAtual)
        {
            int valor = valorAtual;

            if (linha.IndexOf(cabecalho) >= 0)
            {
                string valorStr = linha.Split('=')[1].Trim();
                valor = int.Parse(valorStr);
            }

            return valor;
        }
    }
}
