/*
 * Reads a Napro opacity report, a text file whose cells are wrapped in double quotes and separated
 * by semicolons, and builds an Opacidade from it. Buscar scans every line and picks up the limit,
 * the result and the approval text from labelled lines. It keeps the last eleven-cell row whose
 * first cell contains "pacidade" as the measurement row. Remover and Converter clean and parse the
 * quoted cells. When no such row exists, Buscar returns null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace VistoriaPro.Integracao.Opacidade
{
    class BuscaOpacidadeNapro : IBuscaOpacidade
    {
        private string arquivo;
        public BuscaOpacidadeNapro(string arquivo)
        {
            this.arquivo = arquivo;
        }

        /// <summary>
        /// Removes every double quote and surrounding blanks. Splitting on the
        /// quote-semicolon-quote separator leaves a stray quote on the first and last cell of a
        /// line, and this strips it.
        /// </summary>
        private string Remover(string entrada)
        {
            return  entrada.Replace("\"", "").Trim();
        }

        /// <summary>
        /// Returns null for null, empty or unparseable text; callers turn that into 0.
        /// </summary>
        private decimal? Converter(string entrada)
        {
            decimal convertido;
            if (!string.IsNullOrEmpty(entrada) && decimal.TryParse(Remover(entrada), out convertido))
            {
                return convertido;
            }
                
            return null;
        }

        public Opacidade Buscar(string placa)
        {            
            var opacidade = new Opacidade();
            // Approval starts false here, overriding the constructor default, and only a
            // single-cell line containing "APROVADO !" sets it to true.
            opacidade.Aprovado = false;            
            var locouRelatorio = false;
            var linhaDados = new string[11];
            using (StreamReader sr = File.OpenText(this.arquivo))
            {
                string linha = null;
                while ((linha = sr.ReadLine()) != null)
                {
                    var colunasLinha = Regex.Split(linha, "\";\"");
                    if (colunasLinha.Length == 2)
                    {                        
                        if (colunasLinha[0].Contains("xima Permitida"))
                        {
                            // Limite and Media come from two-cell lines matched by label; a later
                            // matching line overwrites an earlier one, and a value that does not
                            // parse becomes 0.
                            opacidade.Limite = Converter(colunasLinha[1]) ?? 0;
                        }
                        if (colunasLinha[0].Contains("Resultado"))
                        {
                            opacidade.Media = Converter(colunasLinha[1]) ?? 0;
                        }
                    }
                    if (colunasLinha.Length == 1 && colunasLinha[0].Contains("APROVADO !"))
                    {
                        opacidade.Aprovado = true;
                    }
                    if (colunasLinha.Length == 11 && colunasLinha[0].Contains("pacidade"))
                    {
                        linhaDados = colunasLinha;
                        locouRelatorio = true;
                    }
                }
            }

            if (locouRelatorio)
            {
                // Cleaning every cell first turns an empty trailing cell, such as a lone quote,
                // into an empty string, which the checks below treat as an absent measurement.
                for (int i = 0; i < linhaDados.Length; i++)
                {
                    linhaDados[i] = Remover(linhaDados[i]);
                }

                opacidade.Resolucao = ResolucaoOpacidade.Conama418_2009;
                opacidade.Medicao1 = decimal.Parse(linhaDados[1]);
                opacidade.Medicao2 = decimal.Parse(linhaDados[2]);
                opacidade.Medicao3 = decimal.Parse(linhaDados[3]);
                opacidade.Medicao4 = decimal.Parse(linhaDados[4]);
                // Measurement 1 is stored but left out of medicoes, so Maximo covers measurement 2
                // onward.
                var medicoes = new List<decimal>() { opacidade.Medicao2, opacidade.Medicao3, opacidade.Medicao4 };                

                if (!string.IsNullOrEmpty(linhaDados[5]))
                {
                    opacidade.Medicao5 = decimal.Parse(linhaDados[5]);
                    medicoes.Add(opacidade.Medicao5.Value);
                }
                if (!string.IsNullOrEmpty(linhaDados[6]))
                {
                    opacidade.Medicao6 = decimal.Parse(linhaDados[6]);
                    medicoes.Add(opacidade.Medicao6.Value);
                }
                if (!string.IsNullOrEmpty(linhaDados[7]))
                {
                    opacidade.Medicao7 = decimal.Parse(linhaDados[7]);
                    medicoes.Add(opacidade.Medicao7.Value);
                }
                if (!string.IsNullOrEmpty(linhaDados[8]))
                {
                    opacidade.Medicao8 = decimal.Parse(linhaDados[8]);
                    medicoes.Add(opacidade.Medicao8.Value);
                }
                if (!string.IsNullOrEmpty(linhaDados[9]))
                {
                    opacidade.Medicao9 = decimal.Parse(linhaDados[9]);
                    medicoes.Add(opacidade.Medicao9.Value);
                }
                if (!string.IsNullOrEmpty(linhaDados[10]))
                {
                    opacidade.Medicao10 = decimal.Parse(linhaDados[10]);
                    medicoes.Add(opacidade.Medicao10.Value);
                }

                opacidade.Maximo = medicoes.Max();
                // These two number the last three measurements. Example: with cells 5 and 6
                // filled, medicoes holds measurements 2 to 6, five values, so PrimeiraMedicao is 4
                // and UltimaMedicao is 6; with only 2 to 4 filled, they are 2 and 4. Media here is
                // the report's Resultado value and is not computed.
                opacidade.PrimeiraMedicao = medicoes.Count - 1;
                opacidade.UltimaMedicao = opacidade.PrimeiraMedicao + 2;
                opacidade.Equipamento = "NAPRO";
                
                return opacidade;
            }
            return null;
        }
    }
}
