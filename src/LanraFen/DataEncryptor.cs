/*
 * Encrypts a string with 256-bit-block Rijndael in CBC mode and writes it to a file, and reads
 * such a file back. The file holds a 32-character IV in plain text followed by the Base64
 * ciphertext. The reader splits the file at that fixed offset of 32 characters, so both methods
 * must be given the same key for a saved file to be read back.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LanraFen
{
    //データーの暗号化を担当
    public class DataEncryptor
    {
        //文字列を暗号化して保存する
        public bool SaveEncryptedText(string text, string path, string secretKey)
        {
            // The IV comes from the 32 hex digits of a new GUID, in lower or upper case at random;
            // as UTF-8 they give 32 bytes, exactly one 256-bit block.
            string IV = new Random().Next(2) == 0 ? Guid.NewGuid().ToString("N").Substring(0, 32) : Guid.NewGuid().ToString("N").Substring(0, 32).ToUpper();
            using (RijndaelManaged rijndael = new RijndaelManaged() { BlockSize = 256, KeySize = 256, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, IV = Encoding.UTF8.GetBytes(IV), Key = Encoding.UTF8.GetBytes(secretKey) })
            {
                ICryptoTransform encryptor = rijndael.CreateEncryptor(rijndael.Key, rijndael.IV);

                byte[] encrypted;
                using (MemoryStream msEncryption = new MemoryStream())
                {
                    using (CryptoStream csEncryption = new CryptoStream(msEncryption, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncryption))
                        {
                            swEncrypt.Write(text);
                        }
                        // Disposing the writer closes the CryptoStream, which writes the final
                        // padded block, so the array is taken only after that.
                        encrypted = msEncryption.ToArray();
                    }
                }

                // The first writer truncates the file and writes the IV, the second appends the
                // ciphertext; only errors while writing the file give false here, while errors
                // from setting up the cipher above reach the caller.
                try
                {
                    using (StreamWriter swPath = new StreamWriter(path, false))
                    {
                        swPath.Write(IV);
                    }
                    using (StreamWriter swPath = new StreamWriter(path, true))
                    {
                        swPath.Write(Convert.ToBase64String(encrypted));
                    }
                }
                catch { return false; }
                return true;
            }
        }

        //暗号化された文字列を復号して読み込む
        public string ReadDecryptedText(string path, string secretKey)
        {
            // Stays null if anything fails, such as a missing file, text shorter than 32
            // characters, bad Base64 or a wrong key.
            string text = null;
            try
            {
                string IV;
                string str;
                using (StreamReader sr = new StreamReader(path))
                {
                    string fileText = sr.ReadToEnd();
                    IV = fileText.Substring(0, 32);
                    str = fileText.Substring(32);
                }
                using (RijndaelManaged rijndael = new RijndaelManaged() { BlockSize = 256, KeySize = 256, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, IV = Encoding.UTF8.GetBytes(IV), Key = Encoding.UTF8.GetBytes(secretKey) })
                {
                    ICryptoTransform decryptor = rijndael.CreateDecryptor(rijndael.Key, rijndael.IV);

                    using (MemoryStream msDecryptor = new MemoryStream(Convert.FromBase64String(str)))
                    {
                        using (CryptoStream csDecryptoStream = new CryptoStream(msDecryptor, decryptor, CryptoStreamMode.Read))
                        {
                            using (StreamReader srDecryptionStream = new StreamReader(csDecryptoStream))
                            {
                                text = srDecryptionStream.ReadToEnd();
                            }
                        }
                    }
                }
            }
            catch { }
            return text;
        }
    }
}
