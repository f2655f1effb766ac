/*
 * Runs a native library that reads an electronic journal (EJ) or fiscal memory (FM) into a chosen
 * output folder. It also lets the user browse the files written there, zip the folder, and upload
 * checked "_s" files, each encrypted with its fiscal ID's AES key, to a configured URL. Output
 * folders are kept in Settings.Default.Paths, with LastPath as the selected index; SavePath
 * updates the settings and SyncPath refills the combo box from them, so SyncPath must run after
 * SavePath. Native reads and uploads run on worker tasks and report through Progress<T> objects
 * created on the UI thread. AES keys live in the current user's registry as one subkey per fiscal
 * ID.
 */
using GreekEjReadUI.Properties;
using Ionic.Zip;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;

namespace GreekEjReadUI
{
    public partial class MainForm : Form
    {
        #region Constants
        /// <summary>
        /// These tag values match the Tag strings the designer puts on the radio buttons; the
        /// CheckedChanged handlers compare the sender's Tag against them to decide which controls
        /// to enable.
        /// </summary>
        const string COM_TAG = "COM";
        const string SD_TAG = "SD";
        const string EJ_TAG = "EJ";
        const string FM_TAG = "FM";
        const string Z_TAG = "Z";
        const string DATE_TAG = "DATE";
        /// <summary>
        /// Windows code page used to decode receipt text files when one is selected in the query
        /// tree.
        /// </summary>
        const int ENCODING_GREEK_CODEPAGE = 1253;
        /// <summary>
        /// Field widths in "_a" file names, read from the end of the name: a yyMMdd date, a 4-digit
        /// Z number and a 4-digit receipt number, then "_a" and the extension. Whatever comes
        /// before is the fiscal ID.
        /// </summary>
        const int FILE_ABE_DATE_SIZE = 6;
        const int FILE_ABE_Z_SIZE = 4;
        const int FILE_ABE_NR_RCPT_SIZE = 4;
        /// <summary>
        /// Field widths in "_s" file names, read from the end: a 4-digit Z number, then a yyMMdd
        /// date and a 4-digit time, then "_s" and the extension. The fiscal ID is the remaining
        /// prefix.
        /// </summary>
        const int FILE_CDS_DATE_SIZE = 6;
        const int FILE_CDS_TIME_SIZE = 4;
        const int FILE_CDS_DATETIME_SIZE = FILE_CDS_DATE_SIZE + FILE_CDS_TIME_SIZE;
        const int FILE_CDS_Z_SIZE = 4;
        /// <summary>
        /// Per-user registry key with one subkey per fiscal ID. Each subkey holds that ID's AES key
        /// text in the value named by AES_KEY_REG_VALUE.
        /// </summary>
        const string AES_KEY_REG_KEY = @"Software\Fennerex\GreekEjRead";
        const string AES_KEY_REG_VALUE = @"AesKey";
        #endregion

        /// <summary>
        /// Return codes of EJ_Read and FM_Read, declared as short to match the native return type.
        /// E_PARAMETER is also produced locally when the Z range boxes fail to parse.
        /// GetErrorMessage turns a code into the text shown to the user.
        /// </summary>
        public enum ErrCode : short
        {
            E_SUCCESS = 0x0000,
            E_PARAMETER = 0x0001,
            E_FILE_OPEN = 0x0002,
            E_FILE_WRITE = 0x0003,

            E_LOG_OPEN = 0x000B,

            E_DEVICE_NAME = 0x000C,
            E_DEVICE_NOT_VALID = 0x000D,
            E_DEVICE_READ = 0x000E,

            E_DEVICE_COMOPEN = 0x000F,
            E_COM_GETSTATUS = 0x0010,
            E_COM_EJNOTPRESENT = 0x0011,

            E_FM_GETSTATUS = 0x0012,
            E_FM_NOFISC = 0x0013,
            E_FM_SENDCOMMAND = 0x0014,
            E_FM_WAITRX = 0x0015,

            E_ECRNOTRANSFER = 0x0016,

            E_EJNOTFOUND = 0x0017,

            E_ABORT_FROM_USER = 0x0018
        }

        /// <summary>
        /// Selects which FM_Read arguments are used: Z reads the fromZ/toZ range, Date reads the
        /// ddMMyy fromDate/toDate strings.
        /// </summary>
        public enum FMMode
        {
            Z = 0x0001, Date = 0x0002
        }

        /// <summary>
        /// Codes carried in the second ';'-separated field of a non-"OK" upload response;
        /// Enum.Parse accepts either the name or the number.
        /// </summary>
        public enum GsisError
        {
            Success = 0,
            WrongFileName = 1,
            ErrorSerialNumber = 2,
            ZAlreadySubmitted = 3,
            PreviousZMissing = 4
        }

        /// <summary>
        /// Carries the journal identity reported by EjInfoCallback from the native thread to the UI
        /// thread.
        /// </summary>
        public class EjStatus
        {
            public int EjId { get; set; }
            public string FiscalId { get; set; }
            public int FirstZNo { get; set; }
            public string FirstZDate { get; set; }
            public int LastZNo { get; set; }
            public string LastZDate { get; set; }
        }

        /// <summary>
        /// Carries one native progress callback (Z progress, receipt progress, current Z number) to
        /// the UI thread.
        /// </summary>
        public class EjReadProgress
        {
            public int ZNrProgress { get; set; }
            public int ZProgress { get; set; }
            public int ZRcptProgress { get; set; }
        }

        /// <summary>
        /// One upload step posted to the UI: Percentage is the share of checked files done (0 to
        /// 100), CurrentNode is the file's tree node, and Error is the server result for it.
        /// </summary>
        public class GsisProgress
        {
            public int Percentage { get; set; }
            public TreeNode CurrentNode { get; set; }
            public GsisError Error { get; set; }
        }

        /// <summary>
        /// Filled by EJ_Read through a ref parameter. The sequential layout keeps the fields in
        /// declared order, so the order and types must match the native structure. The last read's
        /// copy is shown by EjReadResultForm.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct EJ_READ_RESULT
        {
            public uint dwTotals_ZRecords;
            public uint dwTotals_NewCFiles;
            public uint dwTotals_NewDFiles;
            public uint dwTotals_NewSFiles;
            public uint dwTotals_HashCErrors;
            public uint dwTotals_HashDErrors;
            public uint dwTotals_Docs;
            public uint dwTotals_NewAFiles;
            public uint dwTotals_NewBFiles;
            public uint dwTotals_NewEFiles;
            public uint dwTotals_HashBErrors;
            ushort wZRec;
        }

        /// <summary>
        /// The callbacks use StdCall even though the imported functions are Cdecl, because a
        /// delegate's convention must match how the native code calls it back.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void EjReadProgressCallback(int zProg, int rcptProg, int zNr);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void EjInfoCallback(int ejId, string fiscalId, int firstZNo, string firstZDate, int lastZNo, string lastZDate);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void FmReadProgressCallback(string text);

        /// <summary>
        /// Blocks until the journal read ends, so it is only called from a worker task. deviceName
        /// is null when the SD card drive is detected automatically. The result struct and both
        /// callbacks must stay valid for the whole call.
        /// </summary>
        [DllImport("GreekEjRead.dll", EntryPoint = "EJ_Read", CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrCode EJ_Read(
            string deviceName,
            string pathName,
            bool catalog,
            bool overwrite,
            [In, Out]ref EJ_READ_RESULT result,
            [MarshalAs(UnmanagedType.FunctionPtr)]EjInfoCallback ejInfoCallbackPointer,
            [MarshalAs(UnmanagedType.FunctionPtr)]EjReadProgressCallback ejReadProgressCallbackPointer,
            bool logon
            );

        /// <summary>
        /// Reads fiscal memory either by Z range or by date range, depending on mode. The unused
        /// pair is passed as 0/0 or null/null.
        /// </summary>
        [DllImport("GreekEjRead.dll", EntryPoint = "FM_Read", CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrCode FM_Read(
            string deviceName,
            string pathName,
            FMMode mode,
            int fromZ,
            int toZ,
            string fromDate,
            string toDate,
            FmReadProgressCallback fmReadProgressCallbackPointer
            );

        /// <summary>
        /// Called from the Cancel button on the UI thread while EJ_Read or FM_Read is blocking a
        /// worker thread.
        /// </summary>
        [DllImport("GreekEjRead.dll", EntryPoint = "AbortRead", CallingConvention = CallingConvention.Cdecl)]
        public static extern void AbortRead();

        /// <summary>
        /// The callback delegates are held in fields so they stay referenced while native code may
        /// still call them. A delegate held only in a local could be collected during a long read.
        /// </summary>
        EjReadProgressCallback ejReadProgressCallback;
        FmReadProgressCallback fmReadProgressCallback;
        EjInfoCallback ejInfoCallback;
        /// <summary>
        /// These nodes hold grouping state for WalkDirectoryTree. fiscalIdNode and dateZNode are
        /// the last group nodes created, so consecutive files with the same fiscal ID or date share
        /// one node. ListDirectory resets them before each walk.
        /// </summary>
        TreeNode fiscalIdNode;
        TreeNode dateZNode;
        TreeNode rootNode;
        /// <summary>
        /// Checked upload leaf nodes collected by TraverseSFiles. The list is created on the first
        /// send and cleared on later sends.
        /// </summary>
        List<TreeNode> sFileNodes = null;

        /// <summary>
        /// Result of the most recent EJ read. It is reset before each read, so the result form
        /// never shows totals from an earlier read.
        /// </summary>
        EJ_READ_RESULT ejReadResult;

        public MainForm()
        {
            InitializeComponent();

            // Paths must be non-null before SavePath and SyncPath run below.
            if (Settings.Default.Paths == null)
            {
                Settings.Default.Paths = new StringCollection();
            }

            // The default output folder, "EjFmRead" under the user's Documents folder, is created
            // if needed and added to the saved paths the first time.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EjFmRead");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            if (!Settings.Default.Paths.Contains(path))
            {
                SavePath(path);
            }
            // Refills the combo box and selects LastPath; the resulting SelectedIndexChanged
            // copies the path into txtSavePath.
            SyncPath();

            // A speed of 0 keeps the marquee still until a backup starts.
            pBarBackupProgress.MarqueeAnimationSpeed = 0;

            this.FillSerialPort();
            this.FillDrive();

            panelRead.BringToFront();

            txtGsisUrl.Text = Settings.Default.GsisUrl;

            // Loads every stored fiscal ID and key into the grid, with the fiscal ID in column 0
            // and the key in column 1; CellFormatting masks the key when it is shown. If the key
            // is missing it is created, so the later opens in the save and upload handlers find
            // it.
            RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
            RegistryKey aeskey = key.OpenSubKey(AES_KEY_REG_KEY);
            if (aeskey == null)
            {
                aeskey = key.CreateSubKey(AES_KEY_REG_KEY);
            }
            else
            {
                String[] names = aeskey.GetSubKeyNames();
                foreach (string n in names)
                {
                    RegistryKey r = aeskey.OpenSubKey(n);
                    dgvAesKey.Rows.Add(new object[] { n, r.GetValue(AES_KEY_REG_VALUE) });
                    r.Close();
                }
            }
            aeskey.Close();
            key.Close();

            // Highlights the Read item to match panelRead, which was brought to the front above.
            menuStrip.Items[0].BackColor = SystemColors.ControlDark;

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            // Appends the assembly's major.minor version to the title; for example, version
            // 2.5.x.x adds "2.5" before the suffix.
            this.Text += string.Format("{0}.{1} (POL 1220 ONLY)", ver.Major, ver.Minor);
        }

        /// <summary>
        /// Before switching panels, checks the folder typed in the combo box. If it is missing, the
        /// user can create it, or SyncPath reverts the combo to the last saved path. The clicked
        /// item is then highlighted and its Tag (1 to 5) picks the panel. Every panel except
        /// Settings also keeps the output folder bar on top. The upload and query trees are rebuilt
        /// on each visit from txtSavePath, which SyncPath has just updated.
        /// </summary>
        private void MenuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            if (!Directory.Exists(cBoxSavePath.Text))
            {
                if (MessageBox.Show(Localize.MSG_SAVE_DIR_NOT_EXISTS, "WARNING", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    Directory.CreateDirectory(cBoxSavePath.Text);
                    SavePath(cBoxSavePath.Text);
                    SyncPath();
                }
                else
                {
                    SyncPath();
                }
            }
            else
            {
                SavePath(cBoxSavePath.Text);
                SyncPath();
            }

            // Each item is cast to ToolStripMenuItem; the designer adds only menu items to this
            // strip.
            foreach (ToolStripMenuItem it in this.menuStrip.Items)
            {
                it.BackColor = SystemColors.Control;
            }

            item.BackColor = SystemColors.ControlDark;

            int tag = Convert.ToInt32(item.Tag);
            switch (tag)
            {
                case 1:
                    panelRead.BringToFront();
                    panelOutputFolder.BringToFront();
                    break;
                case 2:
                    panelUtility.BringToFront();
                    panelOutputFolder.BringToFront();
                    break;
                case 3:
                    panelGsis.BringToFront();
                    panelOutputFolder.BringToFront();
                    // Lists only "_s" files as checkable nodes for upload.
                    ListDirectory(Localize.TITLE_LIST_SFILE, twSFiles, txtSavePath.Text, "_s");
                    break;
                case 4:
                    panelQuery.BringToFront();
                    panelOutputFolder.BringToFront();
                    // Lists only "_a" files; selecting one of its leaves shows the file's text.
                    ListDirectory(Localize.TITLE_LIST_AFILE, twRcpts, txtSavePath.Text, "_a");
                    break;
                case 5:
                    panelSettings.BringToFront();
                    break;
            }
        }

        /// <summary>
        /// Port names are sorted and the first is selected. With no ports the list stays empty, and
        /// Device_CheckedChanged then keeps Read disabled while COM is chosen.
        /// </summary>
        private void FillSerialPort()
        {
            cBoxCom.Items.Clear();
            if (SerialPort.GetPortNames().Length > 0)
            {
                cBoxCom.Items.AddRange(SerialPort.GetPortNames().OrderBy(s => s).ToArray());
                cBoxCom.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Drive names come as root paths such as "E:\"; btnRead_Click removes the trailing
        /// separator before passing one to the native reader.
        /// </summary>
        private void FillDrive()
        {
            var driveNames = from driveInfo in DriveInfo.GetDrives()
                             select driveInfo.Name;
            cBoxDrive.Items.Clear();
            cBoxDrive.Items.AddRange(driveNames.ToArray());
            cBoxDrive.SelectedIndex = 0;
        }

        /// <summary>
        /// The three Progress objects are created here on the UI thread, so their handlers run on
        /// the UI thread even when the native callbacks call Report from the worker. Inputs are
        /// disabled for the duration of the read and re-enabled after either branch finishes.
        /// </summary>
        private async void btnRead_Click(object sender, EventArgs e)
        {
            IProgress<EjReadProgress> ejReadReport = new Progress<EjReadProgress>(status =>
            {
                this.txtZNr.Text = Convert.ToString(status.ZNrProgress);
                this.pBarEjZProgress.Value = status.ZProgress;
                this.pBarEjRcptProgress.Value = status.ZRcptProgress;
            });

            IProgress<EjStatus> ejStatusReport = new Progress<EjStatus>(status =>
            {
                this.txtEjId.Text = Convert.ToString(status.EjId);
                this.txtFiscalId.Text = status.FiscalId;
                this.txtFirstZ.Text = string.Format("{0} ({1})", status.FirstZNo, status.FirstZDate);
                this.txtLastZ.Text = string.Format("{0} ({1})", status.LastZNo, status.LastZDate);
            });

            IProgress<string> fmReadReport = new Progress<string>(status =>
            {
                this.txtFmReadStatus.Text = status;
            });

            // Runs on the thread the native reader calls back on; it only packs the values and
            // posts them to the UI.
            ejReadProgressCallback = new EjReadProgressCallback((zProg, rcptProg, zNr) =>
            {
                EjReadProgress ejReadProgress = new EjReadProgress()
                {
                    ZProgress = zProg,
                    ZNrProgress = zNr,
                    ZRcptProgress = rcptProg
                };

                ejReadReport.Report(ejReadProgress);
            });

            ejInfoCallback = new EjInfoCallback((ejId, fiscalId, firstZno, firstZDate, lastZNo, lastZDate) =>
            {
                EjStatus ejStatus = new EjStatus()
                {
                    EjId = ejId,
                    FiscalId = fiscalId,
                    FirstZNo = firstZno,
                    FirstZDate = firstZDate,
                    LastZNo = lastZNo,
                    LastZDate = lastZDate
                };

                ejStatusReport.Report(ejStatus);
            });

            fmReadProgressCallback = new FmReadProgressCallback(text =>
            {
                fmReadReport.Report(text);
            });

            // The device is the selected COM port name, a drive letter when SD is used without
            // auto-detection, or null when SD auto-detection is checked.
            string deviceName = null;
            if (rBtnCom.Checked)
            {
                deviceName = cBoxCom.SelectedItem.ToString();
            }
            else if (rBtnSD.Checked && !chkAutoDrive.Checked)
            {
                // Removes the last character of the root path; for example "E:\" becomes "E:".
                deviceName = cBoxDrive.SelectedItem.ToString().Substring(0, cBoxDrive.SelectedItem.ToString().Length - 1);
            }

            string pathName = cBoxSavePath.Text;
            bool catalog = chkSaveCatalog.Checked;
            bool overwrite = chkOverWrite.Checked;

            // Only Cancel stays usable during a read; it calls AbortRead.
            btnRead.Enabled = false;
            btnCancel.Enabled = true;
            gBoxDevice.Enabled = false;
            gBoxRead.Enabled = false;
            gBoxFilter.Enabled = false;

            this.pBarEjRcptProgress.Value = 0;
            this.pBarEjZProgress.Value = 0;

            if (rBtnEj.Checked)
            {
                pBoxEjReadResult.Visible = false;
                // The native read blocks this worker task, while the await keeps the UI
                // responsive.
                var result = await Task.Factory.StartNew(() =>
                {
                    ejReadResult = new EJ_READ_RESULT();
                    return EJ_Read(deviceName, pathName, catalog, overwrite, ref ejReadResult, ejInfoCallback, ejReadProgressCallback, this.chkLog.Checked);
                });

                // Shows a check or a cross depending on success; clicking the picture opens the
                // read totals.
                pBoxEjReadResult.Image = (result == ErrCode.E_SUCCESS) ? global::GreekEjReadUI.Properties.Resources.check_50 : global::GreekEjReadUI.Properties.Resources.cross_50;
                pBoxEjReadResult.Visible = true;

                MessageBox.Show(GetErrorMessage(result));
            }
            else if (rBtnFm.Checked)
            {
                var result = await Task.Factory.StartNew(() =>
                {
                    ErrCode err = ErrCode.E_SUCCESS;

                    if (rBtnZ.Checked)
                    {
                        int fromZ, toZ;
                        // Both Z boxes must parse as integers. Otherwise the native call is
                        // skipped and E_PARAMETER is returned, which GetErrorMessage maps to an
                        // empty message.
                        err = int.TryParse(mTxtStartZ.Text, out fromZ) && int.TryParse(mTxtEndZ.Text, out toZ) ? FM_Read(deviceName, pathName, FMMode.Z, fromZ, toZ, null, null, fmReadProgressCallback) : ErrCode.E_PARAMETER;
                    }
                    else if (rBtnDate.Checked)
                    {
                        // Dates are sent as ddMMyy; for example, 15 March 2024 becomes "150324".
                        string fromDate = dtpStartDate.Value.ToString("ddMMyy");
                        string toDate = dtpEndDate.Value.ToString("ddMMyy");
                        err = FM_Read(deviceName, pathName, FMMode.Date, 0, 0, fromDate, toDate, fmReadProgressCallback);
                    }

                    return err;
                });

                MessageBox.Show(GetErrorMessage(result));
            }

            btnRead.Enabled = true;
            btnCancel.Enabled = false;
            gBoxDevice.Enabled = true;
            gBoxRead.Enabled = true;
            gBoxFilter.Enabled = true;
        }

        /// <summary>
        /// Each call works only from the sender's Tag and Checked state. When COM is the checked
        /// button, the port list is enabled, the SD controls are disabled, and Read is enabled only
        /// if ports exist. When SD is checked, the drive list is enabled only while auto-detection
        /// is off.
        /// </summary>
        private void Device_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rBtn = (RadioButton)sender;

            cBoxCom.Enabled = rBtn.Tag.Equals(COM_TAG) && rBtn.Checked;
            chkAutoDrive.Enabled = rBtn.Tag.Equals(SD_TAG) && rBtn.Checked;
            cBoxDrive.Enabled = rBtn.Tag.Equals(SD_TAG) && rBtn.Checked && !chkAutoDrive.Checked;

            if (rBtn.Tag.Equals(COM_TAG) && rBtn.Checked)
            {
                btnRead.Enabled = cBoxCom.Items.Count > 0;
            }
            else
            {
                btnRead.Enabled = true;
            }
        }

        /// <summary>
        /// The drive list is usable only when auto-detection is off; otherwise btnRead_Click passes
        /// a null device.
        /// </summary>
        private void AutoDrive_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            cBoxDrive.Enabled = !chk.Checked;
        }

        /// <summary>
        /// Switches the visible status panel and the enabled options between EJ and FM. EJ forces
        /// SD as the device, while FM disables SD and selects COM. Setting those buttons raises
        /// Device_CheckedChanged, which updates the device controls.
        /// </summary>
        private void Read_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rBtn = (RadioButton)sender;

            gBoxFilter.Enabled = rBtn.Tag.Equals(FM_TAG);
            gBoxFmReadStatus.Enabled = rBtn.Tag.Equals(FM_TAG);
            gBoxEjReadStatus.Enabled = rBtn.Tag.Equals(EJ_TAG);
            chkOverWrite.Enabled = rBtn.Tag.Equals(EJ_TAG);
            chkLog.Enabled = rBtn.Tag.Equals(EJ_TAG);

            if (rBtn.Tag.Equals(EJ_TAG))
            {
                panelEjRead.BringToFront();
            }
            else if (rBtn.Tag.Equals(FM_TAG))
            {
                panelFmRead.BringToFront();
            }

            if (rBtn.Tag.Equals(EJ_TAG))
            {
                rBtnSD.Enabled = true;
                rBtnSD.Checked = true;
            }
            else if (rBtn.Tag.Equals(FM_TAG))
            {
                rBtnSD.Enabled = false;
                rBtnCom.Checked = true;
            }
        }

        /// <summary>
        /// The dialog opens at the current folder. A chosen folder is saved and becomes the
        /// selected path.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            dlgPath.SelectedPath = cBoxSavePath.Text;

            if (dlgPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SavePath(dlgPath.SelectedPath);
                SyncPath();
            }
        }

        /// <summary>
        /// Enables only the Z range inputs or only the date pickers, according to the sender's Tag.
        /// </summary>
        private void FMFilter_CheckedChanged(object sender, EventArgs e)
        {
            var rBtn = (RadioButton)sender;

            this.lblStartZ.Enabled = rBtn.Tag.Equals(Z_TAG);
            this.lblEndZ.Enabled = rBtn.Tag.Equals(Z_TAG);
            this.mTxtStartZ.Enabled = rBtn.Tag.Equals(Z_TAG);
            this.mTxtEndZ.Enabled = rBtn.Tag.Equals(Z_TAG);
            this.lblStartDate.Enabled = rBtn.Tag.Equals(DATE_TAG);
            this.lblEndDate.Enabled = rBtn.Tag.Equals(DATE_TAG);
            this.dtpStartDate.Enabled = rBtn.Tag.Equals(DATE_TAG);
            this.dtpEndDate.Enabled = rBtn.Tag.Equals(DATE_TAG);
        }

        /// <summary>
        /// Any value outside the named codes, such as an undefined number parsed from a response,
        /// falls to the general message.
        /// </summary>
        private string GetGsisError(GsisError gsisError)
        {
            switch (gsisError)
            {
                case GsisError.Success:
                    return Localize.ERR_GSIS_SUCCESS;
                case GsisError.WrongFileName:
                    return Localize.ERR_GSIS_WRONG_FILE;
                case GsisError.ErrorSerialNumber:
                    return Localize.ERR_GSIS_SERIAL_NUMBER;
                case GsisError.ZAlreadySubmitted:
                    return Localize.ERR_GSIS_Z_SUBMITTED;
                case GsisError.PreviousZMissing:
                    return Localize.ERR_GSIS_Z_MISSING;
                default:
                    return Localize.ERR_GSIS_GENERAL;
            }
        }

        /// <summary>
        /// E_PARAMETER and unknown codes give an empty string, so the message box that follows
        /// shows no text.
        /// </summary>
        private string GetErrorMessage(ErrCode errCode)
        {
            switch (errCode)
            {
                case ErrCode.E_SUCCESS:
                    return Localize.E_SUCCESS;
                case ErrCode.E_PARAMETER:
                    return string.Empty;
                case ErrCode.E_FILE_OPEN:
                    return Localize.E_FILE_OPEN;
                case ErrCode.E_FILE_WRITE:
                    return Localize.E_FILE_WRITE;
                case ErrCode.E_LOG_OPEN:
                    return Localize.E_LOG_OPEN;
                case ErrCode.E_DEVICE_NAME:
                    return Localize.E_DEVICE_NAME;
                case ErrCode.E_DEVICE_NOT_VALID:
                    return Localize.E_DEVICE_NOT_VALID;
                case ErrCode.E_DEVICE_READ:
                    return Localize.E_DEVICE_READ;
                case ErrCode.E_DEVICE_COMOPEN:
                    return Localize.E_DEVICE_COMOPEN;
                case ErrCode.E_COM_GETSTATUS:
                    return Localize.E_COM_GETSTATUS;
                case ErrCode.E_COM_EJNOTPRESENT:
                    return Localize.E_COM_EJNOTPRESENT;
                case ErrCode.E_FM_GETSTATUS:
                    return Localize.E_FM_GETSTATUS;
                case ErrCode.E_FM_NOFISC:
                    return Localize.E_FM_NOFISC;
                case ErrCode.E_FM_SENDCOMMAND:
                    return Localize.E_FM_SENDCOMMAND;
                case ErrCode.E_FM_WAITRX:
                    return Localize.E_FM_WAITRX;
                case ErrCode.E_ECRNOTRANSFER:
                    return Localize.E_ECRNOTRANSFER;
                case ErrCode.E_EJNOTFOUND:
                    return Localize.E_EJNOTFOUND;
                case ErrCode.E_ABORT_FROM_USER:
                    return Localize.E_ABORT_FROM_USER;
                default:
                    return string.Empty;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            AbortRead();
        }

        /// <summary>
        /// The default backup name is the output folder name plus ".zip"; for example, ...\EjFmRead
        /// gives "EjFmRead.zip". An existing file is deleted first so the archive is written fresh.
        /// The zip is built on a worker task while the marquee animates, and the bar and group box
        /// are restored afterwards.
        /// </summary>
        private async void btnBackup_Click(object sender, EventArgs e)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(this.txtSavePath.Text);
            dlgSaveFileBackup.FileName = dirInfo.Name + ".zip";
            if (dlgSaveFileBackup.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(dlgSaveFileBackup.FileName))
                {
                    File.Delete(dlgSaveFileBackup.FileName);
                }

                gBoxBackup.Enabled = false;
                pBarBackupProgress.Style = ProgressBarStyle.Marquee;
                pBarBackupProgress.MarqueeAnimationSpeed = 10;
                await Task.Factory.StartNew(() =>
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddDirectory(this.txtSavePath.Text);
                        zip.Save(this.dlgSaveFileBackup.FileName);
                    }
                });

                pBarBackupProgress.Style = ProgressBarStyle.Blocks;
                pBarBackupProgress.Value = 0;
                gBoxBackup.Enabled = true;
                MessageBox.Show(Localize.MSG_BACKUP_COMPLETED);

            }
        }

        /// <summary>
        /// Only leaf nodes carry a FileInfo Tag; group nodes are ignored. The file is decoded with
        /// code page 1253.
        /// </summary>
        private void twRcpts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is FileInfo)
            {
                StreamReader reader = new StreamReader(((FileInfo)e.Node.Tag).FullName, Encoding.GetEncoding(ENCODING_GREEK_CODEPAGE));
                this.txtRcpt.Text = reader.ReadToEnd();
                reader.Close();
            }
        }

        #region Directory List
        /// <summary>
        /// Adds matching files of root, in name order, under rootNode, then recurses into
        /// subdirectories in name order. Sorting makes files of one fiscal ID and date adjacent, so
        /// the shared group nodes collect them. The grouping state is not reset between
        /// directories, so a group continues across folders only when it stays adjacent.
        /// </summary>
        private void WalkDirectoryTree(System.IO.DirectoryInfo root, string filter)
        {
            System.IO.FileInfo[] files = root.GetFiles("*.*").OrderBy(f => f.Name).ToArray();

            if (files != null)
            {
                foreach (System.IO.FileInfo fi in files)
                {
                    // The pattern is checked against the name without extension and anchored at
                    // the end. For "_a" it captures the first 6 of 14 trailing digits; for "_s" it
                    // captures the 6 digits after the Z number. Example: "AB124031500120007_a"
                    // captures "240315".
                    Match name = Regex.Match(Path.GetFileNameWithoutExtension(fi.Name), (filter.Equals("_a") ? @"(\d{6})\d{8}" : @"\d{4}(\d{6})\d{4}") + filter + "$");
                    // The captured date must be a real yyMMdd date, so a value such as month 13
                    // skips the file. This also keeps the ParseExact calls below from throwing.
                    if (name.Success && DateTime.TryParseExact(name.Groups[1].Value, @"yyMMdd", null, DateTimeStyles.None, out _))
                    {
                        if (filter.Equals("_a"))
                        {
                            // Worked example for "AB124031500120007_a.txt" (length 23): fiscal ID
                            // = first 23-20 = 3 chars "AB1", date "240315" at 3, Z "0012" at 9,
                            // receipt "0007" at 13.
                            string fiscalId = fi.Name.Substring(0, fi.Name.Length - (FILE_ABE_DATE_SIZE + FILE_ABE_Z_SIZE +
                                FILE_ABE_NR_RCPT_SIZE + fi.Extension.Length + filter.Length));
                            string date = fi.Name.Substring(fi.Name.Length - (FILE_ABE_DATE_SIZE + FILE_ABE_Z_SIZE +
                                FILE_ABE_NR_RCPT_SIZE + fi.Extension.Length + filter.Length), FILE_ABE_DATE_SIZE);
                            string zReport = fi.Name.Substring(fi.Name.Length - (FILE_ABE_Z_SIZE + FILE_ABE_NR_RCPT_SIZE +
                                fi.Extension.Length + filter.Length), FILE_ABE_Z_SIZE);
                            string rcptNr = fi.Name.Substring(fi.Name.Length - (FILE_ABE_NR_RCPT_SIZE + fi.Extension.Length +
                                filter.Length), FILE_ABE_NR_RCPT_SIZE);

                            // A new fiscal ID node is started whenever the ID differs from the
                            // previous file's, and date grouping restarts under it.
                            if (this.fiscalIdNode == null || !this.fiscalIdNode.Text.Equals(fiscalId))
                            {
                                this.fiscalIdNode = new TreeNode(fiscalId);
                                this.rootNode.Nodes.Add(this.fiscalIdNode);
                                this.dateZNode = null;
                            }

                            // Converts the date for display; "240315" becomes "15/03/24", and the
                            // date node text becomes "15/03/24 [0012]".
                            date = DateTime.ParseExact(date, @"yyMMdd", null).ToString(@"dd/MM/yy");
                            if (this.dateZNode == null || !this.dateZNode.Text.Equals(string.Format("{0} [{1}]", date, zReport)))
                            {
                                this.dateZNode = new TreeNode(string.Format("{0} [{1}]", date, zReport));
                                this.fiscalIdNode.Nodes.Add(this.dateZNode);
                            }

                            TreeNode rptNrNode = new TreeNode(rcptNr);
                            rptNrNode.Tag = fi;
                            this.dateZNode.Nodes.Add(rptNrNode);
                        }
                        else if (filter.Equals("_s"))
                        {
                            // Worked example for "AB100122403151030_s.txt" (length 23): fiscal ID
                            // "AB1", Z "0012" at 3, date and time "2403151030" at 7, split into
                            // "240315" and "1030".
                            string fiscalId = fi.Name.Substring(0, fi.Name.Length - (FILE_CDS_DATETIME_SIZE + FILE_CDS_Z_SIZE + fi.Extension.Length + filter.Length));
                            string zReport = fi.Name.Substring(fi.Name.Length - (FILE_CDS_Z_SIZE + FILE_CDS_DATETIME_SIZE + fi.Extension.Length + filter.Length), FILE_CDS_Z_SIZE);
                            string datetime = fi.Name.Substring(fi.Name.Length - (FILE_CDS_DATETIME_SIZE + fi.Extension.Length + filter.Length), FILE_CDS_DATETIME_SIZE);
                            string date = datetime.Substring(0, FILE_CDS_DATE_SIZE);
                            string time = datetime.Substring(FILE_CDS_DATE_SIZE, FILE_CDS_TIME_SIZE);

                            date = DateTime.ParseExact(date, @"yyMMdd", null).ToString(@"dd/MM/yy");

                            if (this.fiscalIdNode == null || !this.fiscalIdNode.Text.Equals(fiscalId))
                            {
                                this.fiscalIdNode = new TreeNode(fiscalId);
                                this.rootNode.Nodes.Add(this.fiscalIdNode);
                                this.dateZNode = null;
                            }

                            // Upload files are grouped by date only, and each leaf is labelled
                            // with its Z number, for example "Z0012".
                            if (this.dateZNode == null || !this.dateZNode.Text.Equals(date))
                            {
                                this.dateZNode = new TreeNode(date);
                                this.fiscalIdNode.Nodes.Add(this.dateZNode);
                            }

                            TreeNode timeNode = new TreeNode(string.Format(@"Z{0}", zReport));
                            timeNode.Tag = fi;
                            this.dateZNode.Nodes.Add(timeNode);
                        }
                    }
                }

                foreach (System.IO.DirectoryInfo dirInfo in root.GetDirectories().OrderBy(d => d.Name))
                {
                    WalkDirectoryTree(dirInfo, filter);
                }
            }
        }

        /// <summary>
        /// Resets the grouping state, builds a detached root node, fills it by walking path, and
        /// then adds it to the tree as its single top node.
        /// </summary>
        private void ListDirectory(string rootDesc, TreeView treeView, string path, string filter)
        {
            treeView.Nodes.Clear();

            this.fiscalIdNode = null;
            this.dateZNode = null;

            rootNode = new TreeNode(rootDesc);
            System.IO.DirectoryInfo rootDirInfo = new System.IO.DirectoryInfo(path);

            WalkDirectoryTree(rootDirInfo, filter);

            treeView.Nodes.Add(rootNode);
        }
        #endregion

        /// <summary>
        /// Collects checked leaves (those with a FileInfo Tag) in tree order. Group nodes are
        /// descended into whatever their own check state is.
        /// </summary>
        private void TraverseSFiles(TreeNode node)
        {
            foreach (TreeNode childNode in node.Nodes)
            {
                if (childNode.Tag is FileInfo)
                {
                    if (childNode.Checked)
                    {
                        sFileNodes.Add(childNode);
                    }
                }
                else
                {
                    TraverseSFiles(childNode);
                }
            }
        }

        /// <summary>
        /// Expands collapsed ancestors from the top down and then the node itself, so the file
        /// being reported is visible. The climb stops at the first ancestor that is already
        /// expanded.
        /// </summary>
        private void ExpandUntilRoot(TreeNode node)
        {
            if (node.Parent != null && !node.Parent.IsExpanded)
            {
                ExpandUntilRoot(node.Parent);
            }

            node.Expand();
        }

        /// <summary>
        /// Setting Checked here raises AfterCheck with Action Unknown, which twSFiles_AfterCheck
        /// ignores, so this explicit recursion is the only propagation.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// Only checks made by mouse or keyboard cascade to descendants, which keeps the
        /// programmatic checks below from re-entering.
        /// </summary>
        private void twSFiles_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    /* Calls the CheckAllChildNodes method, passing in the current 
                    Checked value of the TreeNode whose checked state changed. */
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }
            }
        }

        /// <summary>
        /// The worker collects the checked files, then for each one loads the fiscal ID's key when
        /// the ID changes, encrypts the file into an "AES" subfolder, posts it, and deletes the
        /// encrypted copy. It stops at a missing key or at any server error other than
        /// ZAlreadySubmitted. Exceptions from the worker surface at the await and are shown with
        /// the general upload error.
        /// </summary>
        private async void btnSendGsis_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread. Success and already-submitted results are appended to the
            // node text; any other error is shown in a message box.
            IProgress<GsisProgress> gsisReport = new Progress<GsisProgress>(status =>
            {
                pBarGsis.Value = status.Percentage;
                ExpandUntilRoot(status.CurrentNode);

                if (status.Error == GsisError.Success || status.Error == GsisError.ZAlreadySubmitted)
                {
                    status.CurrentNode.Text += string.Format("[{0}]", GetGsisError(status.Error));
                }
                else
                {
                    MessageBox.Show(string.Format("{0} [{1}] {2}", Localize.MSG_GSIS_ERROR, status.CurrentNode.Text, GetGsisError(status.Error)));
                }
            });

            btnSendGsis.Enabled = false;
            Task send = Task.Factory.StartNew(() =>
            {
                if (sFileNodes == null)
                {
                    sFileNodes = new List<TreeNode>();
                }
                else
                {
                    sFileNodes.Clear();
                }

                // The tree nodes belong to the UI thread, so collection is marshalled there and
                // finishes before the loop starts.
                this.Invoke((Action)(() => TraverseSFiles(twSFiles.Nodes[0])));

                int i = 0;
                // fiscid remembers the fiscal ID whose key is in aesKey, so the registry is read
                // only when consecutive files change ID.
                string fiscid = string.Empty;
                string aesKey = string.Empty;
                foreach (TreeNode childNode in sFileNodes)
                {
                    FileInfo fi = (FileInfo)childNode.Tag;
                    // The encrypted copy goes into an "AES" folder next to the source file, under
                    // the same name.
                    string outputFilename = Path.Combine(fi.DirectoryName, "AES", fi.Name);

                    // Same end-relative length arithmetic as WalkDirectoryTree's "_s" branch,
                    // giving the name prefix before the Z number.
                    string fiscalId = fi.Name.Substring(0, fi.Name.Length - (FILE_CDS_DATETIME_SIZE + FILE_CDS_Z_SIZE + fi.Extension.Length + "_s".Length));
                    byte[] encFile;

                    if (fiscid != fiscalId)
                    {
                        RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
                        RegistryKey aeskey = key.OpenSubKey(AES_KEY_REG_KEY);
                        RegistryKey subkey = aeskey.OpenSubKey(fiscalId);

                        if (subkey != null)
                        {
                            fiscid = fiscalId;
                            aesKey = subkey.GetValue(AES_KEY_REG_VALUE).ToString();
                            subkey.Close();
                            aeskey.Close();
                            key.Close();
                        }
                        else
                        {
                            aeskey.Close();
                            key.Close();

                            // A fiscal ID with no stored key ends the whole send; files after it
                            // are not processed.
                            MessageBox.Show(string.Format("{0} [{1}]", Localize.MSG_NOKEY_ERROR, fiscalId));
                            return;
                        }
                    }

                    // The key text is converted to bytes by HexUtiliy.GetBytes. The encFile
                    // output, converted by HexUtiliy.GetString, is posted together with the file.
                    GSISUtility.AES256Utility.EncryptFile(fi.FullName, outputFilename, GSISUtility.HexUtiliy.GetBytes(aesKey), out encFile);

                    do
                    {
                    } while (!File.Exists(outputFilename));

                    string response = GSISUtility.Utility.WebRequest.PostWebRequestForm(Settings.Default.GsisUrl, outputFilename, GSISUtility.HexUtiliy.GetString(encFile));
                    File.Delete(outputFilename);

                    GsisProgress gsisProgress = new GsisProgress();
                    // Integer percentage of files done; with 3 files the reports are 33, 66 and
                    // 100.
                    gsisProgress.Percentage = (++i) * 100 / sFileNodes.Count;
                    gsisProgress.CurrentNode = childNode;
                    gsisProgress.Error = GsisError.Success;


                    if (response == "OK")
                    {
                        this.Invoke((Action)(() => childNode.ForeColor = Color.ForestGreen));
                        gsisReport.Report(gsisProgress);
                    }
                    else
                    {
                        // A non-"OK" response is split on ';' and its second field holds the error
                        // code.
                        string[] errStrval = response.Split(';');
                        GsisError error = (GsisError)Enum.Parse(typeof(GsisError), errStrval[1]);

                        // ZAlreadySubmitted is treated like success (green, continue); any other
                        // error marks the node red and stops.
                        if (error != GsisError.ZAlreadySubmitted)
                        {
                            this.Invoke((Action)(() => childNode.ForeColor = Color.Red));
                            gsisProgress.Error = error;
                            gsisReport.Report(gsisProgress);
                            return;
                        }
                        else
                        {
                            this.Invoke((Action)(() => childNode.ForeColor = Color.ForestGreen));
                            gsisProgress.Error = error;
                            gsisReport.Report(gsisProgress);
                        }
                    }
                }
            });
            try
            {
                await send;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} [{1}]", Localize.ERR_GSIS_GENERAL, ex.Message));
            }
            btnSendGsis.Enabled = true;
        }

        /// <summary>
        /// Saves the URL, then mirrors the grid into the registry. Subkeys whose fiscal ID no
        /// longer appears in column 0 are deleted, and each grid row writes its key, creating the
        /// subkey when needed.
        /// </summary>
        private void btnGsisSave_Click(object sender, EventArgs e)
        {
            Settings.Default.GsisUrl = txtGsisUrl.Text;
            Settings.Default.Save();

            RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
            RegistryKey aeskey = key.OpenSubKey(AES_KEY_REG_KEY, true);
            string[] subkeynames = aeskey.GetSubKeyNames();

            foreach (string subKeyName in subkeynames)
            {
                if (dgvAesKey.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value != null && r.Cells[0].Value.ToString().Equals(subKeyName)).Count() == 0)
                {
                    aeskey.DeleteSubKey(subKeyName);
                }
            }

            // The last row is excluded; with user row adding enabled it is the empty new-row
            // placeholder. A null key cell is stored as an empty string.
            for (int i = 0; i < dgvAesKey.Rows.Count - 1; i++)
            {
                DataGridViewRow r = dgvAesKey.Rows[i];
                RegistryKey subkey = aeskey.OpenSubKey(r.Cells[0].Value.ToString(), true);
                if (subkey == null)
                {
                    subkey = aeskey.CreateSubKey(r.Cells[0].Value.ToString());
                }
                subkey.SetValue(AES_KEY_REG_VALUE, Convert.ToString(r.Cells[1].Value));
                subkey.Close();
            }
            aeskey.Close();
            key.Close();

            MessageBox.Show(Localize.MSG_SAVED);
        }

        /// <summary>
        /// Shows the totals from the most recent EJ read held in ejReadResult.
        /// </summary>
        private void pBoxEjReadResult_Click(object sender, EventArgs e)
        {
            EjReadResultForm eRes = new EjReadResultForm(ejReadResult);
            eRes.Show();
        }

        /// <summary>
        /// A click in the key column opens AesKeyForm with the unmasked key, which CellFormatting
        /// stores in the cell's Tag. An empty cell is first given empty Value and Tag so
        /// Tag.ToString() works. A fiscal ID is required first, and a valid new key is stored and
        /// saved to the registry at once.
        /// </summary>
        private void dgvAesKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (dgvAesKey.Rows[e.RowIndex].Cells[1].Value == null)
                {
                    dgvAesKey.Rows[e.RowIndex].Cells[1].Value = string.Empty;
                    dgvAesKey.Rows[e.RowIndex].Cells[1].Tag = string.Empty;
                }

                if (dgvAesKey.Rows[e.RowIndex].Cells[0].Value == null || dgvAesKey.Rows[e.RowIndex].Cells[0].Value.ToString() == string.Empty)
                {
                    MessageBox.Show(Localize.MSG_ERR_FISCALID_EMPTY);
                    return;
                }

                AesKeyForm f = new AesKeyForm(dgvAesKey.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
                f.ShowDialog();

                if (f.IsAesKeyValid)
                {
                    dgvAesKey.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = f.TxtAesKey;
                    dgvAesKey.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = f.TxtAesKey;
                    dgvAesKey.Select();

                    btnGsisSave_Click(this.btnGsisSave, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Copies the real key into the cell's Tag and displays one '*' per character; for example,
        /// a 64-character key shows as 64 asterisks.
        /// </summary>
        private void dgvAesKey_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvAesKey.Columns[e.ColumnIndex].Name == "ColAesKey" && e.Value != null)
            {
                dgvAesKey.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = e.Value;
                e.Value = new string('*', e.Value.ToString().Length);
            }
        }

        /// <summary>
        /// A new path is appended and selected as the last index; a known path is only selected.
        /// Example: Paths [A, B] and SavePath(C) give [A, B, C] with LastPath 2, while SavePath(A)
        /// sets LastPath 0. Settings are saved either way.
        /// </summary>
        private void SavePath(string path)
        {
            if (!Settings.Default.Paths.Contains(path))
            {
                Settings.Default.Paths.Add(path);
                Settings.Default.LastPath = Settings.Default.Paths.Count - 1;
                Settings.Default.Save();
            }
            else
            {
                Settings.Default.LastPath = Settings.Default.Paths.IndexOf(path);
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Refills the combo box from the settings and selects LastPath; the selection change
        /// updates txtSavePath.
        /// </summary>
        private void SyncPath()
        {
            cBoxSavePath.Items.Clear();

            foreach (var p in Settings.Default.Paths)
            {
                cBoxSavePath.Items.Add(p);
            }
            cBoxSavePath.SelectedIndex = Settings.Default.LastPath;
        }

        /// <summary>
        /// Keeps the read-only folder bar, which ListDirectory and the backup use, in step with the
        /// selected folder.
        /// </summary>
        private void cBoxSavePath_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtSavePath.Text = this.cBoxSavePath.Text;
        }

        /// <summary>
        /// Only a folder that exists is remembered as the last path when the form closes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Directory.Exists(cBoxSavePath.Text))
            {
                SavePath(cBoxSavePath.Text);
            }
        }

        /// <summary>
        /// The label turns red while overwrite is checked and returns to the normal text color when
        /// unchecked.
        /// </summary>
        private void chkOverWrite_CheckedChanged(object sender, EventArgs e)
        {
            chkOverWrite.ForeColor = !chkOverWrite.Checked ? SystemColors.ControlText : Color.Red;
        }
    }
}
