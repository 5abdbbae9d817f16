/*
 * Reads and writes string values under subkeys of a chosen registry root, which is LocalMachine
 * unless another key is given. Write and Read pass values through the CryptText and DeCryptText
 * hooks, which return the text unchanged here. RegCalnonexReverso overrides both hooks with
 * CryptoReversivel, so values are stored encrypted and read back decrypted. ReadLiteral skips the
 * decrypt hook and returns the stored text as is.
 */
using System;
using Microsoft.Win32;
using Calnonex.Util.Security;


namespace Calnonex.Util.Registro
{
  public class RegCalnonex
  {
    // Chave Raiz
    protected internal RegistryKey FRootKey = Registry.LocalMachine;
    
    public RegistryKey RootKey
    {
      set
      {
        FRootKey = value;
      }
      
      get
      {
        return FRootKey;
      }
    }
    
    public RegCalnonex(RegistryKey aRootKey)
    {
      RootKey = aRootKey;
    }
    
    public RegCalnonex()
    {
      
    }

    /// <summary>
    /// Creates the subkey if it is missing, then reopens it writable so values can be set; the
    /// caller must close the returned key.
    /// </summary>
    public RegistryKey CreateSubKey(string aSubKey)
    {
      RegistryKey R = RootKey;
      
      R.CreateSubKey(aSubKey);
      R = R.OpenSubKey(aSubKey, true);
      
      return R;
    }
    
    /// <summary>
    /// Hook applied to every value Write stores; the base version returns the text unchanged.
    /// </summary>
    protected internal virtual string CryptText(string aText)
    {
      return aText;
    }
    
    public bool Write(string aSubKey, string Propriedade, object Valor)
    {
      RegistryKey R = RootKey;

      try
      {
        // Opens the subkey writable; null means it does not exist yet, so it is created below.
        R = R.OpenSubKey(aSubKey, true);
        try
        {
          if (R == null)
          {
            R = CreateSubKey(aSubKey);
          }
          
          // The value is stored as its ToString text, so Valor 42 is written as "42" and later
          // read back as a string.
          R.SetValue(Propriedade, CryptText(Valor.ToString()));
          return true;
        }
        finally
        {
          R.Close();
        }
      }
      catch
      {
        // Any failure, such as missing write permission or a null Valor, gives false instead of
        // throwing.
        return false;
      }
    }
    
    protected internal virtual string DeCryptText(string aCryptText)
    {
      return aCryptText;
    }
    
    /// <summary>
    /// Returns an empty string when the subkey is missing; when only the value is missing,
    /// ErroValue's text is returned, and it still goes through DeCryptText.
    /// </summary>
    public string Read(string aSubKey, string Propriedade, object ErroValue)
    {
      RegistryKey R = RootKey;
      
      R = R.OpenSubKey(aSubKey, false);
      
      if (R == null)
      {
        return string.Empty;
      }
      else 
      {
        string vRetorno = R.GetValue(Propriedade, ErroValue).ToString();
        return DeCryptText(vRetorno);
      }
    }
    
    public bool KeyExist(string aSubKey)
    {
      RegistryKey R = RootKey;
      
      try
      {
        R = R.OpenSubKey(aSubKey);
        return !(R == null);
      }
      finally
      {
        if (R != null)
        {
          R.Close();
        }
      }
    }
    
    public bool PropertyExist(string aSubKey, string aProperty)
    {
      RegistryKey R = RootKey;

      try
      {
        R = R.OpenSubKey(aSubKey);
        
        if (R == null)
        {
          return false;
        }
        else
        {
          string[] ListaProps = R.GetValueNames();
          
          foreach (string Prop in ListaProps)
          {
            // Value names are matched ignoring case, so "Porta" matches "PORTA".
            if (String.Compare(Prop, aProperty, true) == 0)
            {
              return true;
            }
          }
          return false;
        }
      }
      finally
      {
        if (R != null)
        {
          R.Close();
        }
      }
    }
    
    public bool DelSubKey(string aSubKey)
    {
      RegistryKey R = RootKey;
      
      try
      {
        // Passing true makes a missing subkey throw instead of returning, so true means the subkey
        // was deleted; a subkey that has children also throws.
        R.DeleteSubKey(aSubKey, true);
        return true;
      }
      finally
      {
        R.Close();
      }
    }
    
    public bool DelProperty(string aSbubKey, string aProperty)
    {
      RegistryKey R = RootKey;
      
      try
      {
        R = R.OpenSubKey(aSbubKey, true);
        
        if (R == null)
        {
          return false;
        }
        else
        {
          // A missing value throws here; false is returned only when the subkey itself is absent.
          R.DeleteValue(aProperty, true);
          return true;
        }
      }
      finally
      {
        if (R != null)
        {
          R.Close();
        }
      }
    }
    
    /// <summary>
    /// Same lookup as Read, but the stored text is returned without passing through DeCryptText.
    /// </summary>
    public string ReadLiteral(string aSubKey, string Propriedade, object ErroValue)
    {
      RegistryKey R = RootKey;
      
      R = R.OpenSubKey(aSubKey, false);
      
      if (R == null)
      {
        return string.Empty;
      }
      else 
      {
        string vRetorno = R.GetValue(Propriedade, ErroValue).ToString();
        return vRetorno;
      }
    }
  }
  
  
  
  
  public class RegCalnonexReverso : RegCalnonex
  {
    protected internal override string CryptText(string aText)
    {
      return CryptoReversivel.Encrypt(aText);
    }
    
    protected internal override string DeCryptText(string aCryptText)
    {
      return CryptoReversivel.Decrypt(aCryptText);
    }
    
    public RegCalnonexReverso(RegistryKey aRootKey)
    {
      RootKey = aRootKey;
    }
    
    public RegCalnonexReverso()
    {
      
    }
  }
}
