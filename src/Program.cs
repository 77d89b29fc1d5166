using System;
using System.Windows.Forms;

namespace LARA_Configurator
{
    /// <summary>
    /// Application entry point; it starts the message loop on the main form and returns when that
    /// form closes.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any window is created, otherwise controls are drawn without visual
            // styles.
            Application.EnableVisualStyles();
            // Must also run before the first window is created; later calls throw
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
