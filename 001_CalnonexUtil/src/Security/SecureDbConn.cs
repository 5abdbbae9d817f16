/*
 * Decrypts a database connection string with CryptoReversivel, taking it either as text or from a
 * file whose whole content is read before the reader and file are closed.
 */
using System.IO;


namespace Calnonex.Util.Security
{
  public class SecureDbConn
  {
    protected internal static string GetStringConnect(FileStream aFile)
    {
      string result = "";
      StreamReader r = new StreamReader(aFile);
      
      result = r.ReadToEnd();
      r.Close();
      aFile.Close();
      
      return CryptoReversivel.Decrypt(result);
    }
    
    protected internal static string GetStringConnect(string aCriptoString)
    {

      return CryptoReversivel.Decrypt(aCriptoString);
    }

  }

}
