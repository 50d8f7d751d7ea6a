namespace SymeZo.FindUnusedFiles {
    using System.Drawing;
    using System.Windows.Forms;
    using SymeZo.FindUnusedFiles.Properties;
    
    
    public partial class MainForm {
        
        private MenuStrip menuStrip;
        
        /// <summary>
        /// Lays out the window's controls.
        /// </summary>
        private void InitializeComponent() {
            menuStrip = new MenuStrip { Name = "menuStrip" };
            var helpMenuItem = new ToolStripMenuItem("&Help") { Name = "helpMenuItem" };
            helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("&Manual", Resources.manual, (sender, e) => ShowText("Manual", Resources.manual_txt), "manualMenuItem"),
                new ToolStripMenuItem("&Changelog", Resources.changelog, (sender, e) => ShowText("Changelog", Resources.changelog_txt), "changelogMenuItem"),
                new ToolStripMenuItem("&License", Resources.license, (sender, e) => ShowText("License", Resources.license_txt), "licenseMenuItem"),
                new ToolStripSeparator(),
                new ToolStripMenuItem("&Website", Resources.website, WebsiteMenuItem_Click, "websiteMenuItem"),
                new ToolStripMenuItem("&About", Resources.about, AboutMenuItem_Click, "aboutMenuItem") });
            menuStrip.Items.Add(helpMenuItem);
            
            ClientSize = new Size(600, 420);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Text = "Find Unused Files";
        }
    }
}
