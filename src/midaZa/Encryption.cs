using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace midaZa
{
    class Encryption
    {
        /// <summary>
        /// AES with a key derived from the passphrase. The random salt and IV are stored in front
        /// of the cipher text, and the whole is returned as Base64 so a registry string holds it.
        /// </summary>
        public static string Encrypt(string text, string passphrase)
        {
            byte[] salt = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(salt);

            using (Aes aes = CreateAes(passphrase, salt))
            using (MemoryStream output = new MemoryStream())
            {
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] clearBytes = Encoding.UTF8.GetBytes(text);
                    cryptoStream.Write(clearBytes, 0, clearBytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string Decrypt(string text, string passphrase)
        {
            byte[] encryptedBytes = Convert.FromBase64String(text);
            byte[] salt = new byte[16];
            byte[] iv = new byte[16];
            Array.Copy(encryptedBytes, 0, salt, 0, 16);
            Array.Copy(encryptedBytes, 16, iv, 0, 16);

            using (Aes aes = CreateAes(passphrase, salt))
            using (MemoryStream output = new MemoryStream())
            {
                aes.IV = iv;
                using (CryptoStream cryptoStream = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(encryptedBytes, 32, encryptedBytes.Length - 32);
                }
                return Encoding.UTF8.GetString(output.ToArray());
            }
        }

        private static Aes CreateAes(string passphrase, byte[] salt)
        {
            Aes aes = Aes.Create();
            aes.Key = new Rfc2898DeriveBytes(passphrase, salt, 10000).GetBytes(32);
            aes.GenerateIV();
            return aes;
        }
    }
}
