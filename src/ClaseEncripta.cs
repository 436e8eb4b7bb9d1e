using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    /// <summary>
    /// Cifrado simétrico (TripleDES) de los parámetros que se envían al portal.
    /// </summary>
    public class ClaseEncripta
    {
        private TripleDESCryptoServiceProvider TripleDes = new TripleDESCryptoServiceProvider();

        public ClaseEncripta(string key)
        {
            // La clave y el vector de inicialización se toman del hash SHA1 de la clave y de una cadena vacía.
            TripleDes.Key = TruncateHash(key, TripleDes.KeySize / 8);
            TripleDes.IV = TruncateHash("", TripleDes.BlockSize / 8);
        }

        private byte[] TruncateHash(string key, int length)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] hash = sha1.ComputeHash(Encoding.Unicode.GetBytes(key));
            Array.Resize(ref hash, length);
            return hash;
        }

        /// <summary>
        /// Cifra el texto y lo devuelve en Base64.
        /// </summary>
        public string EncryptData(string plaintext)
        {
            byte[] plaintextBytes = Encoding.Unicode.GetBytes(plaintext);
            MemoryStream ms = new MemoryStream();
            CryptoStream encStream = new CryptoStream(ms, TripleDes.CreateEncryptor(), CryptoStreamMode.Write);
            encStream.Write(plaintextBytes, 0, plaintextBytes.Length);
            encStream.FlushFinalBlock();
            return Convert.ToBase64String(ms.ToArray());
        }
    }
}
