using System.Data.Linq;
using Calnonex.Util.Text;

namespace VistoriaPro.PELSATRA.Uteis
{
    public static class Extensoes
    {
        /// <summary>
        /// MD5 dos bytes (16 bytes), o mesmo de CompuString.CriptoMD5.
        /// </summary>
        public static byte[] CriptoMD5(this byte[] bytes)
        {
            return CompuString.CriptoMD5(bytes);
        }

        /// <summary>
        /// Os bytes como coluna binária do LINQ to SQL; null dá null.
        /// </summary>
        public static Binary ToBinary(this byte[] bytes)
        {
            return bytes == null ? null : new Binary(bytes);
        }
    }
}
