/*
 * Encrypts and decrypts strings under a passphrase. Both methods hash the UTF-8 passphrase with
 * MD5 into a 16-byte Triple DES key and use ECB mode with PKCS7 padding, and the ciphertext
 * travels as Base64 text. DecryptString reverses EncryptString only when given the same
 * passphrase.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ZendeLia
{
    /// <summary>
    /// Encrypts and decrypts strings with a passphrase.
    /// </summary>
    public static class UserPassEncrypt
    {
        public static string EncryptString(string Message, string Passphrase)
        {
            byte[] aryResult;
            UTF8Encoding encoding = new UTF8Encoding();
            MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
            // MD5 always yields 16 bytes, which Triple DES accepts as a key; ECB uses no IV, so
            // nothing besides the ciphertext is stored.
            byte[] aryKey = hashProvider.ComputeHash(encoding.GetBytes(Passphrase));
            TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
            tripleDes.Key = aryKey;
            tripleDes.Mode = CipherMode.ECB;
            tripleDes.Padding = PaddingMode.PKCS7;
            byte[] aryInput = encoding.GetBytes(Message);
            try
            {
                aryResult = tripleDes.CreateEncryptor().TransformFinalBlock(aryInput, 0, aryInput.Length);
            }
            finally
            {
                // The finally block clears both providers even when the transform throws.
                tripleDes.Clear();
                hashProvider.Clear();
            }
            return Convert.ToBase64String(aryResult);
        }

        public static string DecryptString(string Message, string Passphrase)
        {
            // A null or empty message returns null instead of throwing, while text that is not
            // valid Base64 makes FromBase64String throw a FormatException.
            if (!string.IsNullOrEmpty(Message))
            {
                byte[] aryResult;
                UTF8Encoding encoding = new UTF8Encoding();
                MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
                byte[] aryKey = hashProvider.ComputeHash(encoding.GetBytes(Passphrase));
                TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
                tripleDes.Key = aryKey;
                tripleDes.Mode = CipherMode.ECB;
                tripleDes.Padding = PaddingMode.PKCS7;
                byte[] aryInput = Convert.FromBase64String(Message);
                try
                {
                    aryResult = tripleDes.CreateDecryptor().TransformFinalBlock(aryInput, 0, aryInput.Length);
                }
                finally
                {
                    tripleDes.Clear();
                    hashProvider.Clear();
                }
                return encoding.GetString(aryResult);
            }
            return null;
        }
    }
}
