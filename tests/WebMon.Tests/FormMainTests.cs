using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataImporterService;
using Gui.Wizard;
using WebMonDataImporterTool.DataImporterService;
using WebMonDataImporterTool.Properties;
using Xunit;

namespace WebMon.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// The empty database created by WizardSession's static constructor. Versions 2012 and 2013
        /// prefill this path.
        /// </summary>
        private static readonly string FirebirdFile = WizardSession.Root + "Data/WEBMON.FDB";

        [Fact]
        public void NextBackAndCancelMoveThroughTheWizard()
        {
            using (var session = new WizardSession())
            {
                Assert.False(session.Wizard.btnBack.Enabled);
                session.Next("wizardPageSelectVersion");
                session.Wizard.btnBack.PerformClick();
                Assert.Equal("wizardPageWelcome", session.PageName);
                session.Next("wizardPageSelectVersion");

                // No keeps the form open; Yes closes it.
                Assert.Contains(Resources.ExitConfirmation, session.Answer(DialogResult.No, session.Cancel.PerformClick));
                Assert.True(session.Form.Visible);
                session.Answer(DialogResult.Yes, session.Cancel.PerformClick);
                // Closing may dispose the form or only hide it; either passes.
                Assert.True(session.Form.IsDisposed || !session.Form.Visible);
            }
        }

        [Fact]
        public void KnownSettingsSkipTheirPages()
        {
            // A preset version skips the version page, so the first Next lands on the folder page.
            using (var session = new WizardSession(new Settings { ImporterType = DataImporterType.From2012 }))
            {
                session.Next("wizardPageSelectFolder");
                Assert.Equal(FirebirdFile, session.Get<TextBox>("edPath").Text);
            }

            // With the path preset as well, the folder page is skipped too.
            using (var session = new WizardSession(new Settings { ImporterType = DataImporterType.From2012, EmbededDatabasePath = FirebirdFile }))
            {
                session.Next("wizardPageSelectStartDate");
            }
        }

        [Fact]
        public void VersionButtonsOnBothTabsAreExclusive()
        {
            using (var session = new WizardSession())
            {
                session.Next("wizardPageSelectVersion");
                var buttons = new[] { "rbWebMon2009", "rbWebMon2011", "rbWebMon2011R3", "rbWebMon2012", "rbWebMon2013" }.Select(session.Get<RadioButton>).ToArray();
                // With empty settings, 2012 is selected by default.
                Assert.Equal(new[] { false, false, false, true, false }, buttons.Select(b => b.Checked));

                // Checking one button clears the others, even across tabs.
                session.Check("rbWebMon2009");
                Assert.Equal(new[] { true, false, false, false, false }, buttons.Select(b => b.Checked));
                session.Check("rbWebMon2013");
                Assert.Equal(new[] { false, false, false, false, true }, buttons.Select(b => b.Checked));
            }
        }

        [Fact]
        public void FirebirdPathIsPrefilledFromTheRegistryAndChecked()
        {
            using (var session = new WizardSession())
            {
                session.Next("wizardPageSelectVersion");
                session.Check("rbWebMon2011");
                session.Next("wizardPageSelectFolder");
                var path = session.Get<TextBox>("edPath");
                // Built from the registry Path value (Root). The file does not exist there, so
                // Next warns and stays on the page.
                Assert.Equal(Path.Combine(WizardSession.Root + @"Interface\App_Data", "WMONHISTORY.FDB"), path.Text);

                Assert.Contains(Resources.WebMon2011DatabaseNotFound, session.Answer(DialogResult.OK, session.Wizard.btnNext.PerformClick));
                Assert.Equal("wizardPageSelectFolder", session.PageName);

                path.Text = FirebirdFile;
                session.Next("wizardPageSelectStartDate");
            }
        }

        [Fact]
        public void Version2009NeedsAFolderWithDatabases()
        {
            string folder = WizardSession.Root + "Interface/App_Data";
            Directory.CreateDirectory(folder);
            // Root is shared by every test in the run, so a history.db left by an earlier test is
            // removed first.
            File.Delete(Path.Combine(folder, "history.db"));

            using (var session = new WizardSession())
            {
                session.Next("wizardPageSelectVersion");
                session.Check("rbWebMon2009");
                session.Next("wizardPageSelectFolder");

                Assert.Contains(Resources.WebMon2009NoDatabasesFound, session.Answer(DialogResult.OK, session.Wizard.btnNext.PerformClick));
                // An empty history.db is enough to move on.
                File.WriteAllText(Path.Combine(folder, "history.db"), "");
                session.Next("wizardPageSelectStartDate");
            }
        }

        [Fact]
        public void ChangingTheVersionClearsTheChosenPath()
        {
            using (var session = new WizardSession())
            {
                session.Next("wizardPageSelectVersion");
                session.Next("wizardPageSelectFolder");
                session.Get<TextBox>("edPath").Text = FirebirdFile;
                session.Next("wizardPageSelectStartDate");
                session.Wizard.btnBack.PerformClick();
                session.Wizard.btnBack.PerformClick();
                Assert.Equal("wizardPageSelectVersion", session.PageName);

                // The version is unchanged, so the path is kept and one Next skips the folder
                // page.
                session.Next("wizardPageSelectStartDate");
                session.Wizard.btnBack.PerformClick();
                // A different version drops the chosen path, and the page prefills that version's
                // default file.
                session.Check("rbWebMon2011R3");
                session.Next("wizardPageSelectFolder");
                Assert.EndsWith("WMONHISTORY.FDB", session.Get<TextBox>("edPath").Text);
            }
        }

        [Fact]
        public void Version2013FirebirdSourceIsOpenedBeforeMovingOn()
        {
            // The file has the .fdb extension but is not a database. The check opens the file
            // instead of trusting the name.
            string textFile = WizardSession.Root + "text.fdb";
            File.WriteAllText(textFile, "not a database");

            using (var session = new WizardSession())
            {
                session.Next("wizardPageSelectVersion");
                session.Check("rbWebMon2013");
                session.Next("wizardPageSelectFolder");
                var path = session.Get<TextBox>("edPath");
                var testing = session.Get<Panel>("pnlTestConnection");
                Assert.Equal(FirebirdFile, path.Text);

                path.Text = textFile;
                Assert.Contains(Resources.WebMonInvalidFbConnectionData, session.Answer(DialogResult.OK, session.Wizard.btnNext.PerformClick));
                // The check runs off the UI thread, so the panel hides only after the message box
                // closes and events are pumped.
                WizardSession.Pump(() => !testing.Visible);
                Assert.Equal("wizardPageSelectFolder", session.PageName);

                path.Text = FirebirdFile;
                session.Wizard.btnNext.PerformClick();
                // Right after the click the check is still running; the page changes only once
                // pumping completes it.
                Assert.True(testing.Visible);
                WizardSession.Pump(() => session.PageName == "wizardPageSelectStartDate");
            }
        }

        [Fact]
        public void SqlServerThatDoesNotAnswerGivesTheConnectionMessage()
        {
            using (var session = new WizardSession())
            {
                session.Next("wizardPageSelectVersion");
                session.Next("wizardPageSelectFolder");
                session.Check("rbSqlServer");
                session.Check("rbSqlServerAuth");
                Assert.True(session.Get<TextBox>("txtUserName").Enabled);
                // Port 1 on the local host, where no SQL Server answers.
                session.Get<TextBox>("txtSqlServerAddress").Text = "localhost,1";
                session.Get<TextBox>("txtDatabaseName").Text = "WebMon";
                var testing = session.Get<Panel>("pnlTestConnection");

                string message = session.Answer(DialogResult.OK, () =>
                {
                    session.Wizard.btnNext.PerformClick();
                    Assert.True(testing.Visible);
                    // While the check runs Next is disabled, so a second click cannot start
                    // another check.
                    Assert.False(session.Wizard.btnNext.Enabled);
                });

                Assert.Contains(Resources.WebMonInvalidSqlConnectionData, message);
                WizardSession.Pump(() => !testing.Visible);
                Assert.Equal("wizardPageSelectFolder", session.PageName);
            }
        }

        [Fact]
        public void StartDateDefaultsToAYearAgo()
        {
            using (var session = new WizardSession(new Settings { ImporterType = DataImporterType.From2012, EmbededDatabasePath = FirebirdFile }))
            {
                session.Next("wizardPageSelectStartDate");
                Assert.Equal(DateTime.Today.AddYears(-1), session.Get<DateTimePicker>("dateTimePicker").Value);
            }
        }
    

        private static WizardSession StartImport()
        {
            // Every setting is preset, so one Next goes from the welcome page straight to the
            // progress page.
            var session = new WizardSession(new Settings { ImporterType = DataImporterType.From2012, EmbededDatabasePath = FirebirdFile, StartDate = DateTime.Today.AddDays(-30) });
            session.Next("wizardPageProgress");
            return session;
        }

        [Fact]
        public void ImportRunsThroughTheServiceToTheCompletedPage()
        {
            // The host is opened before the session because the first Next already starts the
            // import.
            using (var host = DataImporterStandIn.Open(new DataImporterStandIn(100)))
            using (var session = StartImport())
            {
                var progressBar = session.Get<ProgressBar>("progressBar");
                WizardSession.Pump(() => progressBar.Value > 0);
                Assert.Equal(Resources.StatusInProgress, session.Get<Label>("lblStatus").Text);

                WizardSession.Pump(() => session.PageName == "wizardPageFinish");
                Assert.Equal(Resources.ImportCompletedOkTitle, session.Get<InfoPage>("infoPageFinish").PageTitle);
                // On the finish page only Next stays enabled.
                Assert.False(session.Wizard.btnBack.Enabled);
                Assert.False(session.Wizard.CancelEnabled);
                Assert.True(session.Wizard.btnNext.Enabled);
            }
        }

        [Fact]
        public void ImportWithoutTheServiceEndsOnTheFailurePage()
        {
            using (var session = StartImport())
            {
                WizardSession.Pump(() => session.PageName == "wizardPageFinish");
                var finish = session.Get<InfoPage>("infoPageFinish");
                Assert.Equal(Resources.ImportFailedTitle, finish.PageTitle);
                // Only the text before the first format placeholder is compared; the rest is
                // filled with error details.
                Assert.Contains(Resources.ServiceConnectionError.Split('{')[0], finish.PageText);
            }
        }

        [Fact]
        public void ClosingTheWindowDuringAnImportStopsIt()
        {
            var service = new DataImporterStandIn(1000);
            using (var host = DataImporterStandIn.Open(service))
            using (var session = StartImport())
            {
                // Waits for a running import, so that Close hits it in progress.
                WizardSession.Pump(() => session.Get<Label>("lblStatus").Text == Resources.StatusInProgress);
                session.Form.Close();
                // Canceled is already reported when Close returns, so the stop happens while the
                // form closes.
                Assert.Equal(DataImporterStatusType.Canceled, service.GetProgress().Status);
            }
        }
    }
}
