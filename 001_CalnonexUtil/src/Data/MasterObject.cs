/*
 * Base class for data-access objects that hands out SQL Server connections built from one of three
 * sources: a file or a string passed through SecureDbConn.GetStringConnect, or a plain string. The
 * property setters pick the source by flipping UseCryptFile and UseCryptStringCrypt, so the order
 * of setter calls decides which source is used. getConnection caches one open connection in
 * objConn and returns it on later calls, while getNewConnection opens a separate connection on
 * each call. Dispose closes the cached connection and disposes the shared command. Commit,
 * RollBack and the transaction property pass through to the SqlHelper base.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Data.SqlClient;
using Calnonex.Util.Data.Interop;
using Calnonex.Util.Security;

namespace Calnonex.Util.Data
{
    public abstract class MasterObject : SqlHelper
    {
        /// <summary>
        /// Cached connection shared by getConnection, ConnectSucess and Dispose; it stays null
        /// until first use.
        /// </summary>
        SqlConnection objConn;
        SqlCommand aSqlCmd;
        private string FPathFileDbCrypt;
        private string FADODbCryptLine;
        private string FADODbString;
        private bool FUseCryptFile;
        /// <summary>
        /// Starts true, so getConnection passes ADODbCryptLine through SecureDbConn unless
        /// ADODbString or this property turns that off.
        /// </summary>
        private bool FUseCryptStringCrypt=true;

        public MasterObject()
        {
            aSqlCmd = new SqlCommand();
        }

        /// <summary>
        /// IsPathFile picks which setter runs, and so whether UseCryptFile ends up on or off.
        /// </summary>
        public MasterObject(string ADOStrinOrPathFile, bool IsPathFile)
        {
            if (IsPathFile)
                PathFileDbCrypt = ADOStrinOrPathFile;
            else
                ADODbCryptLine = ADOStrinOrPathFile;
            aSqlCmd = new SqlCommand();

        }

        public string PathFileDbCrypt
        {
            get { return FPathFileDbCrypt; }
            set
            {
                FPathFileDbCrypt = value;
                UseCryptFile = true;
            }
        }

        /// <summary>
        /// Reports whether getConnection succeeds. The finally block closes the cached objConn
        /// itself, and any exception thrown is reported as false.
        /// </summary>
        public bool ConnectSucess(bool usefile)
        {
            SqlConnection conn = null;
            try
            {
                conn = getConnection();
                try
                {
                    if (conn == null)
                        return false;
                    else return true;
                }
                finally
                {
                    conn.Close();
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Only failures from Open are caught. A malformed string throws from the SqlConnection
        /// constructor, which runs outside the try.
        /// </summary>
        public bool TestaStringAdo(string strADO)
        {
            SqlConnection Conn = new SqlConnection(strADO);
            try
            {
                Conn.Open();
                Conn.Close();
                return true;
            }
            catch
            {
                return false;
            }

        }

        [Description("Indica se usa a string de conexão criptografada ou não.")]
        [DefaultValue(typeof(bool), "true")]
        public bool UseCryptStringCrypt
        {
            get { return FUseCryptStringCrypt; }
            set { FUseCryptStringCrypt = value; }
        }
        /// <summary>
        /// Returns a newly opened connection that the caller must close. The string branch always
        /// passes ADODbCryptLine through SecureDbConn, so UseCryptStringCrypt and ADODbString are
        /// ignored here.
        /// </summary>
        protected SqlConnection getNewConnection()
        {
            SqlConnection objConnection;
            objConnection = null;
            if (UseCryptFile)
                objConnection = getDBConnection(FPathFileDbCrypt, FileMode.Open, true);
            else
                objConnection = getDBConnection(FADODbCryptLine, true);
            return objConnection;
        }

        /// <summary>
		/// Método que retorna a Conexão com banco de dados SQL Server.
		/// </summary>
        public SqlConnection getConnection()
        {
            SqlConnection objConnection;
            objConnection = null;
            // The file source takes precedence over both strings; otherwise UseCryptStringCrypt
            // chooses between ADODbCryptLine and ADODbString. The ADODbCryptLine setter doesn't
            // reset that flag, so setting ADODbString and then ADODbCryptLine still uses
            // ADODbString.
            if (UseCryptFile)
                objConnection = getDBConnection(FPathFileDbCrypt, FileMode.Open, false);
            else
                if (UseCryptStringCrypt)
                    objConnection = getDBConnection(FADODbCryptLine);
                else
                    objConnection = getDBConnection(FADODbString);
            return objConnection;
        }

        private SqlConnection getDBConnection(string StringConnection)
        {
            try
            {
                // objConn is created and opened only once. Later calls return it, reopening it if
                // it was closed, whatever string is passed.
                if (objConn == null)
                {
                    if (FUseCryptStringCrypt)
                        objConn = new SqlConnection(SecureDbConn.GetStringConnect(StringConnection));
                    else
                        objConn = new SqlConnection(StringConnection);

                    objConn.Open();
                }
                if (objConn.State == System.Data.ConnectionState.Closed)
                    objConn.Open();
            }
            catch (Exception ex)
            {
                // On any failure the cached connection is closed before the exception is rethrown.
                if (objConn != null)
                    objConn.Close();
                throw ex;
            }
            return objConn;
        }

        /// <summary>
		/// Método que retorna a Conexão com banco de dados SQL Server.
		/// </summary>
        private SqlConnection getDBConnection(string PathFile, FileMode aFileMode, bool useNew)
        {
            try
            {
                FileStream HFile;
                // With useNew true, a separate connection is opened from the file on every call.
                // With false, objConn is filled on first use only and then returned without
                // checking whether it is still open.
                if (useNew == true)
                {
                    HFile = new FileStream(PathFile, aFileMode, FileAccess.Read);
                    SqlConnection lConn = new SqlConnection(SecureDbConn.GetStringConnect(HFile));
                    lConn.Open();
                    return lConn;
                }
                else
                {
                    FileStream HFile2;
                    if (objConn == null)
                    {
                        HFile2 = new FileStream(PathFile, aFileMode, FileAccess.Read);
                        objConn = new SqlConnection(SecureDbConn.GetStringConnect(HFile2));
                        objConn.Open();
                    }
                }
            }
            catch (Exception e)
            {
                if (objConn != null)
                    objConn.Close();
                throw e;
            }
            return objConn;
        }

        private SqlConnection getDBConnection(string CryptoString, bool useNew)
        {
            try
            {
                if (useNew == true)
                {
                    SqlConnection lSqlConn = null;
                    lSqlConn = new SqlConnection(SecureDbConn.GetStringConnect(CryptoString));
                    lSqlConn.Open();
                    return lSqlConn;
                }
                else
                {
                    // Caches objConn the same way as the one-argument overload, but the string
                    // always goes through SecureDbConn.GetStringConnect.
                    if (objConn == null)
                    {
                        objConn = new SqlConnection(SecureDbConn.GetStringConnect(CryptoString));

                        objConn.Open();
                    }
                    else if (objConn.State == System.Data.ConnectionState.Closed)
                    {
                        objConn.Open();
                    }
                }
            }
            catch (Exception e)
            {
                if (objConn != null)
                    objConn.Close();
                throw e;
            }
            return objConn;
        }

        public string ADODbCryptLine
        {
            get { return FADODbCryptLine; }
            set
            {
                // Choosing the string source switches the file source off.
                FADODbCryptLine = value;
                UseCryptFile = false;
            }
        }

        public string ADODbString
        {
            get { return FADODbString; }
            set
            {
                // Choosing the plain string turns UseCryptStringCrypt off, and no other setter
                // turns it back on.
                FADODbString = value;
                UseCryptStringCrypt = false;
            }
        }

        [Description("Indica se usa ou não Arquivo criptografado.")]
        [DefaultValue(typeof(bool), "false")]
        public bool UseCryptFile
        {
            get { return FUseCryptFile; }
            set { FUseCryptFile = value; }
        }

        /// <summary>
        /// The shared command is created in the constructors and disposed by Dispose.
        /// </summary>
        protected SqlCommand Command
        {
            get
            {
                return aSqlCmd;
            }
        }

        public void RollBack()
        {
            base.RollBack();
        }

        public void Commit()
        {
            base.Commit();
        }

        /// <summary>
        /// Reads and writes the Transaction held by the SqlHelper base.
        /// </summary>
        public SqlTransaction GetSetTransaction
        {
            get { return Transaction; }
            set
            {
                Transaction = value;
            }
        }

        /// <summary>
        /// Closes only the cached connection. Connections from getNewConnection belong to their
        /// callers.
        /// </summary>
        protected virtual void Dispose()
        {
            aSqlCmd.Dispose();            
            
            if (objConn != null)
            {
                objConn.Close();
            }
        }
    }
}
