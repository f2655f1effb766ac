/*
 * Tests of MainForm's other views and of AesKeyForm, driven through Driver: the receipt query
 * tree, the S file tree and its tick spreading, the zip backup, the output folder setting, the
 * GSIS URL and per-fiscal-ID AES keys, the key dialog's check and the read options. Each test
 * builds its input in fresh temp folders, opens the form, calls menu items or handlers, and checks
 * controls read through private fields. Two tests reload the saved settings and open a second form
 * to check that values come back at the next start.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.Win32;
using Xunit;
using static GreekEjReadUI.Tests.Driver;

namespace GreekEjReadUI.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Texts of a node's direct children in tree order, compared by the asserts as ordered
        /// arrays.
        /// </summary>
        static string[] Texts(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void QueryListsTheReceiptsByFiscalIdDateAndNumberAndShowsThemAsGreek()
        {
            string output = NewFolder();
            // Receipts are _a files anywhere below the output folder, named a four-character
            // fiscal ID, yyMMdd day, four-digit Z and four-digit receipt; the _b file and
            // notes_a.txt check that other suffixes and names that do not fit are left out.
            Directory.CreateDirectory(Path.Combine(output, "FIDB", "deeper"));
            File.WriteAllText(Path.Combine(output, "FIDB", "deeper", "FIDB26120200020003_a.txt"), "B3");
            File.WriteAllText(Path.Combine(output, "FIDB", "FIDB26120100010002_a.txt"), "B2");
            File.WriteAllBytes(Path.Combine(output, "FIDB", "FIDB26120100010001_a.txt"), Greek.GetBytes("ΑΠΟΔΕΙΞΗ"));
            File.WriteAllText(Path.Combine(output, "FIDB", "FIDB26120100010001_b.txt"), "not a receipt");
            File.WriteAllText(Path.Combine(output, "FIDA26113000090001_a.txt"), "A1");
            // FIDC lies in FIDB's subfolder, so grouping follows the fiscal ID in the name, not
            // the folder.
            File.WriteAllText(Path.Combine(output, "FIDB", "deeper", "FIDC26120200020004_a.txt"), "C4");
            File.WriteAllText(Path.Combine(output, "notes_a.txt"), "not a receipt either");

            using (MainForm form = Start(output))
            {
                Menu(form, "queryToolStripMenuItem");
                TreeNode root = Get<TreeView>(form, "twRcpts").Nodes[0];

                // Fiscal IDs come sorted though FIDA's file was written after FIDB's.
                Assert.Equal(new[] { "FIDA", "FIDB", "FIDC" }, Texts(root));
                Assert.Equal(new[] { "02/12/26 [0002]" }, Texts(root.Nodes[2]));
                // Day nodes show the day as dd/MM/yy and the Z in brackets; FIDB's two days come
                // from files in different folders.
                Assert.Equal(new[] { "01/12/26 [0001]", "02/12/26 [0002]" }, Texts(root.Nodes[1]));
                // Receipt nodes show the four-digit number, sorted though 0002 was written before
                // 0001.
                Assert.Equal(new[] { "0001", "0002" }, Texts(root.Nodes[1].Nodes[0]));
                // Selecting a receipt loads its file into txtRcpt; the Greek text only comes back
                // right if the bytes are read as code page 1253.
                Get<TreeView>(form, "twRcpts").SelectedNode = root.Nodes[1].Nodes[0].Nodes[0];
                Assert.Equal("ΑΠΟΔΕΙΞΗ", Get<TextBox>(form, "txtRcpt").Text);
            }
        }

        [Fact]
        public void GsisListsTheSFilesByFiscalIdDateAndZAndATickTicksAllBelow()
        {
            string output = NewFolder();
            // S files are named fiscal ID, four-digit Z, then a yyMMddHHmm stamp; they are written
            // out of order, and the _c file must not appear.
            File.WriteAllText(Path.Combine(output, "FIDS00022612022300_s.txt"), "S2");
            File.WriteAllText(Path.Combine(output, "FIDS00012612012300_s.txt"), "S1");
            File.WriteAllText(Path.Combine(output, "FIDS00012612012300_c.txt"), "C1");
            File.WriteAllText(Path.Combine(output, "FIDT00032612022300_s.txt"), "T3");

            using (MainForm form = Start(output))
            {
                Menu(form, "gSISToolStripMenuItem");
                TreeView tree = Get<TreeView>(form, "twSFiles");
                TreeNode fiscal = tree.Nodes[0].Nodes[0];

                // Below the root come fiscal IDs, then days, then Z nodes shown as Z and four
                // digits.
                Assert.Equal(new[] { "FIDS", "FIDT" }, Texts(tree.Nodes[0]));
                Assert.Equal(new[] { "02/12/26" }, Texts(tree.Nodes[0].Nodes[1]));
                Assert.Equal(new[] { "01/12/26", "02/12/26" }, Texts(fiscal));
                Assert.Equal(new[] { "Z0001" }, Texts(fiscal.Nodes[0]));
                // The root is ticked and the AfterCheck handler called with a mouse action; the
                // tick has to spread down three levels, to the Z under the second day.
                tree.Nodes[0].Checked = true;
                Call(form, "twSFiles_AfterCheck", tree, new TreeViewEventArgs(tree.Nodes[0], TreeViewAction.ByMouse));
                Assert.True(fiscal.Nodes[1].Nodes[0].Checked);
            }
        }

        [Fact]
        public void BackupZipsTheWholeOutputFolderOverAnExistingFile()
        {
            string output = NewFolder();
            Directory.CreateDirectory(Path.Combine(output, "FID"));
            // A top-level file and one in a subfolder check that the zip keeps the tree; the old
            // file at the zip path checks that it gets replaced.
            File.WriteAllText(Path.Combine(output, "one.txt"), "1");
            File.WriteAllText(Path.Combine(output, "FID", "two.txt"), "2");
            string zip = Path.Combine(NewFolder(), "backup.zip");
            File.WriteAllText(zip, "old");

            using (MainForm form = Start(output))
            {
                Menu(form, "utilityToolStripMenuItem");
                GroupBox box = Get<GroupBox>(form, "gBoxBackup");
                SaveFileDialog dialog = Get<SaveFileDialog>(form, "dlgSaveFileBackup");
                // The save dialog is answered by typing the path into its private file name box
                // and pressing save; OverwritePrompt is turned off first so no confirmation box
                // appears, and the wait ends when the backup box is enabled again.
                var messages = Run(() => Call(form, "btnBackup_Click"), () => box.Enabled, DialogResult.OK, f =>
                {
                    // the user types the zip's path and, having said to replace it, saves
                    dialog.OverwritePrompt = false;
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = zip;
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                });

                // The completion message is the last box shown, and the progress bar is back in
                // Blocks style.
                Assert.Equal(Localize.MSG_BACKUP_COMPLETED, messages.Last());
                Assert.Equal(ProgressBarStyle.Blocks, Get<ProgressBar>(form, "pBarBackupProgress").Style);
                using (ZipFile archive = ZipFile.Read(zip))
                {
                    // Directory entries end in / and are dropped; file entries are relative to the
                    // output folder, with / separators.
                    Assert.Equal(new[] { "FID/two.txt", "one.txt" }, archive.EntryFileNames.Where(n => !n.EndsWith("/")).OrderBy(n => n));
                }
            }
        }

        [Fact]
        public void TheOutputFolderIsBrowsedOrTypedAndComesBackAtTheNextStart()
        {
            string browsed = NewFolder();
            // typed does not exist yet, so reading with it asks about the missing folder.
            string typed = Path.Combine(NewFolder(), "typed");

            using (MainForm form = Start(NewFolder()))
            {
                FolderBrowserDialog dialog = Get<FolderBrowserDialog>(form, "dlgPath");
                // The folder browser is answered by setting SelectedPath and pressing its private
                // OK button.
                Run(() => Call(form, "btnBrowse_Click"), null, DialogResult.OK, f =>
                {
                    dialog.SelectedPath = browsed;
                    Get<Button>(dialog, "okButton").PerformClick();
                });
                Assert.Equal(browsed, Get<ComboBox>(form, "cBoxSavePath").Text);
                Assert.Equal(browsed, Get<TextBox>(form, "txtSavePath").Text);

                Get<ComboBox>(form, "cBoxSavePath").Text = typed;
                // Answering Yes to the one missing-folder question creates typed and makes it the
                // save path.
                Assert.Equal(new[] { Localize.MSG_SAVE_DIR_NOT_EXISTS }, Run(() => Menu(form, "readToolStripMenuItem"), null, DialogResult.Yes));
                Assert.True(Directory.Exists(typed));
                Assert.Equal(typed, Get<TextBox>(form, "txtSavePath").Text);
            }

            // Reload drops in-memory values and rereads the stored settings, so the second form
            // sees only what was saved: browsed is in the list and typed, the last used, is the
            // current text.
            Properties.Settings.Default.Reload();
            using (MainForm form = new MainForm())
            {
                ComboBox paths = Get<ComboBox>(form, "cBoxSavePath");
                Assert.Contains(browsed, paths.Items.Cast<string>());
                Assert.Equal(typed, paths.Text);
            }
        }

        [Fact]
        public void GsisSettingsKeepTheUrlAndTheKeysAndComeBackAtTheNextStart()
        {
            // A fiscal ID stored in the registry beforehand, listed by the settings grid and
            // removed by the test.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Fennerex\GreekEjRead\gone0001"))
            {
                key.SetValue("AesKey", Key);
            }

            using (MainForm form = Start(NewFolder()))
            {
                Menu(form, "settingsToolStripMenuItem");
                DataGridView grid = Get<DataGridView>(form, "dgvAesKey");
                grid.Rows.Remove(grid.Rows.Cast<DataGridViewRow>().Single(r => "gone0001".Equals(r.Cells[0].Value)));
                // kept0001 gets a key through the dialog; nokey001 keeps none and still has to
                // come back.
                int row = grid.Rows.Add("kept0001", null);
                grid.Rows.Add("nokey001", null);
                // Nothing is sent to this URL here; only its text is checked after the restart.
                Get<TextBox>(form, "txtGsisUrl").Text = "http://127.0.0.1:9/";

                // The key cell of the new, empty row has no fiscal ID, so the empty-fiscal-ID
                // message shows instead of the dialog.
                Assert.Equal(new[] { Localize.MSG_ERR_FISCALID_EMPTY }, Run(() => Call(form, "dgvAesKey_CellClick", grid, new DataGridViewCellEventArgs(1, grid.NewRowIndex))));
                string shown = null;
                // For kept0001 the dialog opens with an empty box, takes Key and OK, and the form
                // reports it saved.
                Assert.Equal(new[] { Localize.MSG_SAVED }, Run(() => Call(form, "dgvAesKey_CellClick", grid, new DataGridViewCellEventArgs(1, row)), null, DialogResult.OK, f =>
                {
                    shown = Get<TextBox>(f, "txtAesKey").Text;
                    Get<TextBox>(f, "txtAesKey").Text = Key;
                    Get<Button>(f, "btnOk").PerformClick();
                }));
                Assert.Equal(string.Empty, shown);
                // The grid masks the key with one asterisk per hex digit, 64 in all.
                Assert.Equal(new string('*', 64), grid.Rows[row].Cells[1].FormattedValue);
            }

            Properties.Settings.Default.Reload();
            using (MainForm form = Start(NewFolder()))
            {
                DataGridView grid = Get<DataGridView>(form, "dgvAesKey");
                Assert.Equal("http://127.0.0.1:9/", Get<TextBox>(form, "txtGsisUrl").Text);
                // Cell values hold the full key; only the formatted text is masked.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "kept0001".Equals(r.Cells[0].Value) && Key.Equals(r.Cells[1].Value));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => "gone0001".Equals(r.Cells[0].Value));
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "nokey001".Equals(r.Cells[0].Value));

                string shown = null;
                // Row 0's key dialog opens filled with the value stored in that row.
                Run(() => Call(form, "dgvAesKey_CellClick", grid, new DataGridViewCellEventArgs(1, 0)), null, DialogResult.OK, f =>
                {
                    shown = Get<TextBox>(f, "txtAesKey").Text;
                    Get<Button>(f, "btnCancel").PerformClick();
                });
                Assert.Equal(grid.Rows[0].Cells[1].Value, shown);
            }
        }

        [Fact]
        public void AesKeyFormKeepsABadKeyOpenAndClosesWithAGoodOne()
        {
            // Two hex digits are too few: OK gives one message and leaves the form open, since
            // AES-256 needs 64.
            using (AesKeyForm form = new AesKeyForm("ab"))
            {
                form.Show();
                Assert.Equal(new[] { "The AES key must be 64 hex digits (AES-256)." }, Run(() => Get<Button>(form, "btnOk").PerformClick()));
                Assert.True(form.Visible);
                Assert.False(form.IsAesKeyValid);

                // Lowercase hex is accepted, and TxtAesKey gives it back as typed, not
                // upper-cased.
                Get<TextBox>(form, "txtAesKey").Text = Key.ToLowerInvariant();
                Get<Button>(form, "btnOk").PerformClick();
                Assert.True(form.IsAesKeyValid);
                Assert.Equal(Key.ToLowerInvariant(), form.TxtAesKey);
            }
        }

        [Fact]
        public void ReadSwitchesShowAndEnableTheirPanelsAndBoxes()
        {
            using (MainForm form = Start(NewFolder()))
            {
                Panel read = Get<Panel>(form, "panelRead");
                // Choosing FM brings panelFmRead to the front of panelRead (child index 0),
                // enables the filter box, disables overwrite and the SD source, and selects COM
                // with its port box enabled and the drive box disabled.
                Get<RadioButton>(form, "rBtnFm").Checked = true;
                Assert.Equal(0, read.Controls.GetChildIndex(Get<Panel>(form, "panelFmRead")));
                Assert.True(Get<GroupBox>(form, "gBoxFilter").Enabled);
                Assert.False(Get<CheckBox>(form, "chkOverWrite").Enabled);
                Assert.False(Get<RadioButton>(form, "rBtnSD").Enabled);
                Assert.True(Get<RadioButton>(form, "rBtnCom").Checked);
                Assert.True(Get<ComboBox>(form, "cBoxCom").Enabled);
                Assert.False(Get<ComboBox>(form, "cBoxDrive").Enabled);

                // The date filter enables the start date and disables the start Z box.
                Get<RadioButton>(form, "rBtnDate").Checked = true;
                Assert.True(Get<DateTimePicker>(form, "dtpStartDate").Enabled);
                Assert.False(Get<MaskedTextBox>(form, "mTxtStartZ").Enabled);

                // Choosing EJ brings its panel to the front and switches the source to SD; the
                // drive box stays disabled until automatic drive detection is turned off.
                Get<RadioButton>(form, "rBtnEj").Checked = true;
                Assert.Equal(0, read.Controls.GetChildIndex(Get<Panel>(form, "panelEjRead")));
                Assert.True(Get<RadioButton>(form, "rBtnSD").Checked);
                Assert.False(Get<ComboBox>(form, "cBoxCom").Enabled);
                Assert.False(Get<ComboBox>(form, "cBoxDrive").Enabled);
                Get<CheckBox>(form, "chkAutoDrive").Checked = false;
                Assert.True(Get<ComboBox>(form, "cBoxDrive").Enabled);
                // Ticking overwrite turns its text red.
                Get<CheckBox>(form, "chkOverWrite").Checked = true;
                Assert.Equal(Color.Red, Get<CheckBox>(form, "chkOverWrite").ForeColor);
            }
        }
    }
}
