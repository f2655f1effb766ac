namespace GreekEjReadUI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pBarEjZProgress = new System.Windows.Forms.ProgressBar();
            this.pBarEjRcptProgress = new System.Windows.Forms.ProgressBar();
            this.lblEjRcptProgress = new System.Windows.Forms.Label();
            this.gBoxRead = new System.Windows.Forms.GroupBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.chkOverWrite = new System.Windows.Forms.CheckBox();
            this.rBtnFm = new System.Windows.Forms.RadioButton();
            this.rBtnEj = new System.Windows.Forms.RadioButton();
            this.btnRead = new System.Windows.Forms.Button();
            this.gBoxDevice = new System.Windows.Forms.GroupBox();
            this.chkAutoDrive = new System.Windows.Forms.CheckBox();
            this.cBoxDrive = new System.Windows.Forms.ComboBox();
            this.cBoxCom = new System.Windows.Forms.ComboBox();
            this.rBtnSD = new System.Windows.Forms.RadioButton();
            this.rBtnCom = new System.Windows.Forms.RadioButton();
            this.gBoxFilter = new System.Windows.Forms.GroupBox();
            this.rBtnDate = new System.Windows.Forms.RadioButton();
            this.rBtnZ = new System.Windows.Forms.RadioButton();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.mTxtEndZ = new System.Windows.Forms.MaskedTextBox();
            this.mTxtStartZ = new System.Windows.Forms.MaskedTextBox();
            this.lblEndZ = new System.Windows.Forms.Label();
            this.lblStartZ = new System.Windows.Forms.Label();
            this.dlgPath = new System.Windows.Forms.FolderBrowserDialog();
            this.lblZNr = new System.Windows.Forms.Label();
            this.gBoxEjReadStatus = new System.Windows.Forms.GroupBox();
            this.pBoxEjReadResult = new System.Windows.Forms.PictureBox();
            this.txtLastZ = new System.Windows.Forms.TextBox();
            this.lblLastZ = new System.Windows.Forms.Label();
            this.txtFirstZ = new System.Windows.Forms.TextBox();
            this.lblFirstZ = new System.Windows.Forms.Label();
            this.txtZNr = new System.Windows.Forms.TextBox();
            this.txtFiscalId = new System.Windows.Forms.TextBox();
            this.lblFiscalId = new System.Windows.Forms.Label();
            this.txtEjId = new System.Windows.Forms.TextBox();
            this.lblEjId = new System.Windows.Forms.Label();
            this.gBoxFmReadStatus = new System.Windows.Forms.GroupBox();
            this.txtFmReadStatus = new System.Windows.Forms.TextBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gSISToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelRead = new System.Windows.Forms.Panel();
            this.panelEjRead = new System.Windows.Forms.Panel();
            this.panelFmRead = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.gBoxSave = new System.Windows.Forms.GroupBox();
            this.cBoxSavePath = new System.Windows.Forms.ComboBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.chkSaveCatalog = new System.Windows.Forms.CheckBox();
            this.gBoxGsis = new System.Windows.Forms.GroupBox();
            this.dgvAesKey = new System.Windows.Forms.DataGridView();
            this.ColFiscalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAesKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtGsisUrl = new System.Windows.Forms.TextBox();
            this.btnGsisSave = new System.Windows.Forms.Button();
            this.lblGsisUrl = new System.Windows.Forms.Label();
            this.panelGsis = new System.Windows.Forms.Panel();
            this.twSFiles = new System.Windows.Forms.TreeView();
            this.pBarGsis = new System.Windows.Forms.ProgressBar();
            this.btnSendGsis = new System.Windows.Forms.Button();
            this.dlgSaveFileBackup = new System.Windows.Forms.SaveFileDialog();
            this.panelQuery = new System.Windows.Forms.Panel();
            this.twRcpts = new System.Windows.Forms.TreeView();
            this.txtRcpt = new System.Windows.Forms.TextBox();
            this.panelUtility = new System.Windows.Forms.Panel();
            this.gBoxBackup = new System.Windows.Forms.GroupBox();
            this.pBarBackupProgress = new System.Windows.Forms.ProgressBar();
            this.btnBackup = new System.Windows.Forms.Button();
            this.panelOutputFolder = new System.Windows.Forms.Panel();
            this.gBoxRead.SuspendLayout();
            this.gBoxDevice.SuspendLayout();
            this.gBoxFilter.SuspendLayout();
            this.gBoxEjReadStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxEjReadResult)).BeginInit();
            this.gBoxFmReadStatus.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.panelRead.SuspendLayout();
            this.panelEjRead.SuspendLayout();
            this.panelFmRead.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.gBoxSave.SuspendLayout();
            this.gBoxGsis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAesKey)).BeginInit();
            this.panelGsis.SuspendLayout();
            this.panelQuery.SuspendLayout();
            this.panelUtility.SuspendLayout();
            this.gBoxBackup.SuspendLayout();
            this.panelOutputFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBarEjZProgress
            // 
            resources.ApplyResources(this.pBarEjZProgress, "pBarEjZProgress");
            this.pBarEjZProgress.Name = "pBarEjZProgress";
            // 
            // pBarEjRcptProgress
            // 
            resources.ApplyResources(this.pBarEjRcptProgress, "pBarEjRcptProgress");
            this.pBarEjRcptProgress.Name = "pBarEjRcptProgress";
            // 
            // lblEjRcptProgress
            // 
            resources.ApplyResources(this.lblEjRcptProgress, "lblEjRcptProgress");
            this.lblEjRcptProgress.Name = "lblEjRcptProgress";
            // 
            // gBoxRead
            // 
            this.gBoxRead.Controls.Add(this.chkLog);
            this.gBoxRead.Controls.Add(this.chkOverWrite);
            this.gBoxRead.Controls.Add(this.rBtnFm);
            this.gBoxRead.Controls.Add(this.rBtnEj);
            resources.ApplyResources(this.gBoxRead, "gBoxRead");
            this.gBoxRead.Name = "gBoxRead";
            this.gBoxRead.TabStop = false;
            // 
            // chkLog
            // 
            resources.ApplyResources(this.chkLog, "chkLog");
            this.chkLog.Name = "chkLog";
            this.chkLog.UseVisualStyleBackColor = true;
            // 
            // chkOverWrite
            // 
            resources.ApplyResources(this.chkOverWrite, "chkOverWrite");
            this.chkOverWrite.Name = "chkOverWrite";
            this.chkOverWrite.UseVisualStyleBackColor = true;
            this.chkOverWrite.CheckedChanged += new System.EventHandler(this.chkOverWrite_CheckedChanged);
            // 
            // rBtnFm
            // 
            resources.ApplyResources(this.rBtnFm, "rBtnFm");
            this.rBtnFm.Name = "rBtnFm";
            this.rBtnFm.TabStop = true;
            this.rBtnFm.Tag = "FM";
            this.rBtnFm.UseVisualStyleBackColor = true;
            this.rBtnFm.CheckedChanged += new System.EventHandler(this.Read_CheckedChanged);
            // 
            // rBtnEj
            // 
            resources.ApplyResources(this.rBtnEj, "rBtnEj");
            this.rBtnEj.Checked = true;
            this.rBtnEj.Name = "rBtnEj";
            this.rBtnEj.TabStop = true;
            this.rBtnEj.Tag = "EJ";
            this.rBtnEj.UseVisualStyleBackColor = true;
            this.rBtnEj.CheckedChanged += new System.EventHandler(this.Read_CheckedChanged);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // gBoxDevice
            // 
            this.gBoxDevice.Controls.Add(this.chkAutoDrive);
            this.gBoxDevice.Controls.Add(this.cBoxDrive);
            this.gBoxDevice.Controls.Add(this.cBoxCom);
            this.gBoxDevice.Controls.Add(this.rBtnSD);
            this.gBoxDevice.Controls.Add(this.rBtnCom);
            resources.ApplyResources(this.gBoxDevice, "gBoxDevice");
            this.gBoxDevice.Name = "gBoxDevice";
            this.gBoxDevice.TabStop = false;
            // 
            // chkAutoDrive
            // 
            resources.ApplyResources(this.chkAutoDrive, "chkAutoDrive");
            this.chkAutoDrive.Checked = true;
            this.chkAutoDrive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoDrive.Name = "chkAutoDrive";
            this.chkAutoDrive.UseVisualStyleBackColor = true;
            this.chkAutoDrive.CheckedChanged += new System.EventHandler(this.AutoDrive_CheckedChanged);
            // 
            // cBoxDrive
            // 
            this.cBoxDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cBoxDrive, "cBoxDrive");
            this.cBoxDrive.FormattingEnabled = true;
            this.cBoxDrive.Name = "cBoxDrive";
            // 
            // cBoxCom
            // 
            this.cBoxCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cBoxCom, "cBoxCom");
            this.cBoxCom.FormattingEnabled = true;
            this.cBoxCom.Name = "cBoxCom";
            // 
            // rBtnSD
            // 
            resources.ApplyResources(this.rBtnSD, "rBtnSD");
            this.rBtnSD.Checked = true;
            this.rBtnSD.Name = "rBtnSD";
            this.rBtnSD.TabStop = true;
            this.rBtnSD.Tag = "SD";
            this.rBtnSD.UseVisualStyleBackColor = true;
            this.rBtnSD.CheckedChanged += new System.EventHandler(this.Device_CheckedChanged);
            // 
            // rBtnCom
            // 
            resources.ApplyResources(this.rBtnCom, "rBtnCom");
            this.rBtnCom.Name = "rBtnCom";
            this.rBtnCom.Tag = "COM";
            this.rBtnCom.UseVisualStyleBackColor = true;
            this.rBtnCom.CheckedChanged += new System.EventHandler(this.Device_CheckedChanged);
            // 
            // gBoxFilter
            // 
            this.gBoxFilter.Controls.Add(this.rBtnDate);
            this.gBoxFilter.Controls.Add(this.rBtnZ);
            this.gBoxFilter.Controls.Add(this.dtpEndDate);
            this.gBoxFilter.Controls.Add(this.dtpStartDate);
            this.gBoxFilter.Controls.Add(this.lblEndDate);
            this.gBoxFilter.Controls.Add(this.lblStartDate);
            this.gBoxFilter.Controls.Add(this.mTxtEndZ);
            this.gBoxFilter.Controls.Add(this.mTxtStartZ);
            this.gBoxFilter.Controls.Add(this.lblEndZ);
            this.gBoxFilter.Controls.Add(this.lblStartZ);
            resources.ApplyResources(this.gBoxFilter, "gBoxFilter");
            this.gBoxFilter.Name = "gBoxFilter";
            this.gBoxFilter.TabStop = false;
            // 
            // rBtnDate
            // 
            resources.ApplyResources(this.rBtnDate, "rBtnDate");
            this.rBtnDate.Name = "rBtnDate";
            this.rBtnDate.Tag = "DATE";
            this.rBtnDate.UseVisualStyleBackColor = true;
            this.rBtnDate.CheckedChanged += new System.EventHandler(this.FMFilter_CheckedChanged);
            // 
            // rBtnZ
            // 
            resources.ApplyResources(this.rBtnZ, "rBtnZ");
            this.rBtnZ.Checked = true;
            this.rBtnZ.Name = "rBtnZ";
            this.rBtnZ.TabStop = true;
            this.rBtnZ.Tag = "Z";
            this.rBtnZ.UseVisualStyleBackColor = true;
            this.rBtnZ.CheckedChanged += new System.EventHandler(this.FMFilter_CheckedChanged);
            // 
            // dtpEndDate
            // 
            resources.ApplyResources(this.dtpEndDate, "dtpEndDate");
            this.dtpEndDate.Name = "dtpEndDate";
            // 
            // dtpStartDate
            // 
            resources.ApplyResources(this.dtpStartDate, "dtpStartDate");
            this.dtpStartDate.Name = "dtpStartDate";
            // 
            // lblEndDate
            // 
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            this.lblEndDate.Name = "lblEndDate";
            // 
            // lblStartDate
            // 
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            this.lblStartDate.Name = "lblStartDate";
            // 
            // mTxtEndZ
            // 
            resources.ApplyResources(this.mTxtEndZ, "mTxtEndZ");
            this.mTxtEndZ.Name = "mTxtEndZ";
            // 
            // mTxtStartZ
            // 
            resources.ApplyResources(this.mTxtStartZ, "mTxtStartZ");
            this.mTxtStartZ.Name = "mTxtStartZ";
            // 
            // lblEndZ
            // 
            resources.ApplyResources(this.lblEndZ, "lblEndZ");
            this.lblEndZ.Name = "lblEndZ";
            // 
            // lblStartZ
            // 
            resources.ApplyResources(this.lblStartZ, "lblStartZ");
            this.lblStartZ.Name = "lblStartZ";
            // 
            // lblZNr
            // 
            resources.ApplyResources(this.lblZNr, "lblZNr");
            this.lblZNr.Name = "lblZNr";
            // 
            // gBoxEjReadStatus
            // 
            this.gBoxEjReadStatus.Controls.Add(this.pBoxEjReadResult);
            this.gBoxEjReadStatus.Controls.Add(this.txtLastZ);
            this.gBoxEjReadStatus.Controls.Add(this.lblLastZ);
            this.gBoxEjReadStatus.Controls.Add(this.txtFirstZ);
            this.gBoxEjReadStatus.Controls.Add(this.lblFirstZ);
            this.gBoxEjReadStatus.Controls.Add(this.txtZNr);
            this.gBoxEjReadStatus.Controls.Add(this.txtFiscalId);
            this.gBoxEjReadStatus.Controls.Add(this.lblFiscalId);
            this.gBoxEjReadStatus.Controls.Add(this.txtEjId);
            this.gBoxEjReadStatus.Controls.Add(this.lblEjId);
            this.gBoxEjReadStatus.Controls.Add(this.pBarEjZProgress);
            this.gBoxEjReadStatus.Controls.Add(this.pBarEjRcptProgress);
            this.gBoxEjReadStatus.Controls.Add(this.lblZNr);
            this.gBoxEjReadStatus.Controls.Add(this.lblEjRcptProgress);
            resources.ApplyResources(this.gBoxEjReadStatus, "gBoxEjReadStatus");
            this.gBoxEjReadStatus.Name = "gBoxEjReadStatus";
            this.gBoxEjReadStatus.TabStop = false;
            // 
            // pBoxEjReadResult
            // 
            this.pBoxEjReadResult.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pBoxEjReadResult, "pBoxEjReadResult");
            this.pBoxEjReadResult.Name = "pBoxEjReadResult";
            this.pBoxEjReadResult.TabStop = false;
            this.pBoxEjReadResult.Click += new System.EventHandler(this.pBoxEjReadResult_Click);
            // 
            // txtLastZ
            // 
            resources.ApplyResources(this.txtLastZ, "txtLastZ");
            this.txtLastZ.Name = "txtLastZ";
            this.txtLastZ.ReadOnly = true;
            // 
            // lblLastZ
            // 
            resources.ApplyResources(this.lblLastZ, "lblLastZ");
            this.lblLastZ.Name = "lblLastZ";
            // 
            // txtFirstZ
            // 
            resources.ApplyResources(this.txtFirstZ, "txtFirstZ");
            this.txtFirstZ.Name = "txtFirstZ";
            this.txtFirstZ.ReadOnly = true;
            // 
            // lblFirstZ
            // 
            resources.ApplyResources(this.lblFirstZ, "lblFirstZ");
            this.lblFirstZ.Name = "lblFirstZ";
            // 
            // txtZNr
            // 
            resources.ApplyResources(this.txtZNr, "txtZNr");
            this.txtZNr.Name = "txtZNr";
            this.txtZNr.ReadOnly = true;
            // 
            // txtFiscalId
            // 
            resources.ApplyResources(this.txtFiscalId, "txtFiscalId");
            this.txtFiscalId.Name = "txtFiscalId";
            this.txtFiscalId.ReadOnly = true;
            // 
            // lblFiscalId
            // 
            resources.ApplyResources(this.lblFiscalId, "lblFiscalId");
            this.lblFiscalId.Name = "lblFiscalId";
            // 
            // txtEjId
            // 
            resources.ApplyResources(this.txtEjId, "txtEjId");
            this.txtEjId.Name = "txtEjId";
            this.txtEjId.ReadOnly = true;
            // 
            // lblEjId
            // 
            resources.ApplyResources(this.lblEjId, "lblEjId");
            this.lblEjId.Name = "lblEjId";
            // 
            // gBoxFmReadStatus
            // 
            this.gBoxFmReadStatus.Controls.Add(this.txtFmReadStatus);
            resources.ApplyResources(this.gBoxFmReadStatus, "gBoxFmReadStatus");
            this.gBoxFmReadStatus.Name = "gBoxFmReadStatus";
            this.gBoxFmReadStatus.TabStop = false;
            // 
            // txtFmReadStatus
            // 
            resources.ApplyResources(this.txtFmReadStatus, "txtFmReadStatus");
            this.txtFmReadStatus.Name = "txtFmReadStatus";
            this.txtFmReadStatus.ReadOnly = true;
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readToolStripMenuItem,
            this.utilityToolStripMenuItem,
            this.gSISToolStripMenuItem,
            this.queryToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            resources.ApplyResources(this.readToolStripMenuItem, "readToolStripMenuItem");
            this.readToolStripMenuItem.Tag = "1";
            this.readToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Clicked);
            // 
            // utilityToolStripMenuItem
            // 
            this.utilityToolStripMenuItem.Name = "utilityToolStripMenuItem";
            resources.ApplyResources(this.utilityToolStripMenuItem, "utilityToolStripMenuItem");
            this.utilityToolStripMenuItem.Tag = "2";
            this.utilityToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Clicked);
            // 
            // gSISToolStripMenuItem
            // 
            this.gSISToolStripMenuItem.Name = "gSISToolStripMenuItem";
            resources.ApplyResources(this.gSISToolStripMenuItem, "gSISToolStripMenuItem");
            this.gSISToolStripMenuItem.Tag = "3";
            this.gSISToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Clicked);
            // 
            // queryToolStripMenuItem
            // 
            this.queryToolStripMenuItem.Name = "queryToolStripMenuItem";
            resources.ApplyResources(this.queryToolStripMenuItem, "queryToolStripMenuItem");
            this.queryToolStripMenuItem.Tag = "4";
            this.queryToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Clicked);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Tag = "5";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Clicked);
            // 
            // panelRead
            // 
            this.panelRead.Controls.Add(this.panelEjRead);
            this.panelRead.Controls.Add(this.panelFmRead);
            this.panelRead.Controls.Add(this.btnCancel);
            this.panelRead.Controls.Add(this.gBoxRead);
            this.panelRead.Controls.Add(this.btnRead);
            this.panelRead.Controls.Add(this.gBoxDevice);
            resources.ApplyResources(this.panelRead, "panelRead");
            this.panelRead.Name = "panelRead";
            // 
            // panelEjRead
            // 
            this.panelEjRead.Controls.Add(this.gBoxEjReadStatus);
            resources.ApplyResources(this.panelEjRead, "panelEjRead");
            this.panelEjRead.Name = "panelEjRead";
            // 
            // panelFmRead
            // 
            this.panelFmRead.Controls.Add(this.gBoxFilter);
            this.panelFmRead.Controls.Add(this.gBoxFmReadStatus);
            resources.ApplyResources(this.panelFmRead, "panelFmRead");
            this.panelFmRead.Name = "panelFmRead";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label4.Name = "label4";
            // 
            // txtSavePath
            // 
            this.txtSavePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtSavePath, "txtSavePath");
            this.txtSavePath.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.ReadOnly = true;
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.gBoxSave);
            this.panelSettings.Controls.Add(this.gBoxGsis);
            resources.ApplyResources(this.panelSettings, "panelSettings");
            this.panelSettings.Name = "panelSettings";
            // 
            // gBoxSave
            // 
            this.gBoxSave.Controls.Add(this.cBoxSavePath);
            this.gBoxSave.Controls.Add(this.btnBrowse);
            this.gBoxSave.Controls.Add(this.lblSavePath);
            this.gBoxSave.Controls.Add(this.chkSaveCatalog);
            resources.ApplyResources(this.gBoxSave, "gBoxSave");
            this.gBoxSave.Name = "gBoxSave";
            this.gBoxSave.TabStop = false;
            // 
            // cBoxSavePath
            // 
            this.cBoxSavePath.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxSavePath, "cBoxSavePath");
            this.cBoxSavePath.Name = "cBoxSavePath";
            this.cBoxSavePath.SelectedIndexChanged += new System.EventHandler(this.cBoxSavePath_SelectedIndexChanged);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblSavePath
            // 
            resources.ApplyResources(this.lblSavePath, "lblSavePath");
            this.lblSavePath.Name = "lblSavePath";
            // 
            // chkSaveCatalog
            // 
            resources.ApplyResources(this.chkSaveCatalog, "chkSaveCatalog");
            this.chkSaveCatalog.Checked = true;
            this.chkSaveCatalog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveCatalog.Name = "chkSaveCatalog";
            this.chkSaveCatalog.UseVisualStyleBackColor = true;
            // 
            // gBoxGsis
            // 
            this.gBoxGsis.Controls.Add(this.dgvAesKey);
            this.gBoxGsis.Controls.Add(this.txtGsisUrl);
            this.gBoxGsis.Controls.Add(this.btnGsisSave);
            this.gBoxGsis.Controls.Add(this.lblGsisUrl);
            resources.ApplyResources(this.gBoxGsis, "gBoxGsis");
            this.gBoxGsis.Name = "gBoxGsis";
            this.gBoxGsis.TabStop = false;
            // 
            // dgvAesKey
            // 
            this.dgvAesKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAesKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColFiscalId,
            this.ColAesKey});
            resources.ApplyResources(this.dgvAesKey, "dgvAesKey");
            this.dgvAesKey.Name = "dgvAesKey";
            this.dgvAesKey.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAesKey_CellClick);
            this.dgvAesKey.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAesKey_CellFormatting);
            // 
            // ColFiscalId
            // 
            resources.ApplyResources(this.ColFiscalId, "ColFiscalId");
            this.ColFiscalId.Name = "ColFiscalId";
            // 
            // ColAesKey
            // 
            resources.ApplyResources(this.ColAesKey, "ColAesKey");
            this.ColAesKey.Name = "ColAesKey";
            // 
            // txtGsisUrl
            // 
            resources.ApplyResources(this.txtGsisUrl, "txtGsisUrl");
            this.txtGsisUrl.Name = "txtGsisUrl";
            // 
            // btnGsisSave
            // 
            resources.ApplyResources(this.btnGsisSave, "btnGsisSave");
            this.btnGsisSave.Name = "btnGsisSave";
            this.btnGsisSave.UseVisualStyleBackColor = true;
            this.btnGsisSave.Click += new System.EventHandler(this.btnGsisSave_Click);
            // 
            // lblGsisUrl
            // 
            resources.ApplyResources(this.lblGsisUrl, "lblGsisUrl");
            this.lblGsisUrl.Name = "lblGsisUrl";
            // 
            // panelGsis
            // 
            this.panelGsis.Controls.Add(this.twSFiles);
            this.panelGsis.Controls.Add(this.pBarGsis);
            this.panelGsis.Controls.Add(this.btnSendGsis);
            resources.ApplyResources(this.panelGsis, "panelGsis");
            this.panelGsis.Name = "panelGsis";
            // 
            // twSFiles
            // 
            this.twSFiles.CheckBoxes = true;
            resources.ApplyResources(this.twSFiles, "twSFiles");
            this.twSFiles.Name = "twSFiles";
            this.twSFiles.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.twSFiles_AfterCheck);
            // 
            // pBarGsis
            // 
            resources.ApplyResources(this.pBarGsis, "pBarGsis");
            this.pBarGsis.Name = "pBarGsis";
            // 
            // btnSendGsis
            // 
            resources.ApplyResources(this.btnSendGsis, "btnSendGsis");
            this.btnSendGsis.Name = "btnSendGsis";
            this.btnSendGsis.UseVisualStyleBackColor = true;
            this.btnSendGsis.Click += new System.EventHandler(this.btnSendGsis_Click);
            // 
            // dlgSaveFileBackup
            // 
            resources.ApplyResources(this.dlgSaveFileBackup, "dlgSaveFileBackup");
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.twRcpts);
            this.panelQuery.Controls.Add(this.txtRcpt);
            resources.ApplyResources(this.panelQuery, "panelQuery");
            this.panelQuery.Name = "panelQuery";
            // 
            // twRcpts
            // 
            resources.ApplyResources(this.twRcpts, "twRcpts");
            this.twRcpts.Name = "twRcpts";
            this.twRcpts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.twRcpts_AfterSelect);
            // 
            // txtRcpt
            // 
            resources.ApplyResources(this.txtRcpt, "txtRcpt");
            this.txtRcpt.Name = "txtRcpt";
            this.txtRcpt.ReadOnly = true;
            // 
            // panelUtility
            // 
            this.panelUtility.Controls.Add(this.gBoxBackup);
            resources.ApplyResources(this.panelUtility, "panelUtility");
            this.panelUtility.Name = "panelUtility";
            this.panelUtility.Tag = "2";
            // 
            // gBoxBackup
            // 
            this.gBoxBackup.Controls.Add(this.pBarBackupProgress);
            this.gBoxBackup.Controls.Add(this.btnBackup);
            resources.ApplyResources(this.gBoxBackup, "gBoxBackup");
            this.gBoxBackup.Name = "gBoxBackup";
            this.gBoxBackup.TabStop = false;
            // 
            // pBarBackupProgress
            // 
            resources.ApplyResources(this.pBarBackupProgress, "pBarBackupProgress");
            this.pBarBackupProgress.Name = "pBarBackupProgress";
            this.pBarBackupProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btnBackup
            // 
            resources.ApplyResources(this.btnBackup, "btnBackup");
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // panelOutputFolder
            // 
            this.panelOutputFolder.Controls.Add(this.txtSavePath);
            this.panelOutputFolder.Controls.Add(this.label4);
            resources.ApplyResources(this.panelOutputFolder, "panelOutputFolder");
            this.panelOutputFolder.Name = "panelOutputFolder";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelOutputFolder);
            this.Controls.Add(this.panelRead);
            this.Controls.Add(this.panelQuery);
            this.Controls.Add(this.panelGsis);
            this.Controls.Add(this.panelUtility);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.gBoxRead.ResumeLayout(false);
            this.gBoxRead.PerformLayout();
            this.gBoxDevice.ResumeLayout(false);
            this.gBoxDevice.PerformLayout();
            this.gBoxFilter.ResumeLayout(false);
            this.gBoxFilter.PerformLayout();
            this.gBoxEjReadStatus.ResumeLayout(false);
            this.gBoxEjReadStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxEjReadResult)).EndInit();
            this.gBoxFmReadStatus.ResumeLayout(false);
            this.gBoxFmReadStatus.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelRead.ResumeLayout(false);
            this.panelEjRead.ResumeLayout(false);
            this.panelFmRead.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.gBoxSave.ResumeLayout(false);
            this.gBoxSave.PerformLayout();
            this.gBoxGsis.ResumeLayout(false);
            this.gBoxGsis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAesKey)).EndInit();
            this.panelGsis.ResumeLayout(false);
            this.panelQuery.ResumeLayout(false);
            this.panelQuery.PerformLayout();
            this.panelUtility.ResumeLayout(false);
            this.gBoxBackup.ResumeLayout(false);
            this.panelOutputFolder.ResumeLayout(false);
            this.panelOutputFolder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar pBarEjZProgress;
        private System.Windows.Forms.ProgressBar pBarEjRcptProgress;
        private System.Windows.Forms.Label lblEjRcptProgress;
        private System.Windows.Forms.GroupBox gBoxRead;
        private System.Windows.Forms.RadioButton rBtnFm;
        private System.Windows.Forms.RadioButton rBtnEj;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.GroupBox gBoxDevice;
        private System.Windows.Forms.CheckBox chkAutoDrive;
        private System.Windows.Forms.ComboBox cBoxDrive;
        private System.Windows.Forms.ComboBox cBoxCom;
        private System.Windows.Forms.RadioButton rBtnSD;
        private System.Windows.Forms.RadioButton rBtnCom;
        private System.Windows.Forms.CheckBox chkOverWrite;
        private System.Windows.Forms.GroupBox gBoxFilter;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.MaskedTextBox mTxtEndZ;
        private System.Windows.Forms.MaskedTextBox mTxtStartZ;
        private System.Windows.Forms.Label lblEndZ;
        private System.Windows.Forms.Label lblStartZ;
        private System.Windows.Forms.FolderBrowserDialog dlgPath;
        private System.Windows.Forms.RadioButton rBtnDate;
        private System.Windows.Forms.RadioButton rBtnZ;
        private System.Windows.Forms.Label lblZNr;
        private System.Windows.Forms.GroupBox gBoxEjReadStatus;
        private System.Windows.Forms.TextBox txtZNr;
        private System.Windows.Forms.TextBox txtFiscalId;
        private System.Windows.Forms.Label lblFiscalId;
        private System.Windows.Forms.TextBox txtEjId;
        private System.Windows.Forms.Label lblEjId;
        private System.Windows.Forms.TextBox txtLastZ;
        private System.Windows.Forms.Label lblLastZ;
        private System.Windows.Forms.TextBox txtFirstZ;
        private System.Windows.Forms.Label lblFirstZ;
        private System.Windows.Forms.GroupBox gBoxFmReadStatus;
        private System.Windows.Forms.TextBox txtFmReadStatus;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
        private System.Windows.Forms.Panel panelRead;
        private System.Windows.Forms.Panel panelFmRead;
        private System.Windows.Forms.Panel panelEjRead;
        private System.Windows.Forms.ToolStripMenuItem utilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSISToolStripMenuItem;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.Panel panelGsis;
        private System.Windows.Forms.TreeView twSFiles;
        private System.Windows.Forms.SaveFileDialog dlgSaveFileBackup;
        private System.Windows.Forms.Button btnSendGsis;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStripMenuItem queryToolStripMenuItem;
        private System.Windows.Forms.Panel panelQuery;
        private System.Windows.Forms.TextBox txtRcpt;
        private System.Windows.Forms.TreeView twRcpts;
        private System.Windows.Forms.ProgressBar pBarGsis;
        private System.Windows.Forms.GroupBox gBoxGsis;
        private System.Windows.Forms.TextBox txtGsisUrl;
        private System.Windows.Forms.Button btnGsisSave;
        private System.Windows.Forms.Label lblGsisUrl;
        private System.Windows.Forms.PictureBox pBoxEjReadResult;
        private System.Windows.Forms.DataGridView dgvAesKey;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.GroupBox gBoxSave;
        private System.Windows.Forms.ComboBox cBoxSavePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.CheckBox chkSaveCatalog;
        private System.Windows.Forms.Panel panelUtility;
        private System.Windows.Forms.GroupBox gBoxBackup;
        private System.Windows.Forms.ProgressBar pBarBackupProgress;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.Panel panelOutputFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFiscalId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAesKey;
    }
}
