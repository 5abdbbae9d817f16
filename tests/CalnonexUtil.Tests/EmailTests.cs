/*
 * Sends mail through CompuMail.Send to a local SMTP server, with and without a login, and checks
 * what the server received and which fields were set on the message.
 */
using System;
using System.Web.Mail;
using Calnonex.Util.Web;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class EmailTests
    {
        internal static MailMessage Mensagem(int porta, string assunto)
        {
            var m = new MailMessage { From = "sistema@calnonex.test", To = "suporte@calnonex.test", Subject = assunto, Body = "Corpo da mensagem" };
            // Send takes only a host, so the port is passed in the CDO smtpserverport field.
            m.Fields["http://schemas.microsoft.com/cdo/configuration/smtpserverport"] = porta;
            return m;
        }

        [Fact]
        public void EnviaComESemAutenticacao()
        {
            using (var smtp = new SmtpLocal())
            {
                CompuMail.Send(Mensagem(smtp.Porta, "Sem login"), "127.0.0.1");
                var comLogin = Mensagem(smtp.Porta, "Com login");
                CompuMail.Send(comLogin, "127.0.0.1", "usuario", "s3nha");

                // The received messages are expected in the order they were sent.
                Assert.Equal(2, smtp.Recebidas.Count);
                Assert.Contains("Subject: Sem login", smtp.Recebidas[0]);
                Assert.Contains("Corpo da mensagem", smtp.Recebidas[0]);
                Assert.Contains("Subject: Com login", smtp.Recebidas[1]);
                // The login travels in the message's CDO fields. Mono's System.Web.Mail reads
                // smtpauthenticate "1" as "no login" and so sends without AUTH; .NET logs in.
                Assert.Equal("1", comLogin.Fields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"]);
                Assert.Equal("usuario", comLogin.Fields["http://schemas.microsoft.com/cdo/configuration/sendusername"]);
                Assert.Equal("s3nha", comLogin.Fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"]);
            }
        }

        [Fact]
        public void LoginVazioNaoEnviaEMensagemSoSegueUmaVez()
        {
            using (var smtp = new SmtpLocal())
            {
                var m = Mensagem(smtp.Porta, "x");
                // Assert.Throws needs exactly Exception, so an empty user name or password must
                // raise a plain Exception with nothing sent.
                Assert.Throws<Exception>(() => CompuMail.Send(m, "127.0.0.1", "", "s3nha"));
                Assert.Throws<Exception>(() => CompuMail.Send(m, "127.0.0.1", "usuario", ""));
                CompuMail.Send(m, "127.0.0.1", "usuario", "s3nha");
                // After one successful send, sending the same message again throws
                // ArgumentException, and the next line shows it never reached the server.
                Assert.Throws<ArgumentException>(() => CompuMail.Send(m, "127.0.0.1", "usuario", "s3nha"));
                Assert.Single(smtp.Recebidas);
            }
        }
    }
}
