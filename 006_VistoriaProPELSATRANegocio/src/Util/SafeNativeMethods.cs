using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    /// <summary>
    /// CryptoAPI calls that give a certificate's private key its PIN without a prompt.
    /// </summary>
    internal static class SafeNativeMethods
    {
        [Flags]
        internal enum CryptContextFlags : uint
        {
            Silent = 0x40
        }

        internal enum CryptParameter : uint
        {
            KeyExchangePin = 32
        }

        internal enum CertificateProperty : uint
        {
            CryptoProviderHandle = 1
        }

        [DllImport("advapi32", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern bool CryptAcquireContext(ref IntPtr hProv, string pszContainer, string pszProvider, int dwProvType, CryptContextFlags dwFlags);

        [DllImport("advapi32", SetLastError = true)]
        internal static extern bool CryptSetProvParam(IntPtr hProv, CryptParameter dwParam, [In] byte[] pbData, uint dwFlags);

        [DllImport("crypt32", SetLastError = true)]
        internal static extern bool CertSetCertificateContextProperty(IntPtr pCertContext, CertificateProperty dwPropId, uint dwFlags, IntPtr pvData);

        /// <summary>
        /// Runs the call; a false result throws Win32Exception with the call's error code.
        /// </summary>
        internal static void Execute(Func<bool> action)
        {
            if (!action())
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }
    }
}
