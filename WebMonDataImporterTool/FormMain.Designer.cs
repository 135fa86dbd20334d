namespace WebMonDataImporterTool
{
	partial class FormMain
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.wizard = new Gui.Wizard.Wizard();
			this.wizardPageSelectVersion = new Gui.Wizard.WizardPage();
			this.Import = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.rbWebMon2009 = new System.Windows.Forms.RadioButton();
			this.lblWebMon2009Info = new System.Windows.Forms.Label();
			this.rbWebMon2011 = new System.Windows.Forms.RadioButton();
			this.lblWebMon2011Info = new System.Windows.Forms.Label();
			this.rbWebMon2011R3 = new System.Windows.Forms.RadioButton();
			this.lblWebMon2011R3Info = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.rbWebMon2012 = new System.Windows.Forms.RadioButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.rbWebMon2013 = new System.Windows.Forms.RadioButton();
			this.lblWebMon2013Info = new System.Windows.Forms.Label();
			this.lblVersionInfo = new System.Windows.Forms.Label();
			this.headerVersion = new Gui.Wizard.Header();
			this.wizardPageWelcome = new Gui.Wizard.WizardPage();
			this.infoPageWelcome = new Gui.Wizard.InfoPage();
			this.wizardPageFinish = new Gui.Wizard.WizardPage();
			this.infoPageFinish = new Gui.Wizard.InfoPage();
			this.wizardPageProgress = new Gui.Wizard.WizardPage();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblStatusText = new System.Windows.Forms.Label();
			this.headerProgress = new Gui.Wizard.Header();
			this.wizardPageSelectStartDate = new Gui.Wizard.WizardPage();
			this.lblStartDateInfo = new System.Windows.Forms.Label();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.lblNote = new System.Windows.Forms.Label();
			this.headerStartDate = new Gui.Wizard.Header();
			this.wizardPageSelectFolder = new Gui.Wizard.WizardPage();
			this.pnlSelectDatabaseType = new System.Windows.Forms.Panel();
			this.rbSqlServer = new System.Windows.Forms.RadioButton();
			this.rbFirebird = new System.Windows.Forms.RadioButton();
			this.lblDatabaseType = new System.Windows.Forms.Label();
			this.pnlTestConnection = new System.Windows.Forms.Panel();
			this.pbLoading = new System.Windows.Forms.PictureBox();
			this.lblTestingSettings = new System.Windows.Forms.Label();
			this.pnlSqlServerDbSettings = new System.Windows.Forms.Panel();
			this.groupBoxAuthType = new System.Windows.Forms.GroupBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.rbSqlServerAuth = new System.Windows.Forms.RadioButton();
			this.rbWindowsAuth = new System.Windows.Forms.RadioButton();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtDatabaseName = new System.Windows.Forms.TextBox();
			this.lblDatabaseName = new System.Windows.Forms.Label();
			this.txtSqlServerAddress = new System.Windows.Forms.TextBox();
			this.lblSqlServerAddress = new System.Windows.Forms.Label();
			this.lblSqlServerInfo = new System.Windows.Forms.Label();
			this.pnlFirebirdDbSettings = new System.Windows.Forms.Panel();
			this.edPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblFolderInfo = new System.Windows.Forms.Label();
			this.headerFolder = new Gui.Wizard.Header();
			this.wizard.SuspendLayout();
			this.wizardPageSelectVersion.SuspendLayout();
			this.Import.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.wizardPageWelcome.SuspendLayout();
			this.wizardPageFinish.SuspendLayout();
			this.wizardPageProgress.SuspendLayout();
			this.wizardPageSelectStartDate.SuspendLayout();
			this.wizardPageSelectFolder.SuspendLayout();
			this.pnlSelectDatabaseType.SuspendLayout();
			this.pnlTestConnection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
			this.pnlSqlServerDbSettings.SuspendLayout();
			this.groupBoxAuthType.SuspendLayout();
			this.pnlFirebirdDbSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// wizard
			// 
			resources.ApplyResources(this.wizard, "wizard");
			this.wizard.Controls.Add(this.wizardPageSelectVersion);
			this.wizard.Controls.Add(this.wizardPageSelectFolder);
			this.wizard.Controls.Add(this.wizardPageWelcome);
			this.wizard.Controls.Add(this.wizardPageFinish);
			this.wizard.Controls.Add(this.wizardPageProgress);
			this.wizard.Controls.Add(this.wizardPageSelectStartDate);
			this.wizard.Name = "wizard";
			this.wizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.wizardPageWelcome,
            this.wizardPageSelectVersion,
            this.wizardPageSelectFolder,
            this.wizardPageSelectStartDate,
            this.wizardPageProgress,
            this.wizardPageFinish});
			this.wizard.CloseFromCancel += new System.ComponentModel.CancelEventHandler(this.wizard_CloseFromCancel);
			// 
			// wizardPageSelectVersion
			// 
			this.wizardPageSelectVersion.Controls.Add(this.Import);
			this.wizardPageSelectVersion.Controls.Add(this.lblVersionInfo);
			this.wizardPageSelectVersion.Controls.Add(this.headerVersion);
			resources.ApplyResources(this.wizardPageSelectVersion, "wizardPageSelectVersion");
			this.wizardPageSelectVersion.IsFinishPage = false;
			this.wizardPageSelectVersion.Name = "wizardPageSelectVersion";
			this.wizardPageSelectVersion.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wizardPageSelectVersion_CloseFromNext);
			this.wizardPageSelectVersion.Enter += new System.EventHandler(this.wizardPageSelectVersion_Enter);
			// 
			// Import
			// 
			this.Import.Controls.Add(this.tabPage1);
			this.Import.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.Import, "Import");
			this.Import.Name = "Import";
			this.Import.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.rbWebMon2009);
			this.tabPage1.Controls.Add(this.lblWebMon2009Info);
			this.tabPage1.Controls.Add(this.rbWebMon2011);
			this.tabPage1.Controls.Add(this.lblWebMon2011Info);
			this.tabPage1.Controls.Add(this.rbWebMon2011R3);
			this.tabPage1.Controls.Add(this.lblWebMon2011R3Info);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.rbWebMon2012);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// rbWebMon2009
			// 
			resources.ApplyResources(this.rbWebMon2009, "rbWebMon2009");
			this.rbWebMon2009.Name = "rbWebMon2009";
			this.rbWebMon2009.UseVisualStyleBackColor = true;
			// 
			// lblWebMon2009Info
			// 
			resources.ApplyResources(this.lblWebMon2009Info, "lblWebMon2009Info");
			this.lblWebMon2009Info.Name = "lblWebMon2009Info";
			// 
			// rbWebMon2011
			// 
			resources.ApplyResources(this.rbWebMon2011, "rbWebMon2011");
			this.rbWebMon2011.Name = "rbWebMon2011";
			this.rbWebMon2011.UseVisualStyleBackColor = true;
			// 
			// lblWebMon2011Info
			// 
			resources.ApplyResources(this.lblWebMon2011Info, "lblWebMon2011Info");
			this.lblWebMon2011Info.Name = "lblWebMon2011Info";
			// 
			// rbWebMon2011R3
			// 
			resources.ApplyResources(this.rbWebMon2011R3, "rbWebMon2011R3");
			this.rbWebMon2011R3.Name = "rbWebMon2011R3";
			this.rbWebMon2011R3.UseVisualStyleBackColor = true;
			// 
			// lblWebMon2011R3Info
			// 
			resources.ApplyResources(this.lblWebMon2011R3Info, "lblWebMon2011R3Info");
			this.lblWebMon2011R3Info.Name = "lblWebMon2011R3Info";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rbWebMon2012
			// 
			resources.ApplyResources(this.rbWebMon2012, "rbWebMon2012");
			this.rbWebMon2012.Name = "rbWebMon2012";
			this.rbWebMon2012.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.rbWebMon2013);
			this.tabPage2.Controls.Add(this.lblWebMon2013Info);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// rbWebMon2013
			// 
			resources.ApplyResources(this.rbWebMon2013, "rbWebMon2013");
			this.rbWebMon2013.Checked = true;
			this.rbWebMon2013.Name = "rbWebMon2013";
			this.rbWebMon2013.TabStop = true;
			this.rbWebMon2013.UseVisualStyleBackColor = true;
			// 
			// lblWebMon2013Info
			// 
			resources.ApplyResources(this.lblWebMon2013Info, "lblWebMon2013Info");
			this.lblWebMon2013Info.Name = "lblWebMon2013Info";
			// 
			// lblVersionInfo
			// 
			resources.ApplyResources(this.lblVersionInfo, "lblVersionInfo");
			this.lblVersionInfo.Name = "lblVersionInfo";
			// 
			// headerVersion
			// 
			this.headerVersion.BackColor = System.Drawing.SystemColors.Control;
			this.headerVersion.CausesValidation = false;
			resources.ApplyResources(this.headerVersion, "headerVersion");
			this.headerVersion.Image = ((System.Drawing.Image)(resources.GetObject("headerVersion.Image")));
			this.headerVersion.Name = "headerVersion";
			// 
			// wizardPageWelcome
			// 
			this.wizardPageWelcome.Controls.Add(this.infoPageWelcome);
			resources.ApplyResources(this.wizardPageWelcome, "wizardPageWelcome");
			this.wizardPageWelcome.IsFinishPage = false;
			this.wizardPageWelcome.Name = "wizardPageWelcome";
			this.wizardPageWelcome.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wizardPageWelcome_CloseFromNext);
			// 
			// infoPageWelcome
			// 
			this.infoPageWelcome.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.infoPageWelcome, "infoPageWelcome");
			this.infoPageWelcome.Image = ((System.Drawing.Image)(resources.GetObject("infoPageWelcome.Image")));
			this.infoPageWelcome.Name = "infoPageWelcome";
			// 
			// wizardPageFinish
			// 
			this.wizardPageFinish.Controls.Add(this.infoPageFinish);
			resources.ApplyResources(this.wizardPageFinish, "wizardPageFinish");
			this.wizardPageFinish.IsFinishPage = false;
			this.wizardPageFinish.Name = "wizardPageFinish";
			this.wizardPageFinish.ShowFromNext += new System.EventHandler(this.wizardPageFinish_ShowFromNext);
			// 
			// infoPageFinish
			// 
			this.infoPageFinish.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.infoPageFinish, "infoPageFinish");
			this.infoPageFinish.Image = ((System.Drawing.Image)(resources.GetObject("infoPageFinish.Image")));
			this.infoPageFinish.Name = "infoPageFinish";
			// 
			// wizardPageProgress
			// 
			this.wizardPageProgress.Controls.Add(this.progressBar);
			this.wizardPageProgress.Controls.Add(this.lblStatus);
			this.wizardPageProgress.Controls.Add(this.lblStatusText);
			this.wizardPageProgress.Controls.Add(this.headerProgress);
			resources.ApplyResources(this.wizardPageProgress, "wizardPageProgress");
			this.wizardPageProgress.IsFinishPage = false;
			this.wizardPageProgress.Name = "wizardPageProgress";
			this.wizardPageProgress.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wizardPageProgress_CloseFromNext);
			this.wizardPageProgress.ShowFromNext += new System.EventHandler(this.wizardPageProgress_ShowFromNext);
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			// 
			// lblStatus
			// 
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			// 
			// lblStatusText
			// 
			resources.ApplyResources(this.lblStatusText, "lblStatusText");
			this.lblStatusText.Name = "lblStatusText";
			// 
			// headerProgress
			// 
			this.headerProgress.BackColor = System.Drawing.SystemColors.Control;
			this.headerProgress.CausesValidation = false;
			resources.ApplyResources(this.headerProgress, "headerProgress");
			this.headerProgress.Image = ((System.Drawing.Image)(resources.GetObject("headerProgress.Image")));
			this.headerProgress.Name = "headerProgress";
			// 
			// wizardPageSelectStartDate
			// 
			this.wizardPageSelectStartDate.Controls.Add(this.lblStartDateInfo);
			this.wizardPageSelectStartDate.Controls.Add(this.dateTimePicker);
			this.wizardPageSelectStartDate.Controls.Add(this.lblNote);
			this.wizardPageSelectStartDate.Controls.Add(this.headerStartDate);
			resources.ApplyResources(this.wizardPageSelectStartDate, "wizardPageSelectStartDate");
			this.wizardPageSelectStartDate.IsFinishPage = false;
			this.wizardPageSelectStartDate.Name = "wizardPageSelectStartDate";
			this.wizardPageSelectStartDate.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wizardPageSelectStartDate_CloseFromNext);
			// 
			// lblStartDateInfo
			// 
			resources.ApplyResources(this.lblStartDateInfo, "lblStartDateInfo");
			this.lblStartDateInfo.Name = "lblStartDateInfo";
			// 
			// dateTimePicker
			// 
			resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
			this.dateTimePicker.Name = "dateTimePicker";
			// 
			// lblNote
			// 
			resources.ApplyResources(this.lblNote, "lblNote");
			this.lblNote.Name = "lblNote";
			// 
			// headerStartDate
			// 
			this.headerStartDate.BackColor = System.Drawing.SystemColors.Control;
			this.headerStartDate.CausesValidation = false;
			resources.ApplyResources(this.headerStartDate, "headerStartDate");
			this.headerStartDate.Image = ((System.Drawing.Image)(resources.GetObject("headerStartDate.Image")));
			this.headerStartDate.Name = "headerStartDate";
			// 
			// wizardPageSelectFolder
			// 
			this.wizardPageSelectFolder.Controls.Add(this.pnlSelectDatabaseType);
			this.wizardPageSelectFolder.Controls.Add(this.pnlTestConnection);
			this.wizardPageSelectFolder.Controls.Add(this.pnlSqlServerDbSettings);
			this.wizardPageSelectFolder.Controls.Add(this.pnlFirebirdDbSettings);
			this.wizardPageSelectFolder.Controls.Add(this.headerFolder);
			resources.ApplyResources(this.wizardPageSelectFolder, "wizardPageSelectFolder");
			this.wizardPageSelectFolder.IsFinishPage = false;
			this.wizardPageSelectFolder.Name = "wizardPageSelectFolder";
			this.wizardPageSelectFolder.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wizardPageSelectFolder_CloseFromNext);
			// 
			// pnlSelectDatabaseType
			// 
			this.pnlSelectDatabaseType.Controls.Add(this.rbSqlServer);
			this.pnlSelectDatabaseType.Controls.Add(this.rbFirebird);
			this.pnlSelectDatabaseType.Controls.Add(this.lblDatabaseType);
			resources.ApplyResources(this.pnlSelectDatabaseType, "pnlSelectDatabaseType");
			this.pnlSelectDatabaseType.Name = "pnlSelectDatabaseType";
			// 
			// rbSqlServer
			// 
			resources.ApplyResources(this.rbSqlServer, "rbSqlServer");
			this.rbSqlServer.Name = "rbSqlServer";
			this.rbSqlServer.UseVisualStyleBackColor = true;
			this.rbSqlServer.CheckedChanged += new System.EventHandler(this.DatabaseTypeChanged);
			// 
			// rbFirebird
			// 
			resources.ApplyResources(this.rbFirebird, "rbFirebird");
			this.rbFirebird.Name = "rbFirebird";
			this.rbFirebird.UseVisualStyleBackColor = true;
			this.rbFirebird.CheckedChanged += new System.EventHandler(this.DatabaseTypeChanged);
			// 
			// lblDatabaseType
			// 
			resources.ApplyResources(this.lblDatabaseType, "lblDatabaseType");
			this.lblDatabaseType.Name = "lblDatabaseType";
			// 
			// pnlTestConnection
			// 
			this.pnlTestConnection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTestConnection.Controls.Add(this.pbLoading);
			this.pnlTestConnection.Controls.Add(this.lblTestingSettings);
			resources.ApplyResources(this.pnlTestConnection, "pnlTestConnection");
			this.pnlTestConnection.Name = "pnlTestConnection";
			// 
			// pbLoading
			// 
			resources.ApplyResources(this.pbLoading, "pbLoading");
			this.pbLoading.Name = "pbLoading";
			this.pbLoading.TabStop = false;
			// 
			// lblTestingSettings
			// 
			resources.ApplyResources(this.lblTestingSettings, "lblTestingSettings");
			this.lblTestingSettings.Name = "lblTestingSettings";
			// 
			// pnlSqlServerDbSettings
			// 
			this.pnlSqlServerDbSettings.Controls.Add(this.groupBoxAuthType);
			this.pnlSqlServerDbSettings.Controls.Add(this.txtDatabaseName);
			this.pnlSqlServerDbSettings.Controls.Add(this.lblDatabaseName);
			this.pnlSqlServerDbSettings.Controls.Add(this.txtSqlServerAddress);
			this.pnlSqlServerDbSettings.Controls.Add(this.lblSqlServerAddress);
			this.pnlSqlServerDbSettings.Controls.Add(this.lblSqlServerInfo);
			resources.ApplyResources(this.pnlSqlServerDbSettings, "pnlSqlServerDbSettings");
			this.pnlSqlServerDbSettings.Name = "pnlSqlServerDbSettings";
			// 
			// groupBoxAuthType
			// 
			this.groupBoxAuthType.Controls.Add(this.txtPassword);
			this.groupBoxAuthType.Controls.Add(this.lblPassword);
			this.groupBoxAuthType.Controls.Add(this.rbSqlServerAuth);
			this.groupBoxAuthType.Controls.Add(this.rbWindowsAuth);
			this.groupBoxAuthType.Controls.Add(this.txtUserName);
			this.groupBoxAuthType.Controls.Add(this.lblUserName);
			resources.ApplyResources(this.groupBoxAuthType, "groupBoxAuthType");
			this.groupBoxAuthType.Name = "groupBoxAuthType";
			this.groupBoxAuthType.TabStop = false;
			// 
			// txtPassword
			// 
			this.txtPassword.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.TextChanged += new System.EventHandler(this.SqlServerSettingsChanged);
			// 
			// lblPassword
			// 
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			// 
			// rbSqlServerAuth
			// 
			resources.ApplyResources(this.rbSqlServerAuth, "rbSqlServerAuth");
			this.rbSqlServerAuth.Name = "rbSqlServerAuth";
			this.rbSqlServerAuth.TabStop = true;
			this.rbSqlServerAuth.UseVisualStyleBackColor = true;
			this.rbSqlServerAuth.CheckedChanged += new System.EventHandler(this.AuthenticationTypeChanged);
			// 
			// rbWindowsAuth
			// 
			resources.ApplyResources(this.rbWindowsAuth, "rbWindowsAuth");
			this.rbWindowsAuth.Name = "rbWindowsAuth";
			this.rbWindowsAuth.TabStop = true;
			this.rbWindowsAuth.UseVisualStyleBackColor = true;
			this.rbWindowsAuth.CheckedChanged += new System.EventHandler(this.AuthenticationTypeChanged);
			// 
			// txtUserName
			// 
			this.txtUserName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			resources.ApplyResources(this.txtUserName, "txtUserName");
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.TextChanged += new System.EventHandler(this.SqlServerSettingsChanged);
			// 
			// lblUserName
			// 
			resources.ApplyResources(this.lblUserName, "lblUserName");
			this.lblUserName.Name = "lblUserName";
			// 
			// txtDatabaseName
			// 
			this.txtDatabaseName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			resources.ApplyResources(this.txtDatabaseName, "txtDatabaseName");
			this.txtDatabaseName.Name = "txtDatabaseName";
			this.txtDatabaseName.TextChanged += new System.EventHandler(this.SqlServerSettingsChanged);
			// 
			// lblDatabaseName
			// 
			resources.ApplyResources(this.lblDatabaseName, "lblDatabaseName");
			this.lblDatabaseName.Name = "lblDatabaseName";
			// 
			// txtSqlServerAddress
			// 
			this.txtSqlServerAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			resources.ApplyResources(this.txtSqlServerAddress, "txtSqlServerAddress");
			this.txtSqlServerAddress.Name = "txtSqlServerAddress";
			this.txtSqlServerAddress.TextChanged += new System.EventHandler(this.SqlServerSettingsChanged);
			// 
			// lblSqlServerAddress
			// 
			resources.ApplyResources(this.lblSqlServerAddress, "lblSqlServerAddress");
			this.lblSqlServerAddress.Name = "lblSqlServerAddress";
			// 
			// lblSqlServerInfo
			// 
			resources.ApplyResources(this.lblSqlServerInfo, "lblSqlServerInfo");
			this.lblSqlServerInfo.Name = "lblSqlServerInfo";
			// 
			// pnlFirebirdDbSettings
			// 
			this.pnlFirebirdDbSettings.Controls.Add(this.edPath);
			this.pnlFirebirdDbSettings.Controls.Add(this.btnBrowse);
			this.pnlFirebirdDbSettings.Controls.Add(this.lblFolderInfo);
			resources.ApplyResources(this.pnlFirebirdDbSettings, "pnlFirebirdDbSettings");
			this.pnlFirebirdDbSettings.Name = "pnlFirebirdDbSettings";
			// 
			// edPath
			// 
			this.edPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			resources.ApplyResources(this.edPath, "edPath");
			this.edPath.Name = "edPath";
			// 
			// btnBrowse
			// 
			resources.ApplyResources(this.btnBrowse, "btnBrowse");
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblFolderInfo
			// 
			resources.ApplyResources(this.lblFolderInfo, "lblFolderInfo");
			this.lblFolderInfo.Name = "lblFolderInfo";
			// 
			// headerFolder
			// 
			this.headerFolder.BackColor = System.Drawing.SystemColors.Control;
			this.headerFolder.CausesValidation = false;
			resources.ApplyResources(this.headerFolder, "headerFolder");
			this.headerFolder.Image = ((System.Drawing.Image)(resources.GetObject("headerFolder.Image")));
			this.headerFolder.Name = "headerFolder";
			// 
			// FormMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.wizard.ResumeLayout(false);
			this.wizardPageSelectVersion.ResumeLayout(false);
			this.Import.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.wizardPageWelcome.ResumeLayout(false);
			this.wizardPageFinish.ResumeLayout(false);
			this.wizardPageProgress.ResumeLayout(false);
			this.wizardPageProgress.PerformLayout();
			this.wizardPageSelectStartDate.ResumeLayout(false);
			this.wizardPageSelectFolder.ResumeLayout(false);
			this.pnlSelectDatabaseType.ResumeLayout(false);
			this.pnlSelectDatabaseType.PerformLayout();
			this.pnlTestConnection.ResumeLayout(false);
			this.pnlTestConnection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
			this.pnlSqlServerDbSettings.ResumeLayout(false);
			this.pnlSqlServerDbSettings.PerformLayout();
			this.groupBoxAuthType.ResumeLayout(false);
			this.groupBoxAuthType.PerformLayout();
			this.pnlFirebirdDbSettings.ResumeLayout(false);
			this.pnlFirebirdDbSettings.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Gui.Wizard.Wizard wizard;
		private Gui.Wizard.WizardPage wizardPageWelcome;
		private Gui.Wizard.InfoPage infoPageWelcome;
		private Gui.Wizard.WizardPage wizardPageSelectVersion;
		private Gui.Wizard.Header headerVersion;
		private System.Windows.Forms.Label lblVersionInfo;
		private System.Windows.Forms.RadioButton rbWebMon2009;
		private System.Windows.Forms.Label lblWebMon2011R3Info;
		private System.Windows.Forms.RadioButton rbWebMon2011R3;
		private System.Windows.Forms.Label lblWebMon2011Info;
		private System.Windows.Forms.RadioButton rbWebMon2011;
		private System.Windows.Forms.Label lblWebMon2009Info;
		private Gui.Wizard.WizardPage wizardPageSelectStartDate;
		private Gui.Wizard.Header headerStartDate;
		private Gui.Wizard.WizardPage wizardPageSelectFolder;
		private Gui.Wizard.Header headerFolder;
		private System.Windows.Forms.Label lblFolderInfo;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox edPath;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.DateTimePicker dateTimePicker;
		private System.Windows.Forms.Label lblStartDateInfo;
		private System.Windows.Forms.Label lblNote;
		private Gui.Wizard.WizardPage wizardPageProgress;
		private Gui.Wizard.Header headerProgress;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblStatusText;
		private System.Windows.Forms.ProgressBar progressBar;
		private Gui.Wizard.WizardPage wizardPageFinish;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private Gui.Wizard.InfoPage infoPageFinish;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbWebMon2012;
		private System.Windows.Forms.Label lblDatabaseType;
		private System.Windows.Forms.RadioButton rbSqlServer;
		private System.Windows.Forms.RadioButton rbFirebird;
		private System.Windows.Forms.Panel pnlFirebirdDbSettings;
		private System.Windows.Forms.Panel pnlSqlServerDbSettings;
		private System.Windows.Forms.Label lblSqlServerInfo;
		private System.Windows.Forms.TextBox txtSqlServerAddress;
		private System.Windows.Forms.GroupBox groupBoxAuthType;
		private System.Windows.Forms.TextBox txtDatabaseName;
		private System.Windows.Forms.Label lblDatabaseName;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.RadioButton rbSqlServerAuth;
		private System.Windows.Forms.RadioButton rbWindowsAuth;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblSqlServerAddress;
		private System.Windows.Forms.Label lblTestingSettings;
		private System.Windows.Forms.Panel pnlTestConnection;
		private System.Windows.Forms.Panel pnlSelectDatabaseType;
		private System.Windows.Forms.PictureBox pbLoading;
		private System.Windows.Forms.TabControl Import;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label lblWebMon2013Info;
		private System.Windows.Forms.RadioButton rbWebMon2013;
	}
}
