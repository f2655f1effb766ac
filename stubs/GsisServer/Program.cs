// Stand-in for the tax authority's GSIS server, which can't be had: an HttpListener that takes the
// daily S files that GreekEjReadUI sends (a form with the fields filename and data, data being the
// hex of the IV and the AES-256-CBC ciphertext), decrypts them with the device's key and answers
// "OK" or "ERROR;n" (1 wrong file name, 2 serial number error, 3 Z already submitted, 4 previous Z missing).
// Usage: mono GsisServer.exe http://127.0.0.1:PORT/ KEYFILE FOLDER
// KEYFILE: one line per registered device, its fiscal ID and its AES key in hex.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace GsisServer
{
    static class Program
    {
        static Dictionary<string, byte[]> keys = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        static Dictionary<string, SortedSet<int>> accepted = new Dictionary<string, SortedSet<int>>(StringComparer.OrdinalIgnoreCase);

        static void Main(string[] args)
        {
            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] parts = line.Split(new char[] { ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2)
                {
                    keys[parts[0]] = GetBytes(parts[1]);
                }
            }
            Directory.CreateDirectory(args[2]);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("GSIS stand-in listening on {0}", args[0]);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                NameValueCollection form = HttpUtility.ParseQueryString(body);
                string answer = Submit(form["filename"] ?? string.Empty, form["data"] ?? string.Empty, args[2]);
                Console.WriteLine("{0} {1}", form["filename"], answer);

                byte[] bytes = Encoding.ASCII.GetBytes(answer);
                context.Response.ContentType = "text/plain";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Submit(string filename, string data, string folder)
        {
            Match m = Regex.Match(filename, @"^(.+)(\d{4})(\d{10})_s\.[^.]+$");
            DateTime stamp;
            if (!m.Success || !DateTime.TryParseExact(m.Groups[3].Value, "yyMMddHHmm", null, System.Globalization.DateTimeStyles.None, out stamp))
            {
                return "ERROR;1";
            }

            string fiscalId = m.Groups[1].Value;
            int z = int.Parse(m.Groups[2].Value);
            byte[] plain;
            try
            {
                byte[] cipher = GetBytes(data);
                using (Aes aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Key = keys[fiscalId];
                    byte[] iv = new byte[16];
                    Array.Copy(cipher, iv, iv.Length);
                    aes.IV = iv;
                    plain = aes.CreateDecryptor().TransformFinalBlock(cipher, 16, cipher.Length - 16);
                }
            }
            catch (Exception)
            {
                return "ERROR;2";
            }

            SortedSet<int> zs;
            if (!accepted.TryGetValue(fiscalId, out zs))
            {
                accepted[fiscalId] = zs = new SortedSet<int>();
            }
            if (zs.Contains(z))
            {
                return "ERROR;3";
            }
            if (zs.Count > 0 && z != zs.Max + 1)
            {
                return "ERROR;4";
            }

            zs.Add(z);
            File.WriteAllBytes(Path.Combine(folder, filename), plain);
            return "OK";
        }

        static byte[] GetBytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
