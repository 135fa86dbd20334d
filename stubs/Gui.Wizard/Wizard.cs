// Stand-in for the third-party wizard control (Gui.Wizard), which no package registry serves.
// It has only the members that the importer tool uses: it shows one page of Pages at a time,
// pages with Next and Back, and closes the form from Cancel or from the last page's Next.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gui.Wizard
{
    public class Wizard : UserControl
    {
        public readonly Button btnBack = new Button { Text = "< Back" };
        public readonly Button btnNext = new Button { Text = "Next >" };
        private readonly Button btnCancel = new Button { Text = "Cancel" };
        private readonly Stack<WizardPage> shownBefore = new Stack<WizardPage>();
        private WizardPage current;

        public Wizard()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnNext, btnBack });
            Controls.Add(buttons);
            btnBack.Click += (s, e) => Back();
            btnNext.Click += (s, e) => Next();
            btnCancel.Click += (s, e) => Cancel();
        }

        /// <summary>
        /// Raised by Cancel; the form closes unless a handler cancels.
        /// </summary>
        public event CancelEventHandler CloseFromCancel;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<WizardPage> Pages { get; } = new List<WizardPage>();

        public bool CancelEnabled
        {
            get { return btnCancel.Enabled; }
            set { btnCancel.Enabled = value; }
        }

        public void SetNavigationEnabledState(bool enabled)
        {
            btnBack.Enabled = enabled && shownBefore.Count > 0;
            btnNext.Enabled = enabled;
        }

        /// <summary>
        /// Offers the following page to the current page's CloseFromNext and shows the page that
        /// the handler leaves, unless it is the current one. The last page's Next closes the form.
        /// </summary>
        public void Next()
        {
            int index = Pages.IndexOf(current);
            if (current.IsFinishPage || index == Pages.Count - 1)
            {
                ParentForm.Close();
                return;
            }

            var e = new PageEventArgs(Pages[index + 1]);
            current.RaiseCloseFromNext(e);
            if (e.Page != current)
            {
                shownBefore.Push(current);
                ShowPage(e.Page);
                e.Page.RaiseShowFromNext();
            }
        }

        public void Back()
        {
            if (shownBefore.Count > 0)
            {
                ShowPage(shownBefore.Pop());
            }
        }

        private void Cancel()
        {
            var e = new CancelEventArgs();
            CloseFromCancel?.Invoke(this, e);
            if (!e.Cancel)
            {
                ParentForm.Close();
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (current == null && Pages.Count > 0)
            {
                ShowPage(Pages[0]);
            }
        }

        private void ShowPage(WizardPage page)
        {
            current = page;
            Pages.ForEach(p => p.Visible = p == page);
            page.Dock = DockStyle.Fill;
            page.BringToFront();
            SetNavigationEnabledState(true);
            // The page takes the focus, so that its Enter event fires.
            page.SelectNextControl(null, true, true, true, false);
        }
    }
}
