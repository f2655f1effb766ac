/*
 * End-to-end tests of sending S files to GSIS. Each test starts the GsisServer program on a free
 * loopback port with a key file for GSIS0001 and GSIS0002, points the GsisUrl setting at it, and
 * stores a client key in the registry for GSIS0001 only. SFiles writes S files into the output
 * folder, opens the GSIS view and ticks only the named ones; Send clicks the send button and waits
 * until it is enabled again. The server decrypts each upload with its fiscal ID's key and writes
 * the plain file into the received folder, so tests compare it with the original.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static GreekEjReadUI.Tests.Driver;

namespace GreekEjReadUI.Tests
{
    public class GsisTests : IDisposable
    {
        readonly Process server;
        readonly string received = NewFolder();
        readonly string output = NewFolder();

        public GsisTests()
        {
            // Port 0 lets the system pick a free port; the listener stops at once so the server
            // can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)free.LocalEndpoint).Port);
            free.Stop();

            // The key file lies beside the received folder, not in it, so a test can expect
            // received to be empty.
            string keys = Path.Combine(received, "..", Guid.NewGuid() + ".keys");
            File.WriteAllText(keys, "GSIS0001 " + Key + "\nGSIS0002 " + Key + "\n");
            server = Process.Start(new ProcessStartInfo("mono", string.Join(" ", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsisServer.exe"), url, keys, received))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Reading the first output line waits until the server says it is listening, before
            // any send.
            server.StandardOutput.ReadLine();
            Properties.Settings.Default.GsisUrl = url;

            // Only GSIS0001 gets a client key here, so GSIS0002 files have a server key but fail
            // in the client.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Fennerex\GreekEjRead\GSIS0001"))
            {
                key.SetValue("AesKey", Key);
            }
        }

        public void Dispose()
        {
            // The first test sets this static flag to true; setting it to false keeps it from
            // carrying into later tests.
            Control.CheckForIllegalCrossThreadCalls = false;
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>
        /// Reopening the GSIS view rebuilds the tree; its three levels below the root (fiscal ID,
        /// day, Z) are flattened to S file nodes, and only names given here get ticked, so files
        /// from earlier calls stay unticked.
        /// </summary>
        TreeNode[] SFiles(MainForm form, params string[] names)
        {
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(output, name + "_s.txt"), "S FILE " + name + "\r\n");
            }
            Menu(form, "gSISToolStripMenuItem");
            TreeNode[] nodes = Get<TreeView>(form, "twSFiles").Nodes[0].Nodes.Cast<TreeNode>()
                .SelectMany(f => f.Nodes.Cast<TreeNode>()).SelectMany(d => d.Nodes.Cast<TreeNode>()).ToArray();
            foreach (TreeNode node in nodes)
            {
                node.Checked = names.Contains(Path.GetFileNameWithoutExtension(((FileInfo)node.Tag).Name).Replace("_s", ""));
            }
            return nodes.Where(n => n.Checked).ToArray();
        }

        System.Collections.Generic.List<string> Send(MainForm form)
        {
            Button send = Get<Button>(form, "btnSendGsis");
            // The button comes back enabled when sending ends; the message box texts are returned.
            return Run(() => Call(form, "btnSendGsis_Click"), () => send.Enabled);
        }

        [Fact]
        public void TickedSFilesAreSentEncryptedAndMarkedAndASecondSendIsAlreadySubmitted()
        {
            using (MainForm form = Start(output))
            {
                TreeNode[] sent = SFiles(form, "GSIS000100012612012300", "GSIS000100022612022300");
                // With checks on, a control update made off the UI thread during the send throws.
                Control.CheckForIllegalCrossThreadCalls = true;
                Assert.Empty(Send(form));
                Assert.All(sent, n => Assert.Equal(Color.ForestGreen, n.ForeColor));

                // A sent node's text becomes Z, four digits and the localized result in brackets.
                Assert.Equal(new[] { "Z0001[" + Localize.ERR_GSIS_SUCCESS + "]", "Z0002[" + Localize.ERR_GSIS_SUCCESS + "]" }, sent.Select(n => n.Text));
                Assert.Equal(100, Get<ProgressBar>(form, "pBarGsis").Value);
                foreach (string name in new[] { "GSIS000100012612012300_s.txt", "GSIS000100022612022300_s.txt" })
                {
                    // Equal bytes show client encryption and server decryption agree on key, IV
                    // and padding.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(output, name)), File.ReadAllBytes(Path.Combine(received, name)));
                }
                Assert.False(File.Exists(Path.Combine(output, "AES", "GSIS000100012612012300_s.txt")));

                // The server already holds Z 1 and answers ERROR;3, shown on the node as already
                // submitted, with no message box.
                TreeNode again = SFiles(form, "GSIS000100012612012300").Single();
                Assert.Empty(Send(form));
                Assert.Equal("Z0001[" + Localize.ERR_GSIS_Z_SUBMITTED + "]", again.Text);
            }
        }

        [Fact]
        public void AZAfterAGapStopsWithPreviousZMissing()
        {
            using (MainForm form = Start(output))
            {
                SFiles(form, "GSIS000100012612012300");
                Send(form);
                // With only Z 1 accepted, Z 3 is not the next number, so the server answers
                // ERROR;4; one message names Z0003 and Z 4 is never uploaded.
                SFiles(form, "GSIS000100032612032300", "GSIS000100042612042300");

                Assert.Equal(new[] { string.Format("{0} [Z0003] {1}", Localize.MSG_GSIS_ERROR, Localize.ERR_GSIS_Z_MISSING) }, Send(form));
                Assert.False(File.Exists(Path.Combine(received, "GSIS000100042612042300_s.txt")));
            }
        }

        [Fact]
        public void ASendWithNoGsisUrlIsReportedAndSendComesBack()
        {
            using (MainForm form = Start(output))
            {
                SFiles(form, "GSIS000100012612012300");
                // The URL is cleared after the tree is built, so only the send fails, with one
                // message starting with the general error text.
                Properties.Settings.Default.GsisUrl = string.Empty;

                Assert.StartsWith(Localize.ERR_GSIS_GENERAL + " [", Send(form).Single());
            }
        }

        [Fact]
        public void AnSFileWhoseFiscalIdHasNoKeyIsNotSent()
        {
            using (MainForm form = Start(output))
            {
                // GSIS0002 has no registry key, so the client names it in the no-key message and
                // nothing reaches the server.
                SFiles(form, "GSIS000200012612012300");

                Assert.Equal(new[] { Localize.MSG_NOKEY_ERROR + " [GSIS0002]" }, Send(form));
                Assert.Empty(Directory.GetFiles(received));
            }
        }
    }
}
