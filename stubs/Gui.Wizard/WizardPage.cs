// Stand-in for the third-party wizard control's page (Gui.Wizard), which no package registry serves.
using System;
using System.Windows.Forms;

namespace Gui.Wizard
{
    public delegate void PageEventHandler(object sender, PageEventArgs e);

    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }

        /// <summary>
        /// The page to show next; a handler may change it, or set the current page to stay.
        /// </summary>
        public WizardPage Page { get; set; }
    }

    public class WizardPage : Panel
    {
        public bool IsFinishPage { get; set; }

        public event PageEventHandler CloseFromNext;

        public event EventHandler ShowFromNext;

        internal void RaiseCloseFromNext(PageEventArgs e)
        {
            CloseFromNext?.Invoke(this, e);
        }

        internal void RaiseShowFromNext()
        {
            ShowFromNext?.Invoke(this, EventArgs.Empty);
        }
    }
}
