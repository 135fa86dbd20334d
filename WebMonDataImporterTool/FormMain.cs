/*
 * Runs a wizard that collects import settings (source version, a Firebird file or folder or a SQL
 * Server connection, and a start date) and then runs the import while showing its progress. Each
 * page's CloseFromNext handler picks the next page by checking which values in the shared Settings
 * object are still missing, so pages already filled from saved settings are skipped. SQL Server
 * settings and 2013-version settings are checked on a background thread by an IDbValidator. Its
 * callback stores the outcome in validServerSettings and calls Next again, which re-enters the
 * folder page handler and lets it advance. The import runs on a BackgroundWorker that starts the
 * DataImporter, polls it once per second and passes the final progress to the finish page.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Security;
using Gui.Wizard;
using Microsoft.Win32;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using WebMonDataImporterTool.DataImporterService;
using System.Collections.Generic;
using System.Data.SqlTypes;
using FirebirdSql.Data.FirebirdClient;
using WebMonDataImporterTool.Properties;

namespace WebMonDataImporterTool
{
	public partial class FormMain : Form
	{
		#region Constants

		/// <summary>
		/// Key under HKEY_LOCAL_MACHINE whose Path value is the base from which the default
		/// database locations are built.
		/// </summary>
		private const string registryKeyPath = @"SOFTWARE\LANDETRO\WebMonitor";
		private const string registryKeyPathName = "Path";
		private const string registryKeyDataPathName = "DataPath";
		/// <summary>
		/// Default file name offered for 2011 and 2011R3 sources, both in the open dialog and as
		/// the default path.
		/// </summary>
		private const string webMon2011DatabaseName = "WMONHISTORY.FDB";
		/// <summary>
		/// Default file name offered for 2012 and 2013 sources.
		/// </summary>
		private const string webMon2012DatabaseName = "WEBMON.FDB";
		/// <summary>
		/// Milliseconds the worker sleeps between progress polls.
		/// </summary>
		private const int waitInterval = 1000;

		#endregion
		#region Fields

	    /// <summary>
	    /// Settings object shared with the caller; each wizard page writes its values here, and the
	    /// routing handlers read it back to decide which pages can be skipped.
	    /// </summary>
	    private Settings settings;

		/// <summary>
		/// Handle to the import job; the worker starts and polls it, and closing the form stops it
		/// if it is still busy.
		/// </summary>
		private DataImporter dataImporter;

		/// <summary>
		/// Version that was checked when the version page was entered, compared on leaving to
		/// detect a change.
		/// </summary>
		private DataImporterType previouslySelectedVersion;

	    /// <summary>
	    /// True only after an asynchronous database check succeeded. Any edit to server fields,
	    /// database type or authentication type clears it, and so does a version change, which
	    /// forces a new check. It is set from the validation callback's thread.
	    /// </summary>
	    private bool validServerSettings;

		/// <summary>
		/// Validator picked on each Next from the folder page, matching the selected database type.
		/// </summary>
		private IDbValidator dbValidator;


		#endregion
		#region Constructor

		/// <summary>
		/// Receives the settings instance that the wizard fills in and that the importer later
		/// receives.
		/// </summary>
		public FormMain(Settings settings)
		{
            InitializeComponent();
			this.settings = settings;
		    dataImporter = new DataImporter();
		}

		#endregion
		#region Events
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Windows authentication is the starting choice, which also disables the user name and
            // password boxes through AuthenticationTypeChanged.
            rbWindowsAuth.Checked = true;
            lblTestingSettings.Text = Resources.WebMonTestingSqlSettings;
            // The version radio buttons must be linked before the user can choose, because they
            // sit on two different tab pages.
            SetupWebMonVerRbExclusiveCheck();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the import job is still running it is told to stop; a failure to reach the
            // service is only logged so that the form can still close.
            if (dataImporter.IsBusy)
            {
                try
                {
                    dataImporter.Stop();
                }
                catch (Exception ex)
                {
                    Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "Failed connect to the service: {0}", ex);
                }
            }

            // The polling loop checks CancellationPending once per iteration, so cancelling lets
            // it exit after at most one sleep interval.
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }
        }

		private void wizard_CloseFromCancel(object sender, System.ComponentModel.CancelEventArgs e)
		{
    		bool result = false;

			// A running import, either the job itself or the polling worker, gets a different
			// warning text from an idle wizard.
			if (dataImporter.IsBusy || backgroundWorker.IsBusy)
			{
				result = System.Windows.Forms.MessageBox.Show(Properties.Resources.ExitConfirmationImportInProgress, Properties.Resources.WebMonImporter, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
			}
			else
			{
				result = System.Windows.Forms.MessageBox.Show(Properties.Resources.ExitConfirmation, Properties.Resources.WebMonImporter, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
			}

            // Answering No cancels the close and keeps the wizard open.
            e.Cancel = !result;
		}

        /// <summary>
        /// Routes past pages whose values are already in the saved settings: no importer type leads
        /// to the version page, no database path to the folder page, no start date to the date
        /// page, and a complete set goes straight to the progress page, which starts the import.
        /// </summary>
        private void wizardPageWelcome_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            //select something only if there is no settings
            if (this.settings.ImporterType == null)
            {
                e.Page = this.wizardPageSelectVersion;

                // 2012 is pre-selected on a first run, overriding the designer default of 2013.
                SetCheckedVersion(DataImporterType.From2012);
            }
            else
            {
                if (string.IsNullOrWhiteSpace(this.settings.EmbededDatabasePath))
                {
                    e.Page = this.wizardPageSelectFolder;

                    // Fills the path box only when it is empty; settings.EmbededDatabasePath is
                    // blank here, so SetPath falls back to the default location for the saved
                    // version.
                    if (string.IsNullOrWhiteSpace(GetPath()))
                    {
                        this.SetPath(this.settings.EmbededDatabasePath, this.settings.ImporterType.GetValueOrDefault());
                    }
                }
                else
                {
                    if (!this.settings.StartDate.HasValue)
                    {
                        e.Page = this.wizardPageSelectStartDate;

                        SetStartDate(this.settings.StartDate);
                    }
                    else
                    {
                        e.Page = this.wizardPageProgress;
                    }
                }
            }
        }

        /// <summary>
        /// Records the version on entry so that CloseFromNext can tell whether the user changed it.
        /// </summary>
        private void wizardPageSelectVersion_Enter(object sender, EventArgs e)
        {
            previouslySelectedVersion = GetCheckedVersion();
        }

        private void wizardPageSelectVersion_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            var version = GetCheckedVersion();

            //reset database settings in case the version changed
            if (previouslySelectedVersion != version)
            {
                // A different version needs a different kind of source, so a previously chosen
                // path and a previous successful check no longer apply.
                this.settings.EmbededDatabasePath = string.Empty;
                validServerSettings = false;
            }

            if (string.IsNullOrWhiteSpace(this.settings.EmbededDatabasePath))
            {
                e.Page = this.wizardPageSelectFolder;

                // With a blank stored path, SetPath fills the box with the default location for
                // the chosen version.
                SetPath(this.settings.EmbededDatabasePath, version);

                //set firebird type as default
                if (!settings.DatabaseType.HasValue)
                {
                    rbFirebird.Checked = true;
                }

                // 2009, 2011 and 2011R3 sources can only be read from Firebird, so SQL Server is
                // disabled and Firebird forced; checking it fires DatabaseTypeChanged, which shows
                // the Firebird panel.
                if (version == DataImporterType.From2009 || version == DataImporterType.From2011 || version == DataImporterType.From2011R3)
                {
                    rbSqlServer.Enabled = false;
                    rbFirebird.Checked = true;
                }
                else
                {
                    rbSqlServer.Enabled = true;
                }
            }
            else
            {
                if (!this.settings.StartDate.HasValue)
                {
                    e.Page = this.wizardPageSelectStartDate;

                    SetStartDate(this.settings.StartDate);
                }
                else
                {
                    this.settings.ImporterType = GetCheckedVersion();
                    e.Page = this.wizardPageProgress;
                }
            }
        }

        /// <summary>
        /// While a check runs (state true), the input panels are disabled, the progress overlay is
        /// shown on top and wizard navigation is blocked so the user cannot leave the page
        /// mid-check; false reverses all of this.
        /// </summary>
        private void ToggleTestingConnection(bool state)
        {
            pnlSelectDatabaseType.Enabled = pnlFirebirdDbSettings.Enabled = pnlSqlServerDbSettings.Enabled = !state;
            pnlTestConnection.Visible = state;

            if (state)
			{
				pnlTestConnection.Visible = true;
				pnlTestConnection.BringToFront();
			}
			else
			{
				pnlTestConnection.SendToBack();
          		pnlTestConnection.Visible = false;
		    }

		    wizard.SetNavigationEnabledState(!state);
        }
        

        /// <summary>
        /// Runs twice when a check is needed. The first click starts the asynchronous validation
        /// and keeps the page; the callback stores success in validServerSettings and calls Next,
        /// and this second pass takes the branch that saves the settings and advances. Example: SQL
        /// Server not yet checked → validation starts and the page stays; when it succeeds, Next is
        /// called again, the MsSql branch is now skipped, validServerSettings is true, and the
        /// wizard moves on to the date page.
        /// </summary>
        private void wizardPageSelectFolder_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
            Func<DataImporterType, DatabaseSettings, bool> validateDatabaseSettingsAction;
            var version = GetCheckedVersion();

            // Snapshot of the current inputs, handed to the background validation so it does not
            // read controls from another thread.
            var configuration = new DatabaseSettings 
            {
                DatabaseType = this.settings.DatabaseType.GetValueOrDefault(),
                EmbededDatabasePath = GetPath(),
                SQLServerAddress = txtSqlServerAddress.Text,
                AuthentificationType = settings.AuthentificationType.GetValueOrDefault(),
                UserName = txtUserName.Text,
                Password = txtPassword.Text,
                DatabaseName = txtDatabaseName.Text
            };

            validateDatabaseSettingsAction = ValidateDatabaseSettings;

            //the main purpose of this is to create a validator of a necessary type
            if (configuration.DatabaseType == DatabaseType.MsSql)
            {
                // The validator is replaced on every Next so that it always matches the current
                // database type.
                dbValidator = new SqlDbValidator();
            }
            else
            {
                dbValidator = new FbDbValidator();
            }


            if (this.settings.DatabaseType == DatabaseType.MsSql && !validServerSettings)
            {
                // Runs ValidateDatabaseSettings on a thread-pool thread through the delegate's
                // BeginInvoke; ValidateDatabaseSettingsCompleted is called when it ends.
                validateDatabaseSettingsAction.BeginInvoke(version, configuration, ValidateDatabaseSettingsCompleted, null);

                ToggleTestingConnection(true);

                // Stays on this page; the page advances only when the callback calls Next after a
                // successful check.
                e.Page = this.wizardPageSelectFolder;
            }
            else if (this.settings.DatabaseType == DatabaseType.Firebird && ValidateFolder(version, configuration.EmbededDatabasePath) || validServerSettings)
            {
                // Copies the snapshot into the shared settings, both the file fields and the
                // server fields, so that the importer and later routing see the validated values.
                this.settings.DatabaseType = configuration.DatabaseType;

                //files
                this.settings.EmbededDatabasePath = configuration.EmbededDatabasePath;

                //sql server
                this.settings.SQLServerAddress = configuration.SQLServerAddress;
                this.settings.AuthentificationType = configuration.AuthentificationType;
                this.settings.UserName = configuration.UserName;
                this.settings.Password = configuration.Password;
                this.settings.DatabaseName = configuration.DatabaseName;

                this.settings.ImporterType = GetCheckedVersion();

                // A 2013 source is also checked against the database even on Firebird; after the
                // check succeeds, the re-entered call skips this branch because
                // validServerSettings is then true.
                if (this.settings.ImporterType == DataImporterType.From2013 && !validServerSettings)
                {
                    validateDatabaseSettingsAction.BeginInvoke(version, configuration, ValidateDatabaseSettingsCompleted, null);

                    ToggleTestingConnection(true);

                    e.Page = this.wizardPageSelectFolder;

                }
                else
                {
                    if (!this.settings.StartDate.HasValue)
                    {
                        e.Page = this.wizardPageSelectStartDate;

                        SetStartDate(this.settings.StartDate);
                    }
                    else
                    {
                        e.Page = this.wizardPageProgress;
                    }
                }
            }
            else
            {
                e.Page = this.wizardPageSelectFolder;
            }
		}

        /// <summary>
        /// Writes the current version, path and date into the settings before the progress page
        /// starts the import from them.
        /// </summary>
        private void wizardPageSelectStartDate_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
            this.settings.ImporterType = GetCheckedVersion();

            this.settings.EmbededDatabasePath = GetPath();

			this.settings.StartDate = GetStartDate();

		    e.Page = this.wizardPageProgress;
		}

        private void wizardPageProgress_ShowFromNext(object sender, EventArgs e)
        {
            // Showing the progress page is what starts the import.
            StartImporter();
        }

        /// <summary>
        /// Reached only through the wizard.Next call in backgroundWorker_RunWorkerCompleted,
        /// because StartImporter disables the Next button.
        /// </summary>
        private void wizardPageProgress_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = this.wizardPageFinish;
        }

        private void wizardPageFinish_ShowFromNext(object sender, EventArgs e)
        {
            // Once on the finish page the import is over, so cancelling and going back are
            // disabled.
            wizard.CancelEnabled = false;
            wizard.btnBack.Enabled = false;
        }

        void SqlServerSettingsChanged(object sender, EventArgs e)
        {
            // Any edit to a server field clears a previous successful check, so the next Next
            // click validates again.
            validServerSettings = false;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        { 
            var version = GetCheckedVersion();
			var path = GetPath();

            switch (version)
			{
				case DataImporterType.From2009:
					// A blank path is passed unchanged, an existing directory is used as it is,
					// and anything else is treated as a file path and replaced by its parent.
					// Example: a path ending in WEBMON.FDB that is not a directory gives the
					// folder that holds it.
					this.folderBrowserDialog.SelectedPath = string.IsNullOrWhiteSpace(path) ? path : (Directory.Exists(path) ? path : Path.GetDirectoryName(path));

					// 2009 sources are a folder of databases, so a folder dialog is used; later
					// versions use a single file.
					if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
					{
						SetPath(this.folderBrowserDialog.SelectedPath, version);
					}
					break;

				case DataImporterType.From2011:
				case DataImporterType.From2011R3:
				    this.openFileDialog.InitialDirectory = string.IsNullOrWhiteSpace(path) ? path : (Directory.Exists(path) ? path : Path.GetDirectoryName(path));
					this.openFileDialog.FileName = webMon2011DatabaseName;
                    this.openFileDialog.Filter = "Firebird database (.fdb)|*.fdb|All Files (*.*)|*.*";

					if (this.openFileDialog.ShowDialog() == DialogResult.OK)
					{
						SetPath(this.openFileDialog.FileName, version);
					}
					break;

				case DataImporterType.From2012:
                case DataImporterType.From2013:
					this.openFileDialog.InitialDirectory = string.IsNullOrWhiteSpace(path) ? path : (Directory.Exists(path) ? path : Path.GetDirectoryName(path));
					this.openFileDialog.FileName = webMon2012DatabaseName;
                    this.openFileDialog.Filter = "Firebird database (.fdb)|*.fdb|All Files (*.*)|*.*";

					if (this.openFileDialog.ShowDialog() == DialogResult.OK)
					{
						SetPath(this.openFileDialog.FileName, version);
					}
					break;

				default:
					// Throws for any version value that is not handled above.
					throw new ArgumentException("DataImporterType type not supported " + version);
			}
        }

        private void DatabaseTypeChanged(object sender, EventArgs e)
        {
            // reseting valid flags
            validServerSettings = false;

            // Both database-type buttons share this handler; CheckedChanged fires on the button
            // being unchecked as well, so only the newly checked one acts.
            var rb = sender as RadioButton;

            switch (rb.Name)
            {
                case "rbFirebird":
                    if (rb.Checked)
                    {
                        // The chosen type goes into the settings at once, and the folder page
                        // reads it from there when building its snapshot.
                        settings.DatabaseType = DatabaseType.Firebird;
                        pnlFirebirdDbSettings.Visible = true;
                        pnlSqlServerDbSettings.Visible = false;
                        pnlFirebirdDbSettings.BringToFront();
                    }

                    break;
                case "rbSqlServer":
                    if (rb.Checked)
                    {
                        settings.DatabaseType = DatabaseType.MsSql;
                        pnlFirebirdDbSettings.Visible = false;
                        pnlSqlServerDbSettings.Visible = true;
                        pnlSqlServerDbSettings.BringToFront();
                    }
                    break;
                default:
                    // A sender with any other name throws.
                    throw new ArgumentException("Database type not supported");
            }
        }

        private void AuthenticationTypeChanged(object sender, EventArgs e)
        {
            // Shared by both authentication buttons; as with the database type, only the newly
            // checked one acts.
            var rb = sender as RadioButton;

            switch (rb.Name)
            {
                case "rbWindowsAuth":
                    if (rb.Checked)
                    {
                        settings.AuthentificationType = AuthentificationType.WindowsAuthentification;

                        validServerSettings = false;
                        // Windows authentication does not use the user name and password boxes, so
                        // they are disabled.
                        txtUserName.Enabled = txtPassword.Enabled = false;                        
                    }
                    break;
                case "rbSqlServerAuth":
                    if (rb.Checked)
                    {
                        settings.AuthentificationType = AuthentificationType.SQLServerAuthentification;

                        validServerSettings = false;
                        txtUserName.Enabled = txtPassword.Enabled = true;
                    }
                    break;
                default:
                    throw new ArgumentException("Database type not supported");
            }
        }

		/// <summary>
		/// Runs on the worker thread. It starts the job with the current settings, then polls until
		/// the job reports no progress, 100 percent, or a status other than in progress, not
		/// started or updating surf time. That last progress becomes e.Result. If cancellation ends
		/// the loop, e.Result stays null.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            try
            {
                dataImporter.Start(this.settings);

                while (!backgroundWorker.CancellationPending)
                {
                    var progress = dataImporter.GetProgress();

                    if (progress == null || progress.Progress == 100 || (progress.Status != DataImporterStatusType.InProgress && progress.Status != DataImporterStatusType.NotStarted && progress.Status != DataImporterStatusType.UpdateSurfTime))
                    {
                        e.Result = progress;

                        break;
                    }

                    // Hands the progress object to the UI thread, where ProgressChanged updates
                    // the bar and the status label.
                    backgroundWorker.ReportProgress(progress.Progress, progress);

                    Thread.Sleep(waitInterval);
                }
            }
            catch (Exception exception)
            {
                Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "Failed connect to the service: {0}", exception);

                // A failure to start or poll the job becomes an error progress, so the finish page
                // shows a failure text with the exception message.
                var progress = new DataImporterProgress() { Status = DataImporterStatusType.ErrorOccured, LastError = string.Format(Resources.ServiceConnectionError, exception.Message) };

                e.Result = progress;
            }
		}

		private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			var progress = (DataImporterProgress)e.UserState;

            // The bar only moves forward; a lower value reported later leaves it where it is.
            if (progressBar.Value < progress.Progress)
            {
                progressBar.Value = progress.Progress;
            }

			lblStatus.Text = GetStatus(progress.Status);
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// A null result, which comes from a cancelled loop, leaves the finish page with the
			// text it already has.
			if (e.Result != null)
			{
				var progress = (DataImporterProgress)e.Result;

				// Reaching 100 percent counts as success even when the final status is not
				// Finished.
				if (progress.Status == DataImporterStatusType.Finished || progress.Progress == 100)
				{
					infoPageFinish.PageTitle = Properties.Resources.ImportCompletedOkTitle;
					infoPageFinish.PageText = Properties.Resources.ImportCompletedOkInfo;
				}
				else
				{
					infoPageFinish.PageTitle = Properties.Resources.ImportFailedTitle;
					// The failure text is formatted from the localized status name and the job's
					// last error message.
					infoPageFinish.PageText = string.Format(Properties.Resources.ImportFailedInfo, GetStatus(progress.Status), progress.LastError);
				}
			}

			// Advances from the progress page, whose CloseFromNext then routes to the finish page.
			this.wizard.Next();
		}
		#endregion
		#region Methods

        /// <summary>
        /// Shows an exclamation message box and returns false when the source is missing. 2009
        /// needs an existing folder that holds at least one *.db file; 2011, 2011R3, 2012 and 2013
        /// need an existing file.
        /// </summary>
        private bool ValidateFolder(DataImporterType version, string path)
		{
		    var success = true;
            switch (version)
			{
				case DataImporterType.From2009:
					if (!Directory.Exists(path))
					{
						System.Windows.Forms.MessageBox.Show(Properties.Resources.WebMon2009FolderNotFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        success = false;
                    }
					else
					{
						//add a check that there is databases
						if (System.IO.Directory.GetFiles(path, "*.db").Length == 0)
						{
							 System.Windows.Forms.MessageBox.Show(Properties.Resources.WebMon2009NoDatabasesFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            success = false;
                        }
					}
					break;

				case DataImporterType.From2011:
				case DataImporterType.From2011R3:
					//add a check that there is exists and there are databases
					if (!System.IO.File.Exists(path))
					{
						System.Windows.Forms.MessageBox.Show(Properties.Resources.WebMon2011DatabaseNotFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        success = false;
                    }
					break;
				
				case DataImporterType.From2012:
					//add a check that there is exists and there is a database
					if (!System.IO.File.Exists(path))
					{
						System.Windows.Forms.MessageBox.Show(Properties.Resources.WebMon2012DatabaseNotFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        success = false;
                    }
					break;

				case DataImporterType.From2013:
					//add a check that there is exists and there is a database
					if (!System.IO.File.Exists(path))
					{
                        MessageBox.Show(Resources.WebMonDatabaseNotFound, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        success = false;
                    }
					break;	
			}

		    return success;
		}

        /// <summary>
        /// Runs on a thread-pool thread. It asks the current validator for a numeric result code,
        /// returns the overlay to the UI thread, then maps the code to a message box. Only
        /// 2147483648 means success; every code not listed shows the generic invalid SQL connection
        /// message.
        /// </summary>
        private bool ValidateDatabaseSettings(DataImporterType version, DatabaseSettings configuration)
        {
            long result = dbValidator.ValidateDatabase(version, configuration);
            // The overlay is hidden through the form's BeginInvoke, because control state must
            // change on the UI thread, before any message is shown.
            this.BeginInvoke(new Action(() => ToggleTestingConnection(false)));

            #region Cases
            switch (result)
            {
                // 4060 shows the invalid SQL database name message.
                case 4060:
                    MessageBox.Show(Resources.WebMonInvalidSqlDatabaseName, Resources.WebMonImporter, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);

                    return false;
                // source and destination database the same
                case 2147483652L:
                    MessageBox.Show(Properties.Resources.SourceDbIsDestinationDB, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                // source database of invalid version
                case 2147483650L:
                    MessageBox.Show(Properties.Resources.WebMonDifferentVersionDatabase, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                // invalid firebird connection data
                case 2147483649L:
                case 2147483651L:
                    MessageBox.Show(Properties.Resources.WebMonInvalidFbConnectionData, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                case 2147483648L:
                    return true;

                // 18456 and 18452 both show the login failed message.
                case 18456:
                case 18452:
                    MessageBox.Show(Properties.Resources.WebMonLoginFailed, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                default:
                    MessageBox.Show(Properties.Resources.WebMonInvalidSqlConnectionData, Properties.Resources.WebMonImporter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
            }
            #endregion
        }

        /// <summary>
        /// Completion callback on a non-UI thread. It gets the original delegate back from the
        /// AsyncResult so that EndInvoke can return the bool result. Success is stored in
        /// validServerSettings and Next is queued on the wizard's UI thread, which re-runs the
        /// folder page handler to move on.
        /// </summary>
        private void ValidateDatabaseSettingsCompleted(IAsyncResult ar)
        {
            var result = (System.Runtime.Remoting.Messaging.AsyncResult)ar;
            var action = (Func<DataImporterType, DatabaseSettings, bool>)result.AsyncDelegate;

            var r = action.EndInvoke(ar);
            validServerSettings = r;

            if (r)
            {
                wizard.BeginInvoke(new Action(() => wizard.Next()));
            }
        }

	    /// <summary>
	    /// Sets every version button at once, so exactly the one matching the type is checked.
	    /// </summary>
	    private void SetCheckedVersion(DataImporterType type)
		{
			this.rbWebMon2009.Checked = type == DataImporterType.From2009;
			this.rbWebMon2011.Checked = type == DataImporterType.From2011;
			this.rbWebMon2011R3.Checked = type == DataImporterType.From2011R3;
			this.rbWebMon2012.Checked = type == DataImporterType.From2012;
            this.rbWebMon2013.Checked = type == DataImporterType.From2013;
		}

		private DataImporterType GetCheckedVersion()
		{
            // Checks the buttons in order from 2009 to 2012 and returns the first checked one; if
            // none of those is checked, From2013 is returned.
            return rbWebMon2009.Checked ? DataImporterType.From2009 : (rbWebMon2011.Checked ? DataImporterType.From2011 : (rbWebMon2011R3.Checked ? DataImporterType.From2011R3 : (rbWebMon2012.Checked ? DataImporterType.From2012 : DataImporterType.From2013)));
		}

        /// <summary>
        /// Writes a path to the box, substituting the default location for the version when the
        /// given path is blank. 2009 defaults to the App_Data folder, 2011 and 2011R3 to
        /// WMONHISTORY.FDB in that folder, and 2012 and 2013 to WEBMON.FDB in the Data folder.
        /// </summary>
        private void SetPath(string path, DataImporterType type)
        {   
			switch (type)
			{
				case DataImporterType.From2009:
					if (string.IsNullOrWhiteSpace(path))
					{
						path = GetWebMonitorAppDataPath();
					}

				    edPath.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;

					break;

				case DataImporterType.From2011:
				case DataImporterType.From2011R3:
					if (string.IsNullOrWhiteSpace(path))
					{
						path = Path.Combine(GetWebMonitorAppDataPath(), webMon2011DatabaseName);
					}

                    edPath.AutoCompleteSource = AutoCompleteSource.FileSystem;

                    break;

				case DataImporterType.From2012:
                case DataImporterType.From2013:
                    if (string.IsNullOrWhiteSpace(path))
					{
						path = Path.Combine(GetWebMonitorDataPath(), webMon2012DatabaseName);
					}

                    edPath.AutoCompleteSource = AutoCompleteSource.FileSystem;
                    break;
			}

            edPath.Text = path;
			edPath.AutoCompleteSource = AutoCompleteSource.None;
		}

		private string GetPath()
		{
            return edPath.Text;
		}

        private void SetStartDate(DateTime? dateTime)
		{
            if (!dateTime.HasValue)
            {
                // With no saved date, the picker starts one year before today.
                dateTime = DateTime.Today.AddYears(-1);
            }

			// Only the date part is kept; the time of day is dropped.
			dateTimePicker.Value = dateTime.GetValueOrDefault().Date;
		}

        private DateTime GetStartDate()
		{
			return dateTimePicker.Value.Date;
		}

		/// <summary>
		/// Back and Next stay disabled until the worker finishes;
		/// backgroundWorker_RunWorkerCompleted then advances the wizard itself.
		/// </summary>
		private void StartImporter()
		{
			wizard.btnBack.Enabled = false;
			wizard.btnNext.Enabled = false;

			backgroundWorker.RunWorkerAsync();
        }

        private string GetStatus(DataImporterStatusType status)
        {
            switch (status)
			{
				case DataImporterStatusType.Canceled:
					return Properties.Resources.StatusCanceled;
					
				case DataImporterStatusType.ErrorOccured:
					return Properties.Resources.StatusErrorOccurred;
					
				case DataImporterStatusType.Finished:
					return Properties.Resources.StatusFinished;
					
				case DataImporterStatusType.InProgress:
					return Properties.Resources.StatusInProgress;
					
				case DataImporterStatusType.NotStarted:
					return Properties.Resources.StatusNotStarted;
					
				case DataImporterStatusType.UpdateSurfTime:
					return Properties.Resources.UpdateSurfTime;

				default:
					// Any status not listed shows the not-started text.
					return Properties.Resources.StatusNotStarted;
			}	
        }

		private string GetWebMonitorAppDataPath()
		{   
			// An empty registry value yields an empty path, which is returned unchanged.
			string path = ReadValueFromRegistry(registryKeyPath, registryKeyPathName);

            if (!string.IsNullOrEmpty(path))
            {
                // The suffix is appended with no separator. Example: a registry value of C:\Apps\
                // gives C:\Apps\Interface\App_Data.
                path += @"Interface\App_Data";
            }

			return path;
		}

        private string GetWebMonitorDataPath()
        {
            string path = ReadValueFromRegistry(registryKeyPath, registryKeyPathName);

            if (!string.IsNullOrEmpty(path))
            {
                // As in GetWebMonitorAppDataPath, the suffix is appended directly, so a value of
                // C:\Apps\ gives C:\Apps\Data.
                path += @"Data";
            }

            return path;   
        }

		/// <summary>
		/// The version buttons live on two tab pages, and WinForms groups radio buttons per
		/// container, so checking 2013 would not clear a 2012 choice on its own. Each handler
		/// unchecks every other button. This does not recurse, because the unchecked buttons fire
		/// with Checked false and do nothing.
		/// </summary>
		private void SetupWebMonVerRbExclusiveCheck()
		{
			var rbuttons = new List<RadioButton>() { rbWebMon2009, rbWebMon2011, rbWebMon2011R3, rbWebMon2012, rbWebMon2013 };
			rbuttons.ForEach(r => r.CheckedChanged += (o, e) =>
				{
					if (r.Checked)
					{
						rbuttons.ForEach(rb => rb.Checked = rb == r);
					}
				});
		}
        #endregion

		#region Registry

        /// <summary>
        /// Reads a value under HKEY_LOCAL_MACHINE as a string. Blank arguments, a missing key or a
        /// missing value give an empty string. Security, IO and access errors are logged and
        /// rethrown; other exceptions pass through without being logged.
        /// </summary>
        public string ReadValueFromRegistry(string path, string keyName)
        {
            var result = "";

            if (!string.IsNullOrWhiteSpace(path) && !string.IsNullOrWhiteSpace(keyName))
            {
                try
                {
                    using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(path))
                    {
                        if (rk != null)
                        {
                            var o = rk.GetValue(keyName);

                            if (o != null)
                            {
                                result = o.ToString();
                            }
                        }
                    }
                }
                catch (SecurityException se)
                {
                    Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, 0, "Failed to start data importer job: {0}", se);

                    throw;
                }
                catch (IOException ioe)
                {
                    Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, 0, "Failed to read value from registry: {0}", ioe);

                    throw;
                }
                catch (UnauthorizedAccessException uae)
                {
                    Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, 0, "Failed to read value from registry: {0}", uae);

                    throw;
                }
            }

            return result;
        }

		#endregion
    }
}
