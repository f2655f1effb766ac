/*
 * Converts between hex text and bytes, encrypts a file with AES-256 in CBC mode, and posts a file
 * name and a data string as a URL-encoded form. The encrypted output is the random IV followed by
 * the ciphertext. It is both returned and written to disk.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace GSISUtility
{
    public static class HexUtiliy
    {
        public static byte[] GetBytes(string hex)
        {
            // Two characters make one byte, so an odd trailing character is ignored; for example,
            // "0aFF" gives {0x0A, 0xFF}.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        public static string GetString(byte[] bytes)
        {
            // Produces uppercase hex with no separators, so {0x0A, 0xFF} becomes "0AFF".
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }
    }

    public static class AES256Utility
    {
        public static void EncryptFile(string inputPath, string outputPath, byte[] key, out byte[] encFile)
        {
            using (Aes aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                aes.GenerateIV();

                using (MemoryStream output = new MemoryStream())
                {
                    // The IV is written in clear ahead of the ciphertext, so a decryptor can read
                    // the first 16 bytes back as the IV.
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] input = File.ReadAllBytes(inputPath);
                        crypto.Write(input, 0, input.Length);
                        // Writes the final PKCS7-padded block, so that ToArray below includes it;
                        // reading the output earlier would miss that block.
                        crypto.FlushFinalBlock();
                        encFile = output.ToArray();
                    }
                }
            }

            Directory.CreateDirectory(Path.GetDirectoryName(outputPath));
            File.WriteAllBytes(outputPath, encFile);
        }
    }
}

namespace GSISUtility.Utility
{
    public static class WebRequest
    {
        public static string PostWebRequestForm(string url, string filePath, string data)
        {
            // EscapeDataString yields only ASCII characters, so ASCII encoding loses nothing; only
            // the file name, not its directory, is sent.
            byte[] form = Encoding.ASCII.GetBytes(string.Format("filename={0}&data={1}",
                Uri.EscapeDataString(Path.GetFileName(filePath)), Uri.EscapeDataString(data)));

            HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = form.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(form, 0, form.Length);
            }

            // Returns the response body as text, and an HTTP error status makes GetResponse throw
            // a WebException.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
