/*
 * Checks what constructing MainForm sets up: the default EjFmRead output folder under Personal,
 * the AES keys stored under the current user's registry, and the window title.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static GreekEjReadUI.Tests.Driver;

namespace GreekEjReadUI.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartCreatesTheOutputFolderListsTheStoredKeysAndShowsTheVersion()
        {
            // Clears saved settings, so the save path shown is the default folder.
            Properties.Settings.Default.Reset();
            // The subkey name must appear in the grid's first column and its AesKey value in the
            // second.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Fennerex\GreekEjRead\start0001"))
            {
                key.SetValue("AesKey", Key);
            }

            using (MainForm form = new MainForm())
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EjFmRead");
                Assert.True(Directory.Exists(path));
                Assert.Equal(path, Get<ComboBox>(form, "cBoxSavePath").Text);
                Assert.Contains(Get<DataGridView>(form, "dgvAesKey").Rows.Cast<DataGridViewRow>(),
                    r => "start0001".Equals(r.Cells[0].Value) && Key.Equals(r.Cells[1].Value));
                Assert.Equal("GreekEjRead 1.0 (POL 1220 ONLY)", form.Text);
            }
        }
    }
}
