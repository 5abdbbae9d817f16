/*
 * Hashes a byte array with MD5 and returns the 16-byte digest as 32 uppercase hexadecimal
 * characters through CompuString.ByteArrayToHexString.
 */
using System.Text;
using System.Security;
using System.Security.Cryptography;
using Calnonex.Util.Text;

namespace Calnonex.Util.Security
{
    public class MD5Utility
    {
        public MD5Utility()
        {
        }

        public static string BytesToString(byte[] bArrDadosBin)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] bArrDados;
            StringBuilder sb = new StringBuilder("");

            // Empty input still yields a full 32-character digest.
            bArrDados = md5.ComputeHash(bArrDadosBin);
            sb.Append(CompuString.ByteArrayToHexString(bArrDados));

            return sb.ToString();
        }
    }
}
