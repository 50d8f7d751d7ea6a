namespace SymeZo.FindUnusedFiles {
    using System;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The program's start.
    /// </summary>
    internal static class Program {
        
        /// <summary>
        /// Opens the main window.
        /// </summary>
        [STAThread]
        private static void Main() {
            // Must run before any window is created, or controls keep the classic look.
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
