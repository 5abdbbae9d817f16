/*
 * Builds a private slapd for one test. It writes slapd.conf into a fresh temp folder, loads the
 * LDIF offline with slapadd, then starts slapd on the chosen port and waits until it answers.
 * Dispose kills the server and removes the folder, database included.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CalnonexUtil.Tests
{
    /// <summary>
    /// Debian's slapd on 127.0.0.1 (free port), loaded with Dados/diretorio.ldif under
    /// dc=calnonex,dc=test, for as long as the instance lives.
    /// </summary>
    internal sealed class SlapdLocal : IDisposable
    {
        private readonly Process slapd;
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "slapd-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The port comes from SoapTests.PortaLivre, which binds it and releases it again, so it is
        /// free only until something else takes it.
        /// </summary>
        public readonly int Porta = SoapTests.PortaLivre();

        public SlapdLocal()
        {
            string dados = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dados");
            string conf = Path.Combine(pasta, "slapd.conf");
            Directory.CreateDirectory(Path.Combine(pasta, "db"));
            File.WriteAllText(conf, string.Join("\n",
                "include /etc/ldap/schema/core.schema",
                "include /etc/ldap/schema/cosine.schema",
                "include /etc/ldap/schema/inetorgperson.schema",
                "include " + Path.Combine(dados, "ad.schema"),
                "modulepath /usr/lib/ldap",
                "moduleload back_mdb",
                "pidfile " + Path.Combine(pasta, "slapd.pid"),
                "database mdb",
                "suffix \"dc=calnonex,dc=test\"",
                "directory " + Path.Combine(pasta, "db"), ""));
            // slapadd writes straight into the mdb directory and must finish before slapd opens
            // it; a nonzero exit aborts construction.
            using (var carga = Process.Start(new ProcessStartInfo("/usr/sbin/slapadd", "-q -f " + conf + " -l " + Path.Combine(dados, "diretorio.ldif")) { UseShellExecute = false }))
            {
                carga.WaitForExit();
                if (carga.ExitCode != 0) throw new InvalidOperationException("slapadd failed");
            }
            // -d 0 keeps slapd in the foreground, so this Process is the server itself and Dispose
            // can kill it.
            slapd = Process.Start(new ProcessStartInfo("/usr/sbin/slapd", "-d 0 -h ldap://127.0.0.1:" + Porta + "/ -f " + conf) { UseShellExecute = false, RedirectStandardError = true });
            // Polls every 100 ms, up to 100 times (about ten seconds), until AspNetLocal.Aceita
            // returns true for the port.
            for (int i = 0; !AspNetLocal.Aceita(Porta); i++)
            {
                if (i == 100) throw new TimeoutException("slapd did not start");
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            if (!slapd.HasExited) slapd.Kill();
            // The process must be gone before its folder, database files included, can be deleted.
            slapd.WaitForExit();
            Directory.Delete(pasta, true);
        }
    }
}
