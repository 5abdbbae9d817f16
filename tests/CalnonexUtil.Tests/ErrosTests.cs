/*
 * Drives ErrorsUtil.TrataErrors through three outputs: a report file, a mail to the local
 * SmtpLocal listener, and a modal FrmErrorsCalnonex dialog. xUnit builds a new instance per test,
 * so each test gets its own temporary file, and Dispose deletes it. The second test sends the mail
 * to a closed port and finds the file still empty, so the mail is tried before the file is
 * written.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Calnonex.Util.Errors;
using Calnonex.Util.Security;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class ErrosTests : IDisposable
    {
        private readonly string arquivo = Path.GetTempFileName();
        public void Dispose() { File.Delete(arquivo); }

        [Fact]
        public void RelataErroEmArquivoPorEmailENaJanela()
        {
            using (var smtp = new SmtpLocal())
            {
                ErrorsUtil.TrataErrors("Falha ao gravar", null, "127.0.0.1", EmailTests.Mensagem(smtp.Porta, "Erro no sistema"),
                    arquivo, true, true, false, true, false);
                // With this set of flags, the file holds the text encrypted by CryptoReversivel,
                // and exactly one message reaches the listener.
                Assert.Equal("Falha ao gravar", CryptoReversivel.Decrypt(File.ReadAllText(arquivo)));
                Assert.Contains("Subject: Erro no sistema", Assert.Single(smtp.Recebidas));
            }

            var excecao = new System.Threading.ThreadExceptionEventArgs(new InvalidOperationException("Sem papel"));
            ErrorsUtil.TrataErrors(excecao, null, null, null, arquivo, false, true, false, false, false);
            // The exception's Message is written as plain text and replaces what the previous call
            // left in the file.
            Assert.Equal("Sem papel", File.ReadAllText(arquivo));

            // The dialog is modal: a timer on this thread finds it and presses OK.
            FrmErrorsCalnonex vista = null;
            using (var relogio = new Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks on this thread's message loop, which the modal
                // dialog keeps running, so the handler fires while TrataErrors is still blocked.
                relogio.Tick += (s, e) =>
                {
                    vista = Application.OpenForms.Count > 0 ? Application.OpenForms[0] as FrmErrorsCalnonex : null;
                    if (vista != null) ((Button)vista.AcceptButton).PerformClick();
                };
                relogio.Start();
                ErrorsUtil.TrataErrors("Na tela", null, null, null, null, false, false, false, false, true);
            }
            Assert.NotNull(vista);
            // The dialog is disposed by the time TrataErrors returns, not just hidden.
            Assert.True(vista.IsDisposed);
        }

        [Fact]
        public void FalhaNoEmailImpedeOArquivo()
        {
            // Binding port 0 and stopping again gives a port with no listener, so the SMTP
            // connection is refused.
            var livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            Assert.ThrowsAny<Exception>(() => ErrorsUtil.TrataErrors("x", null, "127.0.0.1", EmailTests.Mensagem(porta, "x"),
                arquivo, true, true, false, false, false));
            Assert.Equal(0, new FileInfo(arquivo).Length);
        }
    }
}
