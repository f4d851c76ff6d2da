namespace Repartition_Aproximation {
    using System;
    using System.Windows.Forms;
    /// <summary>
    /// Starts the application's main window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FA_Frame());
        }
    }
}
