/*
 * Helpers that let the tests drive MainForm and other forms by reflection on their private
 * members, pump the WinForms message loop while a handler runs, and build input folders. Get and
 * Call reach private fields and handlers. Run starts an action, closes each message box it sees
 * and passes other modal dialogs to a callback, then waits for a done condition. Start opens a
 * MainForm aimed at an output folder, and MakeDevice writes per-Z documents, signed files and an
 * fm.txt listing. The assembly attribute runs tests one at a time, since they share open forms,
 * settings and the registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GreekEjReadUI.Tests
{
    // Drives MainForm as a user does: its controls and handlers, and the message boxes it shows.
    static class Driver
    {
        /// <summary>
        /// An AES-256 key of 64 hex digits, written to the server key file and the registry by
        /// GsisTests and typed into the key dialog by JobTests.
        /// </summary>
        public const string Key = "00112233445566778899AABBCCDDEEFF00112233445566778899AABBCCDDEEFF";
        /// <summary>
        /// Code page 1253, the Windows Greek encoding, used to write receipt text as bytes.
        /// </summary>
        public static readonly Encoding Greek = Encoding.GetEncoding(1253);

        /// <summary>
        /// Walks from the runtime type up through base types until one declares the field, because
        /// GetField with these flags does not return private fields declared on a base type; this
        /// reaches designer fields of forms and private fields of framework dialogs.
        /// </summary>
        public static T Get<T>(object form, string field)
        {
            Type type = form.GetType();
            while (type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a private (sender, EventArgs) handler declared on the form's own type; a null e
        /// becomes EventArgs.Empty.
        /// </summary>
        public static void Call(object form, string handler, object sender = null, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender, e ?? EventArgs.Empty });
        }

        // Runs the action, pumping the message loop until done() holds; closes each message box with
        // answer and hands any other dialog to dialog(). Gives the texts of the message boxes.
        public static List<string> Run(Action action, Func<bool> done = null, DialogResult answer = DialogResult.OK, Action<Form> dialog = null)
        {
            List<string> messages = new List<string>();
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop of
            // any box or dialog that action opens, while this method is blocked in action.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The forms are copied to a list first because closing a box changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are found by the type name MessageBoxForm and read through its
                    // private field msgbox_text; setting DialogResult closes the modal box with
                    // answer.
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = answer;
                    }
                    else if (dialog != null && f.Modal && f.Visible)
                    {
                        // dialog runs on every tick while the modal form stays visible, so it has
                        // to close that form or it is called again.
                        dialog(f);
                    }
                }
            };
            timer.Start();
            action();
            // With done given, messages are pumped for at most 30 seconds until it holds; with
            // done null the loop is skipped.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (done != null && !done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // A last pump handles whatever action or the final tick left queued.
            Application.DoEvents();
            timer.Stop();
            timer.Dispose();
            Assert.True(done == null || done(), "the handler did not finish");
            return messages;
        }

        /// <summary>
        /// Shows a fresh MainForm and pumps once so its startup work runs, then types the output
        /// folder, created first, into cBoxSavePath.
        /// </summary>
        public static MainForm Start(string outputFolder)
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            Directory.CreateDirectory(outputFolder);
            Get<ComboBox>(form, "cBoxSavePath").Text = outputFolder;
            return form;
        }

        public static void Menu(MainForm form, string item)
        {
            // The named menu item is passed as sender, which is how MenuItem_Clicked tells the
            // items apart.
            Call(form, "MenuItem_Clicked", Get<ToolStripMenuItem>(form, item));
        }

        public static string NewFolder()
        {
            // A GUID name gives each call its own empty folder, so tests do not see each other's
            // files.
            string path = Path.Combine(Path.GetTempPath(), "GreekEjReadUI.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Sha1Line(byte[] bytes)
        {
            using (SHA1 sha = SHA1.Create())
            {
                // Lowercase hex SHA-1, 40 digits, followed by CRLF.
                return BitConverter.ToString(sha.ComputeHash(bytes)).Replace("-", string.Empty).ToLowerInvariant() + "\r\n";
            }
        }

        // A device folder in the layout that stubs/GreekEjRead/GreekEjRead.c reads: per Z its day and documents.
        public static string MakeDevice(string devices, string name, string fiscalId, params Tuple<int, DateTime, int>[] zs)
        {
            string ej = Path.Combine(devices, name, "ej");
            Directory.CreateDirectory(ej);
            File.WriteAllText(Path.Combine(ej, "id.txt"), "17");
            StringBuilder fm = new StringBuilder(fiscalId + "\n");
            // Receipt numbers run on across Zs: with Zs of 2 and 3 documents they go 1 to 2, then
            // 3 to 5.
            int rcpt = 0;
            foreach (Tuple<int, DateTime, int> z in zs)
            {
                for (int d = 0; d < z.Item3; d++)
                {
                    // Document names are fiscal ID, yyMMdd day, four-digit Z, four-digit receipt;
                    // Z 1 with receipt 2 ends in 00010002.
                    string doc = string.Format("{0}{1:yyMMdd}{2:0000}{3:0000}", fiscalId, z.Item2, z.Item1, ++rcpt);
                    File.WriteAllBytes(Path.Combine(ej, doc + "_a.txt"), Greek.GetBytes("ΑΠΟΔΕΙΞΗ " + rcpt + "\r\n"));
                    WriteSigned(Path.Combine(ej, doc + "_b.txt"), "B " + rcpt + "\r\n");
                    File.WriteAllText(Path.Combine(ej, doc + "_e.txt"), "E " + rcpt + "\r\n");
                }
                // Z files put the four-digit Z before the day and a fixed 2300 time, the
                // yyMMddHHmm order that S file names use.
                string zName = string.Format("{0}{1:0000}{2:yyMMdd}2300", fiscalId, z.Item1, z.Item2);
                WriteSigned(Path.Combine(ej, zName + "_c.txt"), "C " + z.Item1 + "\r\n");
                WriteSigned(Path.Combine(ej, zName + "_d.txt"), "D " + z.Item1 + "\r\n");
                File.WriteAllText(Path.Combine(ej, zName + "_s.txt"), "S " + z.Item1 + "\r\n");
                // fm.txt holds the fiscal ID, then one line per Z: number, stamp and a total built
                // from the Z number.
                fm.AppendFormat("{0:0000} {1:yyMMdd}2300 TOTAL {0}.00\n", z.Item1, z.Item2);
            }
            File.WriteAllText(Path.Combine(devices, name, "fm.txt"), fm.ToString());
            return Path.Combine(devices, name);
        }

        static void WriteSigned(string path, string text)
        {
            // A signed file is its text followed by the SHA-1 line of that text's ASCII bytes.
            File.WriteAllText(path, text + Sha1Line(Encoding.ASCII.GetBytes(text)));
        }

        public static Tuple<int, DateTime, int> Z(int z, DateTime day, int docs)
        {
            // One MakeDevice entry: Z number, day and document count.
            return Tuple.Create(z, day, docs);
        }
    }
}
