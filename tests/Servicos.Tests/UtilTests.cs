/*
 * Checks the e-CPF signature and the CIPP package. A self-signed certificate with an e-CPF style
 * subject is made with makecert at run time, then loaded with its password to sign and verify a
 * document. The CIPP test builds an inspection with two photos of one type, writes the zip, and
 * checks the entry names, the count and the end of the CSV.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Ionic.Zip;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Util;
using Xunit;

namespace Servicos.Tests
{
    /// <summary>The e-CPF signature of a document and the CIPP's zip for the FTP.</summary>
    [Collection("Servicos")]
    public class UtilTests
    {
        /// <summary>
        /// The CIPP photo types come from the fixture's synchronised tables.
        /// </summary>
        public UtilTests(BaseLocal baseLocal) { }

        [Fact]
        public void AssinaturaDestacadaDoECPFConferida()
        {
            // A certificate of the test's own, made by Mono's makecert with an e-CPF's subject (name and CPF in the CN).
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var pfx = Path.Combine(pasta, "ecpf.pfx");
            // -r makes the certificate self-signed and -p12 writes the PFX protected by the
            // password 1234, which the PFX is loaded with below.
            var argumentos = string.Format("-r -n \"C=BR, O=ICP-Brasil, OU=Certificado PF A1, CN=FULANO DE TAL:12345678909\" -p12 \"{0}\" 1234 \"{1}\"", pfx, Path.Combine(pasta, "ecpf.cer"));
            using (var makecert = Process.Start(new ProcessStartInfo("makecert", argumentos) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading the output before WaitForExit keeps makecert from blocking on a full
                // output pipe.
                makecert.StandardOutput.ReadToEnd();
                makecert.WaitForExit();
            }
            var ecpf = new ECPF(new X509Certificate2(pfx, "1234"));
            var dados = Encoding.UTF8.GetBytes("Laudo 123");

            // ToString puts the CPF first and the name second, both taken from the CN.
            Assert.Equal("12345678909 - FULANO DE TAL", ecpf.ToString());
            // VerificaAssinatura is given the same 1234 the PFX was made with.
            Assert.True(ecpf.VerificaAssinatura("1234", dados));
            var assinatura = ecpf.Assina(dados);
            ecpf.ConferirAssinatura(assinatura, dados);
            // Changing one character of the data makes the detached signature fail with a
            // cryptographic exception.
            Assert.ThrowsAny<CryptographicException>(() => ecpf.ConferirAssinatura(assinatura, Encoding.UTF8.GetBytes("Laudo 124")));
        }

        [Fact]
        public void ZipDoCIPPComCSVEFotos()
        {
            var cipp = new InspecaoCIPP { NumeroCIPP = 4321, Placa = "IST1A23", Equipamento = "TQ-123/A1", DataInspecao = new DateTime(2026, 12, 14) };
            var tipo = TipoFotoInspecao.BuscarTodosCIPP().First();
            var foto = Encoding.ASCII.GetBytes("jpeg");
            // Two photos of one type: the second is numbered.
            cipp.Fotos.Add(new InspecaoFoto(foto, tipo.Codigo, cipp.DataInspecao));
            cipp.Fotos.Add(new InspecaoFoto(foto, tipo.Codigo, cipp.DataInspecao));

            // The zip is written from the CIPP alone, and its path is returned.
            var caminho = FTPHelper.GravarArquivoFTP(cipp);

            Assert.Equal("4321.zip", Path.GetFileName(caminho));
            using (var zip = ZipFile.Read(caminho))
            {
                // Under ordinal order, "." sorts before "2", so the unnumbered photo comes first
                // and its numbered twin second.
                var fotos = zip.EntryFileNames.Where(n => n.EndsWith(".jpg")).OrderBy(n => n, StringComparer.Ordinal).ToArray();
                Assert.Equal(new[] { fotos[0], fotos[0].Replace(".jpg", "2.jpg") }, fotos);
                // The three entries are the CSV and the two photos.
                Assert.Equal(3, zip.Count);
                using (var csv = new StreamReader(zip["4321.csv"].OpenReader()))
                    Assert.EndsWith("; 4321; IST1A23;=\"TQ123\"; 20261214", csv.ReadToEnd());
            }
            // The zip is removed so no package is left behind.
            File.Delete(caminho);
        }
    }
}
