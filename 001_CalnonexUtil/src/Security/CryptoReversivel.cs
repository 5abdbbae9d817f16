using System;
using System.Text;

using System.Data;
using System.Security.Cryptography;
using System.IO;

namespace Calnonex.Util.Security
{
    /// <summary>
    /// Reversible encryption with a key derived from the fixed properties below. Encrypt and
    /// Decrypt must use identical values; changing any one of them makes every previously stored
    /// ciphertext undecryptable.
    /// </summary>
    public class CryptoReversivel
    {
        /// <summary>
        /// Frase qua será usada para gerar um hash básico não modificado
        /// </summary>
        protected static string passPhrase
        {
            get { return "PLACEHOLDER_PASSPHRASE"; }
        }
        /// <summary>
        /// Chave para modificação do hash. Deve conter letras e números
        /// </summary>
        protected static string saltValue
        {
            get { return "PLACEHOLDER_SALT_VALUE"; }
        }
        /// <summary>
        /// Algoritmo usado para gerar o hash. Pode usar os seguintes algoritmos: "MD5", "SHA1"
        /// </summary>
        protected static string hashAlgorithm
        {
            // Passed by name to PasswordDeriveBytes; switching to "SHA1" derives a different key.
            get { return "MD5"; }
        }
        /// <summary>
        /// Número de vezes que a string será processada pelo PasswordDeriveBytes
        /// </summary>
        protected static int passwordIterations
        {
            // Changing this count alters the derived key just as changing the passphrase would.
            get { return 2; }
        }
        /// <summary>
        /// Número de vezes que a string criptografada será modificada pelo valor de iniciação
        /// O valor dever exatamente possuir 16 caracteres.
        /// </summary>
        protected static string initVector
        {
            // Its ASCII bytes become the IV, which must match the 128-bit default block size of
            // RijndaelManaged, i.e. exactly 16 bytes. A non-ASCII character still counts as one
            // byte.
            get { return "PLACEHOLDER_IV16"; }
        }
        /// <summary>
        /// Tamanho da chave de criptografia. 
        /// Pode possuir os seguintes tamanhos: 128, 192, 256.
        /// </summary>
        protected static int keySize
        {
            // Divided by 8 to get the key length in bytes: 256 gives 32.
            get { return 256; }
        }

        /// <summary>
        /// Método responsável por encriptar uma string conforme as variáveis definidas acima
        /// </summary>
        /// <param name="PlainText">String a ser encriptada</param>
        /// <returns>String encriptada</returns>
        public static string Encrypt(string PlainText)
        {
            // With a fixed key and IV, the same plaintext always yields the same ciphertext.
            return Encrypt(PlainText, passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize);
        }

        /// <summary>
        /// Método responsável por decriptar uma string encriptada conforme as variáveis definidas acima
        /// </summary>
        /// <param name="cipherText">String a ser decriptada</param>
        /// <returns>String decriptada</returns>
        public static string Decrypt(string cipherText)
        {
            return Decrypt(cipherText, passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize);
        }

        /// <summary>
        /// Método responsável por executar o algoritmo de ecriptação
        /// </summary>
        /// <param name="plainText">String a ser encriptada</param>
        /// <param name="passPhrase">Frase qua será usada para gerar um hash básico não modificado</param>
        /// <param name="saltValue">Chave para modificação do hash. Deve conter letras e números</param>
        /// <param name="hashAlgorithm">Algoritmo usado para gerar o hash. Pode usar os seguintes algoritmos: "MD5", "SHA1"</param>
        /// <param name="passwordIterations">Número de vezes que a string será processada pelo PasswordDeriveBytes</param>
        /// <param name="initVector">Número de vezes que a string criptografada será modificada pelo valor de iniciação. O valor dever exatamente possuir 16 caracteres.</param>
        /// <param name="keySize">amanho da chave de criptografia. Pode possuir os seguintes tamanhos: 128, 192, 256.</param>
        /// <returns>String encriptada</returns>
        private static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            // Convert strings into byte arrays.
            // Assume that strings only contain ASCII codes.
            // If strings include Unicode characters, use Unicode, UTF7, or UTF8
            // encoding.
            byte[] initVectorBytes;
            initVectorBytes = Encoding.ASCII.GetBytes(initVector);

            byte[] saltValueBytes;
            saltValueBytes = Encoding.ASCII.GetBytes(saltValue);

            byte[] plainTextBytes;
            // The plaintext is UTF-8 while the salt and IV are ASCII, and Decrypt reverses exactly
            // these encodings. A null plainText throws here and is not wrapped.
            plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            // First, we must create a password, from which the key will be
            // derived. This password will be generated from the specified
            // passphrase and salt value. The password will be created using
            // the specified hash algorithm. Password creation can be done in
            // several iterations.
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

            // Use the password to generate pseudo-random bytes for the encryption
            // key. Specify the size of the key in bytes (instead of bits).
            byte[] keyBytes = password.GetBytes(keySize / 8);

            // Create uninitialized Rijndael encryption object.
            RijndaelManaged symmetricKey = new RijndaelManaged();

            // It is reasonable to set encryption mode to Cipher Block Chaining
            // (CBC). Use default options for other symmetric key parameters.
            symmetricKey.Mode = CipherMode.CBC;


            // Generate encryptor from the existing key bytes and initialization
            // vector. Key size will be defined based on the number of the key
            // bytes.
            ICryptoTransform encryptor;
            // Default PKCS7 padding rounds output up to the next 16-byte block and adds a full
            // block when the input is already aligned. 5 bytes give 16 (24 Base64 characters); 16
            // bytes give 32 (44 characters).
            encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);


            // Define memory stream which will be used to hold encrypted data.
            MemoryStream memoryStream;
            memoryStream = new MemoryStream();


            // Define cryptographic stream (always use Write mode for encryption).
            CryptoStream cryptoStream;
            cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            // Start encrypting.
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // Finish encrypting.
            cryptoStream.FlushFinalBlock();

            // Convert our encrypted data from a memory stream into a byte array.
            byte[] cipherTextBytes;
            // ToArray must follow FlushFinalBlock; before that call the last padded block is not
            // yet in the stream.
            cipherTextBytes = memoryStream.ToArray();

            // Close both streams.
            memoryStream.Close();
            cryptoStream.Close();
            // Convert encrypted data into a base64-encoded string.
            string cipherText;
            cipherText = Convert.ToBase64String(cipherTextBytes);

            // Return encrypted string.
            return cipherText;
        }

        /// <summary>
        /// Método responsável por decriptar uma string encriptada conforme as variáveis definidas acima
        /// </summary>
        /// <param name="cipherText">String a ser decriptada</param>
        /// <param name="passPhrase">Frase qua será usada para gerar um hash básico não modificado</param>
        /// <param name="saltValue">Chave para modificação do hash. Deve conter letras e números</param>
        /// <param name="hashAlgorithm">Algoritmo usado para gerar o hash. Pode usar os seguintes algoritmos: "MD5", "SHA1"</param>
        /// <param name="passwordIterations">Número de vezes que a string será processada pelo PasswordDeriveBytes</param>
        /// <param name="initVector">Número de vezes que a string criptografada será modificada pelo valor de iniciação. O valor dever exatamente possuir 16 caracteres.</param>
        /// <param name="keySize">amanho da chave de criptografia. Pode possuir os seguintes tamanhos: 128, 192, 256.</param>
        /// <returns>String decriptada</returns>
        private static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            // Any failure here, such as invalid Base64, a wrong key or bad padding, surfaces as a
            // plain Exception. Its message holds the input cipherText and the inner message; the
            // original exception type is dropped.
            try
            {
                // Convert strings defining encryption key characteristics into byte
                // arrays. Let us assume that strings only contain ASCII codes.
                // If strings include Unicode characters, use Unicode, UTF7, or UTF8
                // encoding.
                byte[] initVectorBytes;
                initVectorBytes = Encoding.ASCII.GetBytes(initVector);

                byte[] saltValueBytes;
                saltValueBytes = Encoding.ASCII.GetBytes(saltValue);

                // Convert our ciphertext into a byte array.
                byte[] cipherTextBytes;
                // Accepts the Base64 text produced by Encrypt; malformed or null input throws here
                // and is rewrapped below.
                cipherTextBytes = Convert.FromBase64String(cipherText);

                // First, we must create a password, from which the key will be 
                // derived. This password will be generated from the specified 
                // passphrase and salt value. The password will be created using
                // the specified hash algorithm. Password creation can be done in
                // several iterations.
                PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

                // Use the password to generate pseudo-random bytes for the encryption
                // key. Specify the size of the key in bytes (instead of bits).
                byte[] keyBytes = password.GetBytes(keySize / 8);

                // Create uninitialized Rijndthe Managed encryption object.
                RijndaelManaged symmetricKey = new RijndaelManaged();

                // It is reasonable to set encryption mode to Cipher Block Chaining
                // (CBC). Use default options for other symmetric key parameters.
                symmetricKey.Mode = CipherMode.CBC;

                // Generate decryptor from the existing key bytes and initialization 
                // vector. Key size will be defined based on the number of the key 
                // bytes.
                ICryptoTransform decryptor;
                decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

                // Define memory stream which will be used to hold encrypted data.
                MemoryStream memoryStream;
                memoryStream = new MemoryStream(cipherTextBytes);

                // Define cryptographic stream (always use Read mode for encryption).
                CryptoStream cryptoStream;
                cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

                // Since at this point we don't know what the size of decrypted data
                // will be, allocate the buffer long enough to hold ciphertext;
                // plaintext is never longer than ciphertext.
                byte[] plainTextBytes = new byte[cipherTextBytes.Length];

                // Start decrypting.
                int decryptedByteCount;
                // Padding makes the plaintext shorter than the ciphertext, so a buffer of
                // cipherTextBytes.Length is large enough; decryptedByteCount marks how much of it
                // holds data.
                decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                // Close both streams.
                memoryStream.Close();
                cryptoStream.Close();

                // Convert decrypted data into a string. 
                // Let us assume that the original plaintext string was UTF8-encoded.
                string plainText;
                // Decoding only decryptedByteCount bytes keeps the zero-filled tail of the buffer
                // out of the string.
                plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);

                // Return decrypted string.   
                return plainText;
            }
            catch (Exception error)
            {
                throw new Exception("Problemas ao decodificar a string: " + cipherText + "\n\n\r" + error.Message);
            }
        }

        /// <summary>
        /// Base64 encodes a string. Note that Base64 is  not an encryption algorithm as many people claim. 
        /// It simply encapsulates binary info in ASCII
        /// </summary> 
        /// <param name="data">The plaintext data to be encoded</param>
        /// <returns>Cyphertext of the data</returns>
        public static string base64Encode(string data)
        {
            try
            {
                byte[] encData_byte = new byte[data.Length];
                encData_byte = System.Text.Encoding.UTF8.GetBytes(data);
                // UTF-8 first, then Base64: "abc" gives 3 bytes and 4 characters. Empty input
                // gives an empty string.
                string encodedData = Convert.ToBase64String(encData_byte);
                return encodedData;
            }
            catch (Exception e)
            {
                throw new Exception("Error in base64Encode" + e.Message);
            }
        }

        /// <summary>
        /// Decodes a base64 encoded string
        /// </summary> 
        /// <param name="data"> encoded data </param> 
        /// <returns>decoded string</returns>
        public static string base64Decode(string data)
        {
            try
            {
                // The default UTF8Encoding does not throw on invalid byte sequences; they decode
                // to U+FFFD replacement characters.
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();


                // Malformed Base64 throws FormatException, which is rewrapped below with the
                // prefix "Error in base64Decode".
                byte[] todecode_byte = Convert.FromBase64String(data);
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                string result = new String(decoded_char);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception("Error in base64Decode" + e.Message);
            }
        }
    }
}
