/*
 * Reads a fixed-width text report and maps its labelled rows onto one inspection-line result. The
 * first 20 characters of each line, trimmed and upper-cased, pick the row kind. Values come from
 * 8-character columns at fixed offsets and are parsed by leDecimal. Unknown labels are skipped,
 * and a repeated label overwrites the earlier value. Exportar is not supported.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VistoriaPro.Integracao.LinhaMecanizada {
    class IntegradorUniversal:IIntegradorLinhaMecanizada {
        private string caminho;

        Dictionary<string,string> dicPlaca;
        /// <summary>
        /// Returns the first seven characters of the file's third line. With fewer than three
        /// lines, header[2] is null and Substring throws; it also throws on a third line shorter
        /// than seven characters.
        /// </summary>
        private string lePlaca(string arquivo) {
            using(StreamReader sr=File.OpenText(arquivo)) {
                string[] header=new string[3];
                for(int i=0; i<3; i++)header[i]=sr.ReadLine();
                return header[2].Substring(0,7);
            }
        }

        public IntegradorUniversal(string caminho) {
            this.caminho=caminho;
        }
        /// <summary>
        /// Null, or text that does not parse in the current culture after trimming, gives null
        /// rather than 0.
        /// </summary>
        private decimal? leDecimal(string s) {
            if(s==null) return null;
            s=s.Trim();
            decimal i;
            if(decimal.TryParse(s,out i)) return i;
            return null;
        }
        #region IIntegradorLinhaMecanizada Members

        /// <summary>
        /// The plate argument is not used; the whole file at the configured path is treated as one
        /// vehicle. A row line shorter than the column being read throws.
        /// </summary>
        public DadosLinhaMecanizada Importar(string placa) {
            string[] lin=File.ReadAllLines(this.caminho);
            DadosLinhaMecanizada retorno=new DadosLinhaMecanizada();
            retorno.CaminhoArquivo=caminho;
            foreach(string s in lin) {
                // PadRight(20) lets short or empty lines yield a label without throwing. For
                // example, "Freio 1" becomes "FREIO 1" and selects the first case.
                switch(s.PadRight(20).Substring(0,20).Trim().ToUpper()) {
                    case "FREIO 1":
                        // The columns start at 20, 36, 52, 60 and 68. Brake rows 1 and 2 also
                        // carry left and right weight transfer at 52 and 60, and imbalance at 68.
                        retorno.DesequilibrioFreioServicoEixo1=leDecimal(s.Substring(68,8));
                        retorno.IndiceTransferenciaPesoEixoDianteiroEsquerdo=leDecimal(s.Substring(52,8));
                        retorno.IndiceTransferenciaPesoEixoDianteiroDireito=leDecimal(s.Substring(60,8));
                        break;
                    case "FREIO 2":
                        retorno.DesequilibrioFreioServicoEixo2=leDecimal(s.Substring(68,8));
                        retorno.IndiceTransferenciaPesoEixoTraseiroEsquerdo=leDecimal(s.Substring(52,8));
                        retorno.IndiceTransferenciaPesoEixoTraseiroDireito=leDecimal(s.Substring(60,8));
                        break;
                    case "FREIO 3":
                        retorno.DesequilibrioFreioServicoEixo3=leDecimal(s.Substring(68,8));
                        break;
                    case "FREIO 4":
                        retorno.DesequilibrioFreioServicoEixo4=leDecimal(s.Substring(68,8));
                        break;
                    case "FREIO 5":
                        retorno.DesequilibrioFreioServicoEixo5=leDecimal(s.Substring(68,8));
                        break;
                    case "FREIO T":
                        retorno.EficienciaFreioServico=leDecimal(s.Substring(36,8));
                        break;
                    case "FREIO ESTACIONAMENTO":
                        retorno.EficienciaFreioEstacionamento=leDecimal(s.Substring(36,8));
                        break;
                    case "SUSPENSAO 1":
                        retorno.DesequilibrioSuspensaoEixoDianteiro=leDecimal(s.Substring(68,8));
                        break;
                    case "SUSPENSAO 2":
                        retorno.DesequilibrioSuspensaoEixoTraseiro=leDecimal(s.Substring(68,8));
                        break;
                    // Alignment is read from column 20 into axle 1 only.
                    case "ALINHAMENTO":
                        retorno.DesalinhamentoEixo1=leDecimal(s.Substring(20,8));
                        break;
                }
            }
            return retorno;
        }

        public string Exportar(DadosLinhaMecanizada entrada,string pasta,string extensao) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
