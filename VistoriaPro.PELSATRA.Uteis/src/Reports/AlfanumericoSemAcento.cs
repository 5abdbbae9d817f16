using System.Globalization;
using System.Text;

namespace VistoriaPro.PELSATRA.Uteis.Reports
{
    /// <summary>
    /// Texto só com letras sem acento, dígitos e espaços, como os laudos exigem.
    /// </summary>
    public static class AlfanumericoSemAcento
    {
        /// <summary>
        /// Tira os acentos ("São João" dá "Sao Joao") e descarta o que não for letra, dígito ou
        /// espaço ("01310-100" dá "01310100").
        /// </summary>
        public static string Substituir(string texto)
        {
            StringBuilder sb = new StringBuilder(texto.Length);
            foreach (char c in texto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
                if ((c < 128 && char.IsLetterOrDigit(c)) || c == ' ') sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
