/*
 * Checks CryptoReversivel round trips, the MD5 and Base64 helpers, and how SecureDbConn turns an
 * encrypted connection string back into plain text, read from a file and from a string.
 */
using System;
using System.IO;
using Calnonex.Util.Security;
using Calnonex.Util.Text;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class SegurancaTests
    {
        /// <summary>SecureDbConn hands its readers to subclasses, as MasterObject uses it.</summary>
        private class Conexao : SecureDbConn
        {
            public static string DoArquivo(string caminho) { return GetStringConnect(new FileStream(caminho, FileMode.Open)); }
            public static string DoTexto(string cifrado) { return GetStringConnect(cifrado); }
        }

        [Fact]
        public void CifraReversivelMd5EStringDeConexao()
        {
            // Non-ASCII characters must survive the round trip.
            string cifrado = CryptoReversivel.Encrypt("Senha çã 123");
            Assert.NotEqual("Senha çã 123", cifrado);
            Assert.Equal("Senha çã 123", CryptoReversivel.Decrypt(cifrado));
            // MD5Utility.BytesToString must equal the hex form of CompuString.CriptoMD5 for the
            // same bytes.
            Assert.Equal(CompuString.ByteArrayToHexString(CompuString.CriptoMD5(new byte[] { 1, 2, 3 })),
                MD5Utility.BytesToString(new byte[] { 1, 2, 3 }));
            Assert.Equal("dGV4dG8=", CryptoReversivel.base64Encode("texto"));
            Assert.Equal("texto", CryptoReversivel.base64Decode("dGV4dG8="));

            string conexao = "Data Source=127.0.0.1;Initial Catalog=Vistoria;User Id=sa;Password=x";
            string arquivo = Path.GetTempFileName();
            try
            {
                File.WriteAllText(arquivo, CryptoReversivel.Encrypt(conexao));
                // Both GetStringConnect overloads, given the output of CryptoReversivel.Encrypt,
                // must return the original connection string.
                Assert.Equal(conexao, Conexao.DoArquivo(arquivo));
                Assert.Equal(conexao, Conexao.DoTexto(CryptoReversivel.Encrypt(conexao)));
            }
            finally { File.Delete(arquivo); }
        }

        [Fact]
        public void DecifrarTextoInvalidoFalhaComOTexto()
        {
            // Assert.Throws demands exactly System.Exception, so Decrypt reports bad Base64 as a
            // plain Exception whose message starts with the input it got.
            var ex = Assert.Throws<Exception>(() => CryptoReversivel.Decrypt("nao-e-base64"));
            Assert.StartsWith("Problemas ao decodificar a string: nao-e-base64", ex.Message);
            var cifrado = Convert.FromBase64String(CryptoReversivel.Encrypt("texto"));
            // Flipping bits in the last decoded byte still gives valid Base64, yet decryption must
            // fail.
            cifrado[cifrado.Length - 1] ^= 0x55;
            Assert.Throws<Exception>(() => CryptoReversivel.Decrypt(Convert.ToBase64String(cifrado)));
        }
    }
}
