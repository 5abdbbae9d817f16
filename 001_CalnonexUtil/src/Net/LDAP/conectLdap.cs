using System;
using System.Text;
using System.DirectoryServices;
using System.Data;

namespace Calnonex.Util.Net.LDAP
{
    /// <summary>
    /// Classe para autenticar usuarios no Active Diretory.
    /// </summary>
    public class conectLdap
    {
        /// <summary>
        /// strUserPath is set only by a successful AuthenticateUser, and no property exposes it;
        /// the other four fields come from the constructor or the properties below.
        /// </summary>
        String strDomainpath;
        String strLocalPath;
        String strUserName;
        String strUserPwd;
        String strUserPath;

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="domainPath"></param>
        /// <param name="localPath"></param>
        /// <param name="userName"></param>
        /// <param name="userPwd"></param>
       public conectLdap(String domainPath,String localPath,String userName,String userPwd) 
       {
            strDomainpath = domainPath;
            strLocalPath = localPath;
            strUserName = userName;
            strUserPwd = userPwd;
       }

        /// <summary>
       /// Metodo que retorna todos os usuarios do dominio passado.
       /// </summary>
       /// <returns>Um DataTable com os usuarios.</returns>
    public System.Data.DataTable GetAllADDomainUsers()
    {
        // The Impersonator takes the user name, local path, then password. The finally below calls
        // Undo even when the search throws.
        Impersonator imp=new Impersonator(strUserName,strLocalPath,strUserPwd);
        imp.Impersonate();
        try
        {

        string dominioAtiva = "LDAP://" + strDomainpath;

        DataTable dadosAD = new DataTable("Dados");
        dadosAD.Columns.Add(new DataColumn("Id", typeof(int)));
        dadosAD.Columns.Add(new DataColumn("Login", typeof(string)));                
        dadosAD.Columns.Add(new DataColumn("SecondName", typeof(string)));
        dadosAD.Columns.Add(new DataColumn("UserName", typeof(string)));
        dadosAD.Columns.Add(new DataColumn("mail", typeof(string)));
        dadosAD.Columns.Add(new DataColumn("GroupName", typeof(string)));

        DirectoryEntry adSearchRoot = new DirectoryEntry(dominioAtiva,strUserName, strUserPwd); 

        DirectorySearcher adSearcher = new DirectorySearcher(adSearchRoot); 
        // objectCategory=person excludes computer accounts, which also carry objectClass=user.
        adSearcher.Filter = "(&(objectClass=user)(objectCategory=person))";  

        adSearcher.PropertiesToLoad.Add("samaccountname");
        adSearcher.PropertiesToLoad.Add("givenname");
        adSearcher.PropertiesToLoad.Add("sn"); //second name
        adSearcher.PropertiesToLoad.Add("mail");
        adSearcher.PropertiesToLoad.Add("memberOf");

        SearchResult result;
        SearchResultCollection resultCol = adSearcher.FindAll();
        int ind=0;
        DataRow rowAD=null;


        if (resultCol != null)
        { 
            for (int counter = 0; counter < resultCol.Count; counter++) 
            { 
                result = resultCol[counter];
                rowAD = dadosAD.NewRow();
                // Id numbers the rows from 1 (first result 1, second 2). The lowercase "id" still
                // finds the "Id" column, because DataRow name lookup ignores case when no other
                // column differs only by case.
                rowAD["id"] = ind = ind + 1;
                
                
                // If an entry lacks an attribute, its cell stays DBNull. For each attribute
                // present, only the first value is copied.
                if (result.Properties.Contains("samaccountname")) 
                { 
                    rowAD["Login"] = (String)result.Properties["samaccountname"][0];
                }
                if (result.Properties.Contains("sn")) 
                { 
                    rowAD["SecondName"] = (String)result.Properties["sn"][0];
                }
                if (result.Properties.Contains("givenName")) 
                { 
                    rowAD["UserName"] = (String)result.Properties["givenName"][0];
                }
                if (result.Properties.Contains("mail")) 
                {
                    rowAD["mail"] = (String)result.Properties["mail"][0];
                }
                if (result.Properties.Contains("memberOf"))
                {
                    // memberOf is multi-valued, so a user in several groups gets only the first
                    // group's distinguished name.
                    rowAD["GroupName"] = (String)result.Properties["memberOf"][0];
                }

                dadosAD.Rows.Add(rowAD);
            } 

 
        }

        return dadosAD;
        }
        finally
        {
            imp.Undo();
        }

    }


    /// <summary>
    /// domain, username and pwd are the credentials being tested; impersonation still uses the
    /// stored account. Returns false when the bind succeeds but no account has that SAMAccountName.
    /// A failed bind surfaces as an exception, not as false.
    /// </summary>
    public bool AuthenticateUser(string domain,
        string username, string pwd)
    {
        Impersonator imp = new Impersonator(strUserName, strLocalPath, strUserPwd);
        imp.Impersonate();
        DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain,
            username, pwd);

        try
        {	//Bind to the native AdsObject to force authentication.			
            // A wrong password makes this throw, and the catch wraps it in an Exception that
            // carries the original message.
            Object obj = entry.NativeObject;

            DirectorySearcher search = new DirectorySearcher(entry);

            // Escaping makes a * in the name match literally instead of acting as a wildcard.
            search.Filter = "(SAMAccountName=" + EscapeLdapFilter(username) + ")";
            search.PropertiesToLoad.Add("cn");
            SearchResult result = search.FindOne();

            if (null == result)
            {
                imp.Undo();
                return false;
            }

            //Keeps the path to the user in the directory; the domain path stays the domain's.
            strUserPath = result.Path;


        }
        catch (Exception ex)
        {
            // Each exit from the try calls Undo once: here, on the no-match return, or after the
            // try on success.
            imp.Undo();
            throw new Exception("Error authenticating user. " + ex.Message);            
        }
        imp.Undo();
        return true;
    }

    /// <summary>
    /// Replaces backslash, asterisk, parentheses and NUL with a backslash and two hex digits of the
    /// character code, so "a(b)" becomes "a\28b\29". Other characters pass through unchanged, and
    /// null is returned as null.
    /// </summary>
    private static string EscapeLdapFilter(string valor)
    {
        if (valor == null)
            return valor;

        StringBuilder sb = new StringBuilder();
        foreach (char c in valor)
        {
            switch (c)
            {
                case '\\': sb.Append(@"\5c"); break;
                case '*': sb.Append(@"\2a"); break;
                case '(': sb.Append(@"\28"); break;
                case ')': sb.Append(@"\29"); break;
                case '\0': sb.Append(@"\00"); break;
                default: sb.Append(c); break;
            }
        }
        return sb.ToString();
    }

        #region // Properties


    /// <summary>
    /// Dominio da página para ser passado ao New DirectoryEntry. 
    /// </summary>
    public string domaninPath
    {
        get { return strDomainpath; }
        set { strDomainpath = value; }
    }
    /// <summary>
    /// Setting these between calls affects the next call, since both methods read the fields when
    /// they run.
    /// </summary>
    public string localPath
    {
        get { return strLocalPath; }
        set { strLocalPath = value; }
    }
    public string userName
    {
        get { return strUserName; }
        set { strUserName = value; }
    }

    public string userPwd
    {
        get { return strUserPwd; }
        set { strUserPwd = value; }
    }
            #endregion
    }
}
