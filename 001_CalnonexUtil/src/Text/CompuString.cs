/*
 * Stateless static text helpers: fixed-width left padding, Left/Right/Mid substrings, MD5 hashing
 * of strings or bytes, conversion between bytes and uppercase hex, decoding an asterisk-delimited
 * Base64 form, and joining a char array.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Calnonex.Util.Text
{
    public class CompuString
    {

        private static char[] hexDigits = {
                        '0', '1', '2', '3', '4', '5', '6', '7',
                        '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};

        public CompuString()
        {
        }

        #region "Scripts"

        public static string formatLeft(string stNumero, char chChar, string stFormat)
        {
            // Only the length of stFormat matters: ("42", '0', "00000") gives "00042"; an input
            // already that long is returned unchanged.
            string novoNumero = stNumero.PadLeft(stFormat.Length, chChar);

            return novoNumero;
        }

        public static string Right(string strCompuString, int length)
        {
            // Takes the last length characters: Right("abcdef", 2) gives "ef"; a length beyond the
            // string's throws ArgumentOutOfRangeException.
            string strCompuStringReturn = strCompuString.Substring(strCompuString.Length - length, length);
            return strCompuStringReturn;
        }

        public static string Left(string strCompuString, int intLength)
        {
            string strCompuStringReturn = strCompuString.Substring(0, intLength);
            return strCompuStringReturn;
        }

        public static string Mid(string strCompuString, int startIndex, int length)
        {
            string strCompuStringReturn = strCompuString.Substring(startIndex, length);
            return strCompuStringReturn;
        }

        public static string Mid(string strCompuString, int startIndex)
        {
            string strCompuStringReturn = strCompuString.Substring(startIndex);
            return strCompuStringReturn;
        }

        public static byte[] CriptoMD5(string stWord)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            UTF8Encoding utf8 = new UTF8Encoding();
            // The text is hashed as its UTF-8 bytes, so non-ASCII characters contribute multiple
            // bytes.
            byte[] hash = md5.ComputeHash(utf8.GetBytes(stWord));

            return hash;
        }

        public static byte[] CriptoMD5(byte[] hash)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] returnHash = md5.ComputeHash(hash);

            return returnHash;
        }

        public static string ByteArrayToHexString(byte[] bArrBytes)
        {
            // Each byte becomes two uppercase digits, 0x0A giving "0A"; 64 is only the starting
            // capacity.
            StringBuilder sb = new StringBuilder(64);
            for (int i = 0; i <= bArrBytes.Length - 1; i++)
            {
                sb.Append(String.Format("{0:X2}", bArrBytes[i]));
            }

            return sb.ToString();
        }

        public static byte[] HexToByteArray(string sHexString)
        {
            if (sHexString.Length > 0)
            {
                int c = 0;
                // An odd length drops the last character: "ABC" gives the single byte 0xAB. Empty
                // input returns null, not an empty array, and a non-hex pair makes Convert.ToByte
                // throw.
                int outLen = sHexString.Length / 2;
                byte[] bOut = new byte[outLen];

                for (int i = 0; i <= outLen - 1; i++)
                {
                    bOut[i] = Convert.ToByte(sHexString.Substring(c, 2), 16);
                    c = c + 2;
                }
                return bOut;
            }
            return null;
        }

        /// <summary>
        /// Keeps only runs closed by an asterisk, so "ab*cd*ef" keeps "abcd" and the trailing run
        /// is dropped; then each '@' becomes '+' before Base64 decoding.
        /// </summary>
        public static byte[] mineToBinario(string sMine)
        {
            StringBuilder sb = new StringBuilder();
            string tmp = "";

            for (int i = 0; i < sMine.Length; i++)
            {
                if (sMine[i].ToString() != "*")
                {
                    tmp = tmp + sMine[i];
                }
                else
                {
                    sb.Insert(sb.Length, tmp);
                    tmp = "";
                }
            }
            sb.Replace("@", "+");

            return Convert.FromBase64String(sb.ToString());
        }

        public static string charArrayToString(char[] cCharArray)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i <= cCharArray.Length - 1; i++)
            {
                sb.Append(cCharArray[i]);
            }

            return sb.ToString();
        }
        #endregion

    }
}
