/*
 * Sends a System.Web.Mail message through a given SMTP host, with or without SMTP authentication.
 * Both overloads set the static SmtpMail.SmtpServer, which all callers share, then add CDO
 * configuration fields to the message and call SmtpMail.Send.
 */
using System;
using System.Web.Mail;

namespace Calnonex.Util.Web
{
    public class CompuMail
    {
        public CompuMail()
        {
        }

        /// <summary>
        ///     Envia mail com autenticação
        /// </summary>
        /// <param name="objMessage">System.Web.Mail.MailMessage</param>
        /// <param name="strSmtpHost">Smtp endereço</param>
        /// <param name="strUsername">Login de acesso</param>
        /// <param name="strPassword">Senha de acesso</param>
        public static void Send(MailMessage objMessage, string strSmtpHost, string strUsername, string strPassword)
        {
            // Only empty strings are rejected here; null credentials pass this check.
            if (strUsername == "" || strPassword == "")
            {
                throw (new Exception("Login e/ou senha nao podem ser vazios."));
            }
            SmtpMail.SmtpServer = (strSmtpHost);
            // Value 1 selects basic authentication using the username and password fields added
            // next.
            objMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1");
            objMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", strUsername);
            objMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", strPassword);
            SmtpMail.Send(objMessage);
        }

        /// <summary>
        ///     Envia mail sem autenticação
        /// </summary>
        /// <param name="objMessage">System.Web.Mail.MailMessage</param>
        /// <param name="strSmtpHost">Smtp endereço</param>
        public static void Send(MailMessage objMessage, string strSmtpHost)
        {
            SmtpMail.SmtpServer = (strSmtpHost);
            // Value 0 turns authentication off for this message.
            objMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "0");
            SmtpMail.Send(objMessage);
        }
    }
}
