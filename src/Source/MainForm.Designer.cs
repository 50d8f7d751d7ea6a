namespace SymeZo.FindUnusedFiles {
    using System.Drawing;
    using System.Windows.Forms;
    using EnvDTE;
    using SymeZo.FindUnusedFiles.Properties;
    
    
    public partial class MainForm {
        
        private MenuStrip menuStrip;
        private TextBox findTextBox;
        private TextBox searchTextBox;
        private Button directoryButton;
        private Button searchButton;
        private RadioButton unusedRadioButton;
        private RadioButton usedRadioButton;
        private Label countsLabel;
        private ListBox resultListBox;
        private ContextMenuStrip contextMenuStrip;
        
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
            
            findTextBox = new TextBox { Name = "findTextBox", Location = new Point(70, 30), Width = 410, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            searchTextBox = new TextBox { Name = "searchTextBox", Location = new Point(70, 58), Width = 410, Anchor = findTextBox.Anchor };
            directoryButton = new Button { Name = "directoryButton", Text = "&Directory...", Location = new Point(490, 28), Size = new Size(100, 24), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            directoryButton.Click += DirectoryButton_Click;
            searchButton = new Button { Name = "searchButton", Text = "&Search", Image = Resources.search, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(490, 56), Size = new Size(100, 24), Anchor = directoryButton.Anchor };
            searchButton.Click += SearchButton_Click;
            unusedRadioButton = new RadioButton { Name = "unusedRadioButton", Text = "&Unused", Checked = true, Location = new Point(10, 86), Size = new Size(75, 20) };
            usedRadioButton = new RadioButton { Name = "usedRadioButton", Text = "U&sed", Location = new Point(90, 86), Size = new Size(75, 20) };
            usedRadioButton.CheckedChanged += (sender, e) => ShowFiles();
            countsLabel = new Label { Name = "countsLabel", Location = new Point(170, 90), AutoSize = true };
            resultListBox = new ListBox { Name = "resultListBox", Location = new Point(10, 114), Size = new Size(580, 296), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false, Sorted = true };
            contextMenuStrip = new ContextMenuStrip { Name = "contextMenuStrip" };
            contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("Select &All", Resources.select, SelectAllMenuItem_Click, "selectAllMenuItem"),
                new ToolStripMenuItem("&Invert Selection", Resources.invert, InvertSelectionMenuItem_Click, "invertSelectionMenuItem"),
                new ToolStripSeparator(),
                new ToolStripMenuItem("&Save Selection...", Resources.save, SaveSelectionMenuItem_Click, "saveSelectionMenuItem"),
                new ToolStripMenuItem("&Delete Selection", Resources.delete, DeleteSelectionMenuItem_Click, "deleteSelectionMenuItem"),
                new ToolStripMenuItem("&Explore", Resources.explore, ExploreMenuItem_Click, "exploreMenuItem"),
                new ToolStripMenuItem("&Verify Selection", Resources.search, null, "verifySelectionMenuItem") { Visible = false } });
            ((ToolStripMenuItem)contextMenuStrip.Items["verifySelectionMenuItem"]).DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("In &Project", Resources.project, (sender, e) => Verify(vsFindTarget.vsFindTargetCurrentProject), "inProjectMenuItem"),
                new ToolStripMenuItem("In &Solution", Resources.solution, (sender, e) => Verify(vsFindTarget.vsFindTargetSolution), "inSolutionMenuItem") });
            contextMenuStrip.Opening += ContextMenuStrip_Opening;
            resultListBox.ContextMenuStrip = contextMenuStrip;
            resultListBox.DoubleClick += ResultListBox_DoubleClick;
            
            ClientSize = new Size(600, 420);
            Controls.AddRange(new Control[] {
                new Label { Text = "Find:", Location = new Point(10, 33), AutoSize = true }, findTextBox,
                new Label { Text = "Search:", Location = new Point(10, 61), AutoSize = true }, searchTextBox,
                directoryButton, searchButton, unusedRadioButton, usedRadioButton, countsLabel, resultListBox });
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Text = "Find Unused Files";
        }
    }
}
