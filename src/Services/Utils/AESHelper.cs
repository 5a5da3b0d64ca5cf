using System;
using System.Security.Cryptography;
using System.Text;

namespace EVSARA.Services.Utils
{
    /// <summary>
    /// AES (256 bit key, CBC, PKCS7) with the program's own fixed key and IV; the encrypted text is base64. Used for
    /// benutzer.pwd and the passwords kept in the registry. DecryptString throws on text that is not such a
    /// cipher text (callers rely on that to tell plain text apart).
    /// </summary>
    public static class AESHelper
    {
        private const string c_sKey = "q3tHkz8Xo1VbJ5cN7sWm2YpE4uLr6TaG9dFhQxZiRnA=";
        private const string c_sIV = "Mf2uW8pK4sYc1Ld7Hq9ZbA==";

        public static string DecryptString(string sEncrypted)
        {
            byte[] baEncrypted = Convert.FromBase64String(sEncrypted);
            using (Aes aes = CreateAes())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] baPlain = decryptor.TransformFinalBlock(baEncrypted, 0, baEncrypted.Length);
                return Encoding.UTF8.GetString(baPlain);
            }
        }

        public static string EncryptString(string sPlain)
        {
            byte[] baPlain = Encoding.UTF8.GetBytes(sPlain);
            using (Aes aes = CreateAes())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(baPlain, 0, baPlain.Length));
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Convert.FromBase64String(c_sKey);
            aes.IV = Convert.FromBase64String(c_sIV);
            return aes;
        }
    }
}
