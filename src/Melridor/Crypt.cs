/*
 * Encrypts and decrypts strings with DES and carries the ciphertext as Base64 text, so Encrypt's
 * output can be passed back to Decrypt. Both methods share one static byte array as the key and
 * the IV, and both return an empty string when any step throws.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Melridor{ /*we need to put the class in a namespace so that is does not 
                    conflict with others with the same name.*/
    sealed class Crypt  
    {
        private static string s1 = "Key1";
        private static string s2 = "Key2";
        /// <summary>
        /// These bytes serve as both the DES key and the IV. DES needs eight bytes for each, so if
        /// the joined strings change length, creating the transform throws and both methods return
        /// an empty string.
        /// </summary>
        private static byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s1 + s2);


        /// <summary>
        /// Decrypt a string with DES.
        /// </summary>
        internal static string Decrypt(string cryptedString)
        {
            CryptoStream decStream = null;

            try
            {
                DESCryptoServiceProvider cryptic = new DESCryptoServiceProvider();
                // Invalid Base64 input throws here and is caught, so the caller gets an empty
                // string instead of an exception.
                MemoryStream mStream = new MemoryStream(Convert.FromBase64String(cryptedString));
                decStream = new CryptoStream(mStream, cryptic.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);
                StreamReader sReader = new StreamReader(decStream);
                string val = sReader.ReadToEnd();
                return val;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Encrypt a string with DES.
        /// </summary>
        internal static string Encrypt(string originalString)
        {
            CryptoStream encStream = null;
            try
            {
                DESCryptoServiceProvider cryptic = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                encStream = new CryptoStream(mStream, cryptic.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
                StreamWriter sWriter = new StreamWriter(encStream);
                sWriter.Write(originalString);
                sWriter.Flush();
                // This writes the padded final block into the memory stream; without it the tail
                // of the ciphertext would be missing and Decrypt could not read it back.
                encStream.FlushFinalBlock();
                sWriter.Flush();
                // GetBuffer may return spare capacity past the written data, so only Length bytes
                // are encoded.
                return Convert.ToBase64String(mStream.GetBuffer(), 0, (int)mStream.Length);
            }
            catch
            {
                return "";
            }
        }
    }
}
