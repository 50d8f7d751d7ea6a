namespace SymeZo.FindUnusedFiles {
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The main window: finds the files that no other file names.
    /// </summary>
    public partial class MainForm : Form {
        
        private const string WebsiteAddress = "http://www.symezo.com/";
        
        /// <summary>
        /// Opens the window on its own: the files come from a directory.
        /// </summary>
        public MainForm() {
            InitializeComponent();
        }
        
        private void ShowText(string title, string text) {
            new TextForm(title, text).Show(this);
        }
        
        private void WebsiteMenuItem_Click(object sender, EventArgs e) {
            Explore(WebsiteAddress);
        }
        
        private void AboutMenuItem_Click(object sender, EventArgs e) {
            var assembly = typeof(MainForm).Assembly;
            MessageBox.Show(this, string.Format("{0}\nVersion {1}\n{2}",
                assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, assembly.GetName().Version,
                assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright), "About");
        }
        
        /// <summary>
        /// Opens a folder or a web address in Windows Explorer.
        /// </summary>
        private static void Explore(string target) {
            Process.Start("explorer.exe", "\"" + target + "\"");
        }
    }
}
