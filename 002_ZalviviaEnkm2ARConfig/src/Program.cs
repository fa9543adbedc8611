using System;
using System.Windows.Forms;

namespace Zalvivia.Enkm2AR.Config
{
    /// <summary>
    /// Visual styles and text rendering must be set before the first form is created.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Presentation.Main());
        }
    }
}
