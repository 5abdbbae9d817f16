/*
 * Routes an error message to up to four outputs chosen by flags: the event log, e-mail, a file and
 * a modal error form. Both public overloads feed InternalTrataErro; one takes the message from a
 * ThreadExceptionEventArgs. When userCryt is true, the log and file receive the text encrypted by
 * CryptoReversivel. Steps run in a fixed order (log, mail, file, form), and an exception in one
 * step stops the later ones.
 */
namespace Calnonex.Util.Errors
{
    using System;
    using System.Web;
    using System.Web.Mail;	
    using System.Diagnostics;

    using Calnonex.Util.IO;
    using Calnonex.Util.Security;
    using Calnonex.Util.Web;    
    using System.Text;
    


	public class ErrorsUtil
	{

		/// <summary>
		/// Only t.Exception.Message is passed on; the exception's type and stack trace are not.
		/// </summary>
		public static void TrataErrors(System.Threading.ThreadExceptionEventArgs t,string EventLogName,
			string SMTP, MailMessage objMessage, string PathFile, bool sendmail, 
			bool savefile, bool execeventlog, bool userCryt, bool showForm)
        {            
            InternalTrataErro(t.Exception.Message, EventLogName, SMTP, objMessage, PathFile, sendmail, savefile, execeventlog,userCryt,showForm);
        }

        public static void TrataErrors(string ExMsg, string EventLogName,
            string SMTP, MailMessage objMessage, string PathFile, bool sendmail,
            bool savefile, bool execeventlog, bool userCryt, bool showForm)
        {            
                InternalTrataErro(ExMsg, EventLogName, SMTP, objMessage, PathFile, sendmail, savefile, execeventlog, userCryt, showForm);
        }

        private static void InternalTrataErro(string ExMsg, string EventLogName,
            string SMTP, MailMessage objMessage, string PathFile, bool sendmail,
            bool savefile, bool execeventlog, bool userCryt, bool showForm)
        {
            string MsgRetorno = string.Empty;

            // With userCryt, the event log and the file get the same encrypted text, so
            // CryptoReversivel.Decrypt is needed to read either.
            if (userCryt==true)
            {
                MsgRetorno = GetCryptErrorMsg(ExMsg);
            }
            else
            {
                MsgRetorno = ExMsg;
            }
            
            if (execeventlog == true)
            {
                EsceveEventLog(MsgRetorno, EventLogName);
            }
            if (sendmail == true)
            {
                // Sends objMessage exactly as the caller built it, through the server named by
                // SMTP; MsgRetorno is not added to it.
                EnviaEmail(objMessage,SMTP);
            }
            if (savefile == true)
            {
                // BinaryFile.toFile without the append flag overwrites PathFile, so the file keeps
                // only the latest message.
                EscreveArquivo(PathFile, MsgRetorno);
            }
            if (showForm == true)
            {
                FrmErrorsCalnonex f = GetErrorForm();
                // ShowDialog blocks until the user closes the form. The form is then disposed
                // here, because a form shown with ShowDialog is not disposed when it closes.
                f.ShowDialog();
                f.Dispose();
            }
        }

		private static void EscreveArquivo(string pathFile, string aMsg)
		{
			BinaryFile.toFile(aMsg, pathFile);
		}

        private static void EsceveEventLog(string aErrorMsg, string aEventLogName)
        {
            EventLog myLog = new EventLog(aEventLogName);
            // Entries are written under a source with the same name as the log.
            myLog.Source = aEventLogName;

            myLog.WriteEntry(aErrorMsg);
        }


		private static void EnviaEmail(System.Web.Mail.MailMessage objMail,string SMTPServer)
		{
			Calnonex.Util.Web.CompuMail.Send(objMail,SMTPServer);
		}



        private static FrmErrorsCalnonex GetErrorForm()
        {
            FrmErrorsCalnonex f = new FrmErrorsCalnonex();
            return f;
        }

		private static byte[] GetCryptErrorMsgByte(string aErrorMsgPlain)
		{
            string txt = CryptoReversivel.Encrypt(aErrorMsgPlain);
            System.Text.UTF8Encoding u=new UTF8Encoding();
			return u.GetBytes(txt);
		}

        private static string GetCryptErrorMsg(string aErrorMsgPlain)
        {
            return CryptoReversivel.Encrypt(aErrorMsgPlain);
        }
		

        private static string GetDeCryptErrorMsg(string aErrorMsgCrypt)
        {
            return CryptoReversivel.Decrypt(aErrorMsgCrypt);
            
		}

	}
}
