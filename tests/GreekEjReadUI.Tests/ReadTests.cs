/*
 * Runs whole reads against device folders that MakeDevice builds under a fresh GREEKEJREAD_DEVICES
 * folder for each test. Some tests go through MainForm's Read button and others call the static
 * EJ_Read and FM_Read directly. The Driver helpers reach private controls and fields by name. Each
 * test sets the controls, reads, and then checks both the form and the files left in a new output
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static GreekEjReadUI.Tests.Driver;

namespace GreekEjReadUI.Tests
{
    public class ReadTests
    {
        /// <summary>
        /// Fixed day of the first Z; later Z records add whole days, so expected dates and names
        /// follow from it, e.g. Day plus one shows as 02/12/26 in txtLastZ and 261202 in file
        /// names.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 12, 1);

        /// <summary>
        /// Points GREEKEJREAD_DEVICES at a new empty folder, so a test holds only the devices it
        /// makes; the variable is process-wide and stays set after the test.
        /// </summary>
        static string Devices()
        {
            string devices = NewFolder();
            Environment.SetEnvironmentVariable("GREEKEJREAD_DEVICES", devices);
            return devices;
        }

        /// <summary>
        /// Clicks Read through the private handler while Run watches btnRead.Enabled; tests compare
        /// the returned list with one Localize message, or with one empty string when the read
        /// reports nothing.
        /// </summary>
        static System.Collections.Generic.List<string> Read(MainForm form)
        {
            Button btnRead = Get<Button>(form, "btnRead");
            return Run(() => Call(form, "btnRead_Click"), () => btnRead.Enabled);
        }

        [Fact]
        public void EjReadWithSdAndAutoFillsTheStatusWritesTheFilesAndShowsTheTotals()
        {
            string devices = Devices();
            // An empty device folder sits beside sdcard, yet the read must still reach the EJ on
            // sdcard.
            Directory.CreateDirectory(Path.Combine(devices, "a-no-ej"));
            // Z records of 2 and 3 documents: 5 documents give 5 A, B and E files, and each Z
            // gives one C, D and S file.
            MakeDevice(devices, "sdcard", "FID00001", Z(1, Day, 2), Z(2, Day.AddDays(1), 3));
            string output = NewFolder();

            using (MainForm form = Start(output))
            {
                Assert.Equal(new[] { Localize.E_SUCCESS }, Read(form));

                Assert.Equal("17", Get<TextBox>(form, "txtEjId").Text);
                Assert.Equal("FID00001", Get<TextBox>(form, "txtFiscalId").Text);
                Assert.Equal("1 (01/12/26)", Get<TextBox>(form, "txtFirstZ").Text);
                Assert.Equal("2 (02/12/26)", Get<TextBox>(form, "txtLastZ").Text);
                Assert.Equal(100, Get<ProgressBar>(form, "pBarEjZProgress").Value);
                // 5 A + 5 B + 2 C + 2 D + 5 E + 2 S = 21, written into a subfolder named by the
                // fiscal id.
                Assert.Equal(21, Directory.GetFiles(Path.Combine(output, "FID00001")).Length);
                // Fiscal id, the second Z's day as yyMMdd, Z 0002 and document 0005, the last of
                // the five documents.
                Assert.True(File.Exists(Path.Combine(output, "FID00001", "FID0000126120200020005_a.txt")));

                PictureBox result = Get<PictureBox>(form, "pBoxEjReadResult");
                Assert.True(result.Visible);
                Call(form, "pBoxEjReadResult_Click", result);
                EjReadResultForm totals = Application.OpenForms.OfType<EjReadResultForm>().Single();
                string[] shown = totals.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                    .Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
                // Closed before the assert, so a failing comparison leaves no window open.
                totals.Close();
                Assert.Equal(new[] { "Z records=2", "Documents=5", "New A files=5", "New B files=5", "New C files=2",
                    "New D files=2", "New E files=5", "New S files=2", "Hash errors in B files=0",
                    "Hash errors in C files=0", "Hash errors in D files=0" }, shown);
            }
        }

        [Fact]
        public void ReadAgainWithoutOverwriteKeepsTheFilesAndABadHashCountsAnError()
        {
            // One Z with two documents; the text appended to the first document's B file makes its
            // hash check fail.
            string device = MakeDevice(Devices(), "sdcard", "FID00002", Z(1, Day, 2));
            File.AppendAllText(Path.Combine(device, "ej", "FID0000226120100010001_b.txt"), "tampered\r\n");
            string output = NewFolder();

            using (MainForm form = Start(output))
            {
                // Unchecked, the files go straight into output instead of a fiscal-id subfolder,
                // which the count below relies on.
                Get<CheckBox>(form, "chkSaveCatalog").Checked = false;
                Read(form);
                MainForm.EJ_READ_RESULT first = Get<MainForm.EJ_READ_RESULT>(form, "ejReadResult");
                Read(form);
                MainForm.EJ_READ_RESULT second = Get<MainForm.EJ_READ_RESULT>(form, "ejReadResult");

                Assert.Equal(1u, first.dwTotals_HashBErrors);
                Assert.Equal(2u, first.dwTotals_NewAFiles);
                // Files already present are not written again, so every New count is zero while
                // Docs still counts both documents.
                Assert.Equal(0u, second.dwTotals_NewAFiles + second.dwTotals_NewBFiles + second.dwTotals_NewCFiles +
                    second.dwTotals_NewDFiles + second.dwTotals_NewEFiles + second.dwTotals_NewSFiles);
                Assert.Equal(2u, second.dwTotals_Docs);
                // 2 A + 2 B + 1 C + 1 D + 2 E + 1 S = 9, unchanged by the second read.
                Assert.Equal(9, Directory.GetFiles(output).Length);
            }
        }

        [Fact]
        public void FmReadsByZRangeAndByDatesWriteJustTheLinesInRange()
        {
            MakeDevice(Devices(), "ttyS0", "FID00003", Z(1, Day, 0), Z(2, Day.AddDays(1), 0), Z(3, Day.AddDays(2), 0), Z(4, Day.AddDays(3), 0));
            string output = NewFolder();

            using (MainForm form = Start(output))
            {
                Get<RadioButton>(form, "rBtnFm").Checked = true;
                ComboBox com = Get<ComboBox>(form, "cBoxCom");
                // Added only when missing, so the port is not listed twice.
                if (!com.Items.Contains("/dev/ttyS0"))
                {
                    com.Items.Add("/dev/ttyS0");
                }
                com.SelectedItem = "/dev/ttyS0";
                Get<MaskedTextBox>(form, "mTxtStartZ").Text = "2";
                Get<MaskedTextBox>(form, "mTxtEndZ").Text = "3";
                Assert.Equal(new[] { Localize.E_SUCCESS }, Read(form));
                // Z 2 to 3 keeps just those two lines, and the file name carries the range as
                // Z0002-0003.
                Assert.Equal(new[] { "0002 2612022300 TOTAL 2.00", "0003 2612032300 TOTAL 3.00" },
                    File.ReadAllLines(Path.Combine(output, "FID00003-FM-Z0002-0003.txt")));
                Assert.Equal("0003 2612032300 TOTAL 3.00", Get<TextBox>(form, "txtFmReadStatus").Text);
                Get<MaskedTextBox>(form, "mTxtEndZ").Text = "";
                // Without an end Z, the read reports an empty message instead of success.
                Assert.Equal(new[] { string.Empty }, Read(form));

                Get<RadioButton>(form, "rBtnDate").Checked = true;
                // Day plus 2 and 3 select Z 3 and 4, and the name carries both days as ddMMyy.
                Get<DateTimePicker>(form, "dtpStartDate").Value = Day.AddDays(2);
                Get<DateTimePicker>(form, "dtpEndDate").Value = Day.AddDays(3);
                Assert.Equal(new[] { Localize.E_SUCCESS }, Read(form));
                Assert.Equal(new[] { "0003 2612032300 TOTAL 3.00", "0004 2612042300 TOTAL 4.00" },
                    File.ReadAllLines(Path.Combine(output, "FID00003-FM-031226-041226.txt")));
                // A start Z above the end Z returns E_PARAMETER.
                Assert.Equal(MainForm.ErrCode.E_PARAMETER, MainForm.FM_Read("ttyS0", output, MainForm.FMMode.Z, 3, 2, null, null, null));
            }
        }

        [Fact]
        public void AbortReadEndsTheRunningReadAndTheNextReadStartsClear()
        {
            MakeDevice(Devices(), "sdcard", "FID00004", Z(1, Day, 3), Z(2, Day.AddDays(1), 3));
            string output = NewFolder();
            MainForm.EJ_READ_RESULT result = new MainForm.EJ_READ_RESULT();
            int calls = 0;
            // Aborts on the first progress report; calls counts how often the callback ran.
            MainForm.EjReadProgressCallback abort = (z, r, nr) => { calls++; MainForm.AbortRead(); };

            // A null device name lets EJ_Read find the device itself, here the only one, sdcard.
            Assert.Equal(MainForm.ErrCode.E_ABORT_FROM_USER, MainForm.EJ_Read(null, output, false, false, ref result, null, abort, false));
            Assert.Equal(1, calls);
            // Exactly one file was written before the abort stopped the read.
            Assert.Single(Directory.GetFiles(output));
            // The same call without a callback succeeds, so the abort does not carry into the next
            // read.
            Assert.Equal(MainForm.ErrCode.E_SUCCESS, MainForm.EJ_Read(null, output, false, false, ref result, null, null, false));
            // Keeps the callback delegate reachable until both reads have returned.
            GC.KeepAlive(abort);
        }

        [Fact]
        public void MissingDevicesGiveTheirCodes()
        {
            string devices = Devices();
            string output = NewFolder();
            MainForm.EJ_READ_RESULT result = new MainForm.EJ_READ_RESULT();
            // sdb holds only an fm.txt with a bare newline: a device with no EJ, whose FM read
            // gives E_FM_NOFISC.
            Directory.CreateDirectory(Path.Combine(devices, "sdb"));
            File.WriteAllText(Path.Combine(devices, "sdb", "fm.txt"), "\n");

            // A null name finds no EJ; an empty name, a name with no device folder and a device
            // lacking an EJ each get their own code.
            Assert.Equal(MainForm.ErrCode.E_EJNOTFOUND, MainForm.EJ_Read(null, output, false, false, ref result, null, null, false));
            Assert.Equal(MainForm.ErrCode.E_DEVICE_NAME, MainForm.EJ_Read("", output, false, false, ref result, null, null, false));
            Assert.Equal(MainForm.ErrCode.E_DEVICE_NOT_VALID, MainForm.EJ_Read("sdz", output, false, false, ref result, null, null, false));
            Assert.Equal(MainForm.ErrCode.E_COM_EJNOTPRESENT, MainForm.EJ_Read("/dev/sdb", output, false, false, ref result, null, null, false));
            Assert.Equal(MainForm.ErrCode.E_FM_NOFISC, MainForm.FM_Read("sdb", output, MainForm.FMMode.Z, 1, 1, null, null, null));

            using (MainForm form = Start(output))
            {
                Get<RadioButton>(form, "rBtnFm").Checked = true;
                ComboBox com = Get<ComboBox>(form, "cBoxCom");
                // No ttyS9 device folder exists, so the form reports E_DEVICE_COMOPEN.
                com.Items.Add("/dev/ttyS9");
                com.SelectedItem = "/dev/ttyS9";
                Get<MaskedTextBox>(form, "mTxtStartZ").Text = "1";
                Get<MaskedTextBox>(form, "mTxtEndZ").Text = "1";
                Assert.Equal(new[] { Localize.E_DEVICE_COMOPEN }, Read(form));
            }
        }
    }
}
