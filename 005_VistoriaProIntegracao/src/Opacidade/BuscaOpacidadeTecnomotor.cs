/*
 * Finds the latest opacity result for a plate in a Tecnomotor folder that holds order files named
 * OS_<number>.txt and opacity files named O_<number>.txt. Buscar walks every order file and reads
 * the plate and date-time from its first line. For each file of the requested plate that is newer
 * than the best result so far, it asks opacidadeArquivoTecnomotor to build an Opacidade from the
 * paired opacity file. A missing or incomplete opacity file yields null and is passed over.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VistoriaPro.Integracao.Opacidade
{
    class BuscaOpacidadeTecnomotor : IBuscaOpacidade
    {
        private string path;
        public BuscaOpacidadeTecnomotor(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Columns are split on semicolons; column 5 holds the plate and column 7 holds "dd/MM/yyyy
        /// HH:mm:ss". Its first ten characters give day, month and year, the rest splits on colons,
        /// and int.Parse accepts the leading space before the hour. An empty file returns an empty
        /// plate with dt set to the current time.
        /// </summary>
        private string placaArquivoOSTecnomotor(string arquivo, out DateTime dt)
        {
            string placa = string.Empty;
            dt = DateTime.Now;
            using (StreamReader sr = File.OpenText(arquivo))
            {
                string linha = null;
                if ((linha = sr.ReadLine()) != null)
                {

                    var colunasLinha = linha.Split(';');
                    placa = colunasLinha[5];

                    var parteData = colunasLinha[7].Substring(0, 10).Split('/');
                    var parteHora = colunasLinha[7].Substring(10).Split(':');
                    dt = new DateTime(int.Parse(parteData[2]), int.Parse(parteData[1]), int.Parse(parteData[0]),
                                      int.Parse(parteHora[0]), int.Parse(parteHora[1]), int.Parse(parteHora[2]));
                }
            }

            return placa;
        }

        private Opacidade opacidadeArquivoTecnomotor(string path, int os, string placa)
        {         
            var opacidade = new Opacidade();
            // Example: order 123 pairs with O_0000123.txt, because the number is left-padded with
            // zeros to seven digits.
            var arquivoOpacidade = Path.Combine(path, "O_" + os.ToString().PadLeft(7,'0') + ".txt");
            if (File.Exists(arquivoOpacidade))
            {
                var medidas = new List<decimal?>();
                using (StreamReader sr = File.OpenText(arquivoOpacidade))
                {
                     var leituraRapida = 1;
                    string linha = null;
                    while ((linha = sr.ReadLine()) != null)
                    {
                        var colunasLinha = linha.Split(';');
                        // Each of the first ten lines is read as a measurement from column 2,
                        // whatever its first column holds; a negative reading is stored as null to
                        // mark it absent.
                        if(leituraRapida<=10)
                        {
                            // Dots are turned into commas before decimal.Parse, which uses the
                            // current culture.
                            decimal medicao = decimal.Parse(colunasLinha[2].Replace(".", ","));
                            if (medicao >=0)
                            {
                                medidas.Add(medicao);
                            }
                            else
                            {
                                medidas.Add(null);
                            }

                        }
                        // The "A" and "E" tags are checked on every line; if no "E" line exists,
                        // Aprovado keeps the constructor's true.
                        if (colunasLinha[0] == "A")
                            opacidade.Limite = decimal.Parse(colunasLinha[1].Replace(".", ","));
                        if (colunasLinha[0] == "E")
                            opacidade.Aprovado = colunasLinha[1].ToUpper() == "SIM";
                        leituraRapida++;
                    }
                }
                // Measurements 4 to 7 must all be present, otherwise this file gives no result.
                if (medidas[3] == null || medidas[4] == null || medidas[5] == null || medidas[6] == null)
                    return null;

                opacidade.Resolucao = ResolucaoOpacidade.Conama251_1999;

                opacidade.Medicao1 = medidas[0].GetValueOrDefault();
                opacidade.Medicao2 = medidas[1].GetValueOrDefault();
                opacidade.Medicao3 = medidas[2].GetValueOrDefault();
                opacidade.Medicao4 = (decimal)medidas[3];
                opacidade.Medicao5 = medidas[4];
                opacidade.Medicao6 = medidas[5];
                opacidade.Medicao7 = medidas[6];
                opacidade.Medicao8 = medidas[7];
                opacidade.Medicao9 = medidas[8];
                opacidade.Medicao10 = medidas[9];
                var medicoes = new List<decimal> { opacidade.Medicao4 };
                if(opacidade.Medicao5.HasValue) medicoes.Add(opacidade.Medicao5.Value);
                if(opacidade.Medicao6.HasValue) medicoes.Add(opacidade.Medicao6.Value);
                if(opacidade.Medicao7.HasValue) medicoes.Add(opacidade.Medicao7.Value);
                if(opacidade.Medicao8.HasValue) medicoes.Add(opacidade.Medicao8.Value);
                if(opacidade.Medicao9.HasValue) medicoes.Add(opacidade.Medicao9.Value);
                if(opacidade.Medicao10.HasValue) medicoes.Add(opacidade.Medicao10.Value);
                opacidade.Maximo = medicoes.Max();
                // medicoes starts at measurement 4, so with no gaps its count is the number of the
                // last measurement, and the mean covers the last four. Example: measurements 4 to
                // 9 give 6 values, so PrimeiraMedicao is 6, UltimaMedicao is 9, and Media is the
                // average of measurements 6 to 9, rounded to two places with midpoints away from
                // zero.
                opacidade.PrimeiraMedicao = medicoes.Count;
                opacidade.UltimaMedicao = opacidade.PrimeiraMedicao + 3;
                opacidade.Media = medicoes.Skip(medicoes.Count - 4).Average();
                opacidade.Media = Math.Round(opacidade.Media, 2, MidpointRounding.AwayFromZero);
                return opacidade;
            }
            return null;

        }
        /// <summary>
        /// Returns the result of the plate's newest order file, by the date in its first line, whose
        /// opacity file gives a usable result.
        /// </summary>
        public Opacidade Buscar(string placa)
        {
            Opacidade ret = null;
            DateTime? dtCurrent = null;
            // The text between the "OS_" prefix and ".txt" must parse as an integer, or int.Parse
            // throws.
            var files1 = from file in Directory.GetFiles(path)
                         where file.Contains(Path.Combine(path, "OS_"))
                         select file;
            foreach (var arquivo in files1)
            {
                int os = int.Parse(arquivo.Replace(Path.Combine(this.path, "OS_"), string.Empty).Replace(".txt", string.Empty));
                DateTime dt;
                string placaArquivo = placaArquivoOSTecnomotor(arquivo, out dt);
                // The plate must match exactly, including case. dtCurrent advances only when a
                // result is found, so an order file without usable data cannot hide an older one
                // that has it.
                if (placa == placaArquivo && (!dtCurrent.HasValue || dtCurrent < dt))
                {
                    var opacidade = opacidadeArquivoTecnomotor(path, os, placa);
                    if (opacidade != null)
                    {
                        ret = opacidade;
                        dtCurrent = dt;
                    }
                }
            }

            return ret;
        }
    }
}
