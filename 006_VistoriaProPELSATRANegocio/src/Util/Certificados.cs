/*
 * Finds certificates by a caller predicate in the current-user and local-machine stores, signs
 * data into detached CMS (PKCS#7) blobs, and checks such blobs against the same data. It can also
 * push a PIN into a certificate's CryptoAPI key container through native calls, and
 * VerificaAssinatura reports whether that step succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Collections;
using System.Runtime.ConstrainedExecution;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public static class Certificados
    {
        /// <summary>
        /// ToList runs the predicate now, while the store is open; OpenExistingOnly opens the store
        /// read-only and fails rather than creating a missing store.
        /// </summary>
        private static IEnumerable<X509Certificate2> EncontraCertificado(StoreLocation storeloc, Func<X509Certificate2, bool> fcomparacao)
        {
            X509Store s = new X509Store(storeloc);
            s.Open(OpenFlags.OpenExistingOnly);
            return (from X509Certificate2 c in s.Certificates
                    where fcomparacao.Invoke(c)
                    select c).ToList();

        }

        public static List<X509Certificate2> PesquisaCertificados(Func<X509Certificate2, bool> fComparacao)
        {
            List<X509Certificate2> lstCertResult = new List<X509Certificate2>();
            // Current-user matches come first, and nothing is deduplicated, so a certificate
            // installed in both stores is listed twice.
            lstCertResult.AddRange(EncontraCertificado(StoreLocation.CurrentUser, fComparacao));
            lstCertResult.AddRange(EncontraCertificado(StoreLocation.LocalMachine, fComparacao));
            return lstCertResult;
        }

        public static byte[] Assina(X509Certificate2 cert, byte[] dados)
        {
            ContentInfo conteudo = new ContentInfo(dados);
            // o true é detached, para dizer que i conteúdo não vai junto, mas o true aqui fica perfeito.
            SignedCms sgCms = new SignedCms(conteudo, true);
            CmsSigner csigner = new CmsSigner(cert);

            // Passing false lets Windows show UI such as a PIN prompt if the key needs it; Encode
            // then yields the signature without a copy of dados.
            sgCms.ComputeSignature(csigner, false);
            return sgCms.Encode();
        }

        public static bool VerificaAssinatura(X509Certificate2 cert, string pin, byte[] dados)
        {
            ContentInfo conteudo = new ContentInfo(dados);
            SignedCms sgCms = new SignedCms(conteudo, true);
            CmsSigner csigner = new CmsSigner(cert);
            // The result reflects only whether the PIN could be set: any exception, whether from a
            // wrong PIN, a null pin or a key of another type, gives false.
            try
            {
                cert.SetPinForPrivateKey(pin);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void SetPinForPrivateKey(this X509Certificate2 certificate, string pin)
        {
            if (certificate == null)
                throw new ArgumentNullException("certificate");

            var key = (RSACryptoServiceProvider)certificate.PrivateKey;
            var providerHandle = IntPtr.Zero;
            var pinBuffer = Encoding.ASCII.GetBytes(pin);

            // Order matters: acquire a silent context on the key's own container, set the
            // key-exchange PIN on that handle, then attach the handle to the certificate so later
            // private-key use goes through it.
            SafeNativeMethods.Execute(() => SafeNativeMethods.CryptAcquireContext(ref providerHandle, key.CspKeyContainerInfo.KeyContainerName, key.CspKeyContainerInfo.ProviderName, key.CspKeyContainerInfo.ProviderType, SafeNativeMethods.CryptContextFlags.Silent));
            SafeNativeMethods.Execute(() => SafeNativeMethods.CryptSetProvParam(providerHandle, SafeNativeMethods.CryptParameter.KeyExchangePin, pinBuffer, 0));
            SafeNativeMethods.Execute(() => SafeNativeMethods.CertSetCertificateContextProperty(certificate.Handle, SafeNativeMethods.CertificateProperty.CryptoProviderHandle, 0, providerHandle));
        }

        public static void ValidaAssinatura(byte[] assinatura, byte[] dados)
        {
            ContentInfo conteudo = new ContentInfo(dados);
            // o true é detached, para dizer que i conteúdo não vai junto, mas o true aqui fica perfeito.
            SignedCms sgCms = new SignedCms(conteudo, true);
            sgCms.Decode(assinatura);
            // Throws CryptographicException on a mismatch instead of returning false; true checks
            // the signature only, not the signer's certificate chain.
            sgCms.CheckSignature(true);
        }
    }
}
