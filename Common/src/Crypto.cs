/*
 * Turns strings into RC2-encrypted byte arrays and back, with one fixed key and IV held in static
 * fields. EncryptData encodes the text as UTF-16 (Encoding.Unicode) and passes the bytes to
 * EncryptMessage. DecryptData undoes this through DecryptMessage and the same encoding, so data
 * must go through the two public methods as a pair.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace Common
{
    public class Crypto
    {
        /// <summary>
        /// Holds 16 bytes, matching the 128-bit keySize that is set on the provider before Key is
        /// assigned.
        /// </summary>
        static readonly byte[] key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// RC2 works on 8-byte blocks, so the IV has to be exactly 8 bytes.
        /// </summary>
        static readonly byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        const int keySize = 128;

        public static byte[] EncryptData(string sourceData)
        {
            byte[] SourceUnicodeData = Encoding.Unicode.GetBytes(sourceData);
            return EncryptMessage(SourceUnicodeData);

        }

        public static string DecryptData(byte[] EncrypData)
        {
            byte[] Descrypt = DecryptMessage(EncrypData);
            return Encoding.Unicode.GetString(Descrypt);
        }

        static byte[] EncryptMessage(byte[] SourceUnicodeData)
        {
            RC2CryptoServiceProvider rc2CSP = new RC2CryptoServiceProvider();

            rc2CSP.KeySize = keySize;
            rc2CSP.Key = key;
            rc2CSP.IV = IV;

            // Stays null if Write or FlushFinalBlock throws, because the catch only prints the
            // message, so the caller gets null rather than an exception.
            byte[] message = null;
            ICryptoTransform encryptor = rc2CSP.CreateEncryptor();

            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

            try
            {

                csEncrypt.Write(SourceUnicodeData, 0, SourceUnicodeData.Length);
                // Pads and writes the last block; without this call the output would lack its
                // final block.
                csEncrypt.FlushFinalBlock();

                message = msEncrypt.ToArray();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            finally
            {
                msEncrypt.Close();
                csEncrypt.Close();
            }

            return message;
        }

        static byte[] DecryptMessage(byte[] EncryptData)
        {
            RC2CryptoServiceProvider rc2CSP = new RC2CryptoServiceProvider();

            rc2CSP.KeySize = keySize;
            rc2CSP.Key = key;
            rc2CSP.IV = IV;

            ICryptoTransform encryptor = rc2CSP.CreateDecryptor();
            MemoryStream msEncrypt = new MemoryStream(EncryptData);
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Read);

            // Ciphertext is the plaintext padded up to a multiple of 8 bytes, so this buffer
            // always fits the output. For example, 10 characters make 20 UTF-16 bytes and 24 bytes
            // of ciphertext; the loop reads 20, and the buffer is cut to 20.
            byte[] message = new byte[(uint)EncryptData.Length];
            try
            {
                int total = 0, read;
                while ((read = csEncrypt.Read(message, total, message.Length - total)) > 0)
                    total += read;
                Array.Resize(ref message, total);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            finally
            {
                msEncrypt.Close();
                csEncrypt.Close();
            }


            return message;
        }
    }
}
