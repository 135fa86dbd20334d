using System;
using System.Windows.Forms;
using WebMonDataImporterTool.DataImporterService;

namespace WebMonDataImporterTool
{
    static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment for dialogs and COM-based controls.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Empty settings, so the wizard asks for every value.
            Application.Run(new FormMain(new Settings()));
        }
    }
}
