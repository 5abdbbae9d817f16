/*
 * Makes sure working folders exist under a "vistoriapro" folder in the common program files
 * directory. ObterPastas supplies the list, which is the single PastaAssinados setting, and
 * VerificarEstruturaDePastas creates any folder that is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public static class GerenciadorDePastas
    {
        public static List<string> ObterPastas()
        {
            return new List<string> { Properties.Settings.Default.PastaAssinados };
        }

        public static void VerificarEstruturaDePastas(List<string> pastas)
        {
            foreach (string p in pastas)
            {
                if (!TestarDiretorio(p))
                    Directory.CreateDirectory(Path.Combine(ObterPastaAplicacao(), p));
            }
        }

        private static bool TestarDiretorio(string pasta)
        {
            bool retorno = Directory.Exists(Path.Combine(ObterPastaAplicacao(), pasta));
            return retorno;
        }

        public static string ObterPastaAplicacao()
        {
            string commonFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            string pasta = Path.Combine(commonFolder, "vistoriapro");

            return pasta;
        }
    }
}
