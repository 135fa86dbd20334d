/*
 * Opens the importer's main form with its wizard and drives it by clicking buttons and pumping the
 * Windows Forms message loop until the expected page shows. A static constructor runs once before
 * the first session and prepares a temporary root holding a file-based registry, whose Path value
 * names that root, and an empty embedded Firebird database. Message boxes are answered from a
 * background thread that polls the open forms. Test parallelization is disabled because sessions
 * share this root, the process environment and the application-wide list of open forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Gui.Wizard;
using WebMonDataImporterTool;
using WebMonDataImporterTool.DataImporterService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebMon.Tests
{
    /// <summary>
    /// FormMain shown as Program shows it, with a registry whose Path value is Root.
    /// </summary>
    sealed class WizardSession : IDisposable
    {
        /// <summary>
        /// One random folder per test run; the trailing slash lets later paths be built by
        /// concatenation.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "webmon-" + Guid.NewGuid().ToString("N")) + "/";

        static WizardSession()
        {
            string registry = Root + "registry";
            string key = Path.Combine(registry, "LocalMachine", "software", "landetro", "webmonitor");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"Path\" type=\"string\">" + Root + "</value></values>");
            // Set before any form is created, so the registry reads made by FormMain resolve to
            // the files written above.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            Directory.CreateDirectory(Root + "Data");
            // overwrite replaces any existing file, and with pooling off no pooled connection
            // keeps the database open.
            FbConnection.CreateDatabase(new FbConnectionStringBuilder { ServerType = FbServerType.Embedded, Database = Root + "Data/WEBMON.FDB", UserID = "SYSDBA", Pooling = false }.ToString(), overwrite: true);
        }

        public readonly FormMain Form;
        public readonly Wizard Wizard;

        public WizardSession(Settings settings = null)
        {
            Form = new FormMain(settings ?? new Settings());
            Form.Show();
            Wizard = Get<Wizard>("wizard");
            Pump(() => PageName == "wizardPageWelcome");
        }

        /// <summary>
        /// The current page is the first visible one, or null when none is visible.
        /// </summary>
        public string PageName => Wizard.Pages.FirstOrDefault(p => p.Visible)?.Name;

        /// <summary>
        /// Single throws when the name is missing or duplicated, so a test fails at once.
        /// </summary>
        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public Button Cancel => Wizard.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Cancel");

        public void Check(string radioButton) => Get<RadioButton>(radioButton).Checked = true;

        public void Next(string expectedPage)
        {
            // The click runs its handlers synchronously; pumping then lets queued UI work settle
            // until the page changes or the 30-second limit asserts.
            Wizard.btnNext.PerformClick();
            Pump(() => PageName == expectedPage);
        }

        /// <summary>
        /// Runs the action, gives the message box that it opens the answer and returns the box's
        /// texts.
        /// </summary>
        public string Answer(DialogResult answer, Action action)
        {
            string text = null;
            // Polls every 50 ms for up to 600 rounds, about 30 seconds, treating any open form
            // other than FormMain as the box; it joins the box's private string fields and sets
            // DialogResult through BeginInvoke on the box's thread, which closes it.
            var watcher = new Thread(() =>
            {
                for (int i = 0; i < 600 && text == null; i++)
                {
                    Thread.Sleep(50);
                    var box = SafeOpenForms().FirstOrDefault(f => !(f is FormMain));
                    if (box != null)
                    {
                        text = string.Join("\n", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                        box.BeginInvoke(new Action(() => box.DialogResult = answer));
                    }
                }
            }) { IsBackground = true };
            watcher.Start();
            action();
            // The returned text stays null if no box appeared within the polling window.
            Pump(() => !watcher.IsAlive && SafeOpenForms().All(f => f is FormMain));
            return text;
        }

        private static Form[] SafeOpenForms()
        {
            try
            {
                // The watcher thread enumerates this list while the UI thread changes it; a failed
                // enumeration returns no forms and the next poll tries again.
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        public static void Pump(Func<bool> until, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // DoEvents handles pending messages on the calling thread; the condition is checked
            // once more after the deadline, so the final state decides the assertion.
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.True(until(), "timed out");
        }

        public void Dispose()
        {
            // Skips a form that has already been disposed.
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
        }
    }
}
