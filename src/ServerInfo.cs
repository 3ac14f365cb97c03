/*
 * Stores one server's connection settings for XML serialization while keeping the password only as
 * AES-encrypted bytes. The Password property is the single way in and out: setting it encrypts
 * into EncryptedPassword and reading it decrypts. XmlIgnore keeps the clear text out of the
 * serialized output, so only the byte array is written. An empty password is stored as a one-byte
 * array, which the getter reads back as empty.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Xml.Serialization;


namespace BackupStatus
{
    public enum AuthenticationTypeEnum
    {
        WindowsAuthentication,
        SQLServerAuthentication
    }

    public class ServerInfo
    {
        public string ServerName;
        public AuthenticationTypeEnum AuthenticationType;
        public string UserName;
        public byte[] EncryptedPassword;

        [XmlIgnore()]
        public string Password
        {
            get {
                // A length of exactly one marks "no password"; real ciphertext is a whole number
                // of 16-byte AES blocks, so it can never be one byte long.
                if(EncryptedPassword.Length != 1)
                {
                    return this.Decrypt(this.EncryptedPassword);   
                }
                else
                {
                    return string.Empty;
                }
            }
            set {
                if(string.IsNullOrEmpty(value))
                {
                    // Both null and empty input land here, so both read back as an empty string.
                    this.EncryptedPassword = new byte[1];
                }
                else
                {
                    this.EncryptedPassword = Encrypt(value);
                }
            }
        }

        /// <summary>
        /// Writes the text through a StreamWriter into an encrypting CryptoStream over a memory
        /// buffer. For example, a 5-character ASCII password becomes 5 bytes, which padding fills
        /// out to one 16-byte block.
        /// </summary>
        private byte[] Encrypt(string ClearText)
        {
            byte[] encrypted;

            using (var myAes = new AesCryptoServiceProvider())
            {
                // Key and IV come from the same constant strings in both methods, so the same text
                // always gives the same ciphertext and Decrypt can reverse it.
                myAes.Key = System.Text.Encoding.ASCII.GetBytes(Constants.EncryptionKey);
                myAes.IV = System.Text.Encoding.ASCII.GetBytes(Constants.InitializationVector);

                ICryptoTransform encryptor = myAes.CreateEncryptor(myAes.Key, myAes.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(ClearText);
                        }
                        // Read only after the writer is disposed, because disposing it closes the
                        // crypto stream, which writes the final padded block into the buffer.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            return encrypted;
        }

        /// <summary>
        /// Reverses Encrypt by reading the bytes back through a decrypting CryptoStream and a
        /// StreamReader; bytes not made by Encrypt with these constants can make the read throw.
        /// </summary>
        private string Decrypt(byte[] CipherText)
        {
            string plaintext = string.Empty;

            using (var myAes = new AesCryptoServiceProvider())
            {
                myAes.Key = System.Text.Encoding.ASCII.GetBytes(Constants.EncryptionKey);
                myAes.IV = System.Text.Encoding.ASCII.GetBytes(Constants.InitializationVector);

                ICryptoTransform decryptor = myAes.CreateDecryptor(myAes.Key, myAes.IV);

                using (MemoryStream msDecrypt = new MemoryStream(CipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
            return plaintext;
        }

        public ServerInfo()
        {
        }

        public ServerInfo(string serverName, AuthenticationTypeEnum authenticationType, string userName, string password)
        {
            this.ServerName = serverName;
            this.AuthenticationType = authenticationType;
            this.UserName = userName;
            // Goes through the Password setter, so the given password is encrypted at once.
            this.Password = password;
        }
    }
}
