/*
 * Sorts a set of files into those whose names appear in the text of other chosen files and those
 * whose names appear nowhere, then lets the user select, save, delete or open them. The set comes
 * either from a directory picked with the folder dialog or from project items handed in with an
 * automation object. Both paths end in Scan, which fills the shared lists that ShowFiles turns
 * into the list box and the counts. Scan needs directoryPath set and both patterns valid, and
 * until then it does nothing. Whether projectItems is null decides whether deletes and
 * double-clicks go to the disk or to the project items.
 */
namespace SymeZo.FindUnusedFiles {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using EnvDTE;
    using SymeZo.FindUnusedFiles.Properties;
    
    
    /// <summary>
    /// The main window: finds the files that no other file names.
    /// </summary>
    public partial class MainForm : Form {
        
        private const string WebsiteAddress = "http://www.symezo.com/";
        
        /// <summary>
        /// Key passed to Windows.Item after a double-click; the window it names is activated.
        /// </summary>
        private const string SolutionExplorerWindow = "{3AE79031-E1BC-11D0-8F78-00A0C9110057}";
        
        private readonly DTE dte;
        /// <summary>
        /// Null when the window was opened from a directory, and the double-click and delete
        /// handlers test it to choose between the project items and the file system. Its keys are
        /// the items' FullPath values, the same strings that are kept in files.
        /// </summary>
        private readonly Dictionary<string, ProjectItem> projectItems;
        /// <summary>
        /// Null until a directory is chosen or handed in. Scan returns early while it is null, so
        /// the Search button does nothing before then.
        /// </summary>
        private string directoryPath;
        /// <summary>
        /// Holds every candidate path. searchFiles and findFiles below are its subsets by pattern,
        /// and after a scan with at least one search file, usedFiles and unusedFiles split
        /// findFiles between them. All of them start empty so ShowFiles and the counts work before
        /// the first scan.
        /// </summary>
        private List<string> files = new List<string>();
        private List<string> searchFiles = new List<string>();
        private List<string> findFiles = new List<string>();
        private List<string> usedFiles = new List<string>();
        private List<string> unusedFiles = new List<string>();
        
        /// <summary>
        /// Opens the window on its own: the files come from a directory.
        /// </summary>
        public MainForm() {
            InitializeComponent();
            // The last saved patterns fill the boxes here. The other constructor relies on this,
            // because it chains to this one and scans at once.
            findTextBox.Text = Settings.Default.Find;
            searchTextBox.Text = Settings.Default.Search;
        }
        
        /// <summary>
        /// Opens the window in Visual Studio: the files are the project's items, scanned at once.
        /// </summary>
        public MainForm(DTE dte, IEnumerable<ProjectItem> projectItems, string directoryPath) : this() {
            this.dte = dte;
            // ToDictionary throws if two items report the same FullPath.
            this.projectItems = projectItems.ToDictionary(item => (string)item.Properties.Item("FullPath").Value);
            this.directoryPath = directoryPath;
            files = this.projectItems.Keys.ToList();
            directoryButton.Visible = false;
            contextMenuStrip.Items["verifySelectionMenuItem"].Visible = true;
            // Scans straight away with the patterns that this() loaded. directoryPath is already
            // set, so Scan stops only if a pattern is invalid.
            Scan();
        }
        
        private void DirectoryButton_Click(object sender, EventArgs e) {
            using (var dialog = new FolderBrowserDialog { SelectedPath = Settings.Default.Directory }) {
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    ScanDirectory(dialog.SelectedPath);
                }
            }
        }
        
        internal void ScanDirectory(string path) {
            directoryPath = path;
            // Takes every file in every subfolder. With an absolute path the results are absolute
            // too, and ShowFiles strips them back to a relative form.
            files = Directory.GetFiles(path, "*", SearchOption.AllDirectories).ToList();
            Scan();
        }
        
        private void SearchButton_Click(object sender, EventArgs e) {
            Scan();
        }
        
        /// <summary>
        /// Sorts the files that match the Find pattern into used and unused: a file is used
        /// when its name appears in the text of a file that matches the Search pattern.
        /// </summary>
        private void Scan() {
            // Both patterns are built before the check so that each invalid box is marked red, not
            // only the first.
            var find = Pattern(findTextBox);
            var search = Pattern(searchTextBox);
            if (find == null || search == null || directoryPath == null) {
                return;
            }
            // Settings are saved before any matching, so even a scan that finds nothing keeps
            // these patterns and this directory for the next start.
            Settings.Default.Find = findTextBox.Text;
            Settings.Default.Search = searchTextBox.Text;
            Settings.Default.Directory = directoryPath;
            Settings.Default.Save();
            
            // A file can match both patterns. It is then both searched and looked for, and if its
            // own text contains its name it is marked used.
            searchFiles = files.Where(file => search.IsMatch(file)).ToList();
            findFiles = files.Where(file => find.IsMatch(file)).ToList();
            usedFiles = new List<string>();
            unusedFiles = new List<string>();
            // With no file to search, both result lists stay empty rather than every looked-for
            // file counting as unused.
            if (searchFiles.Count > 0) {
                // Every search file is read fully into memory once, before the loop, so each
                // looked-for name is checked against the same texts.
                var texts = searchFiles.Select(File.ReadAllText).ToList();
                foreach (var file in findFiles) {
                    // Only the bare file name is sought, without its folder, as an ordinal
                    // case-insensitive substring. In the tests the text A.PNG marks a.png used,
                    // and a name found inside a longer word counts as well.
                    var name = Path.GetFileName(file);
                    (texts.Any(text => text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0) ? usedFiles : unusedFiles).Add(file);
                }
            }
            ShowFiles();
            // The message comes after ShowFiles, so the emptied list and the counts are already on
            // screen behind the box. A lack of search files is reported in preference to a lack of
            // looked-for files.
            if (searchFiles.Count == 0 || findFiles.Count == 0) {
                MessageBox.Show(this, searchFiles.Count == 0 ? "No file matches the Search pattern." : "No file matches the Find pattern.", Text);
            }
        }
        
        /// <summary>
        /// Returns the box's regular expression, or marks the box and returns null when it is invalid.
        /// </summary>
        private static Regex Pattern(TextBox textBox) {
            try {
                // IgnoreCase lets extensions written as .PNG still match \.png$. An empty box is a
                // valid pattern that matches every path.
                var regex = new Regex(textBox.Text, RegexOptions.IgnoreCase);
                // A valid pattern resets the colour, which clears the red left by an earlier
                // failure.
                textBox.BackColor = SystemColors.Window;
                return regex;
            } catch (ArgumentException) {
                textBox.BackColor = Color.Red;
                return null;
            }
        }
        
        /// <summary>
        /// Lists the unused or the used files, as paths relative to the directory, and the counts.
        /// </summary>
        private void ShowFiles() {
            // BeginUpdate and EndUpdate keep the box from redrawing for each added item. The box
            // is Sorted, so the order shown is alphabetical whatever the order of the list.
            resultListBox.BeginUpdate();
            resultListBox.Items.Clear();
            // Paths under directoryPath lose that prefix and any leading separator, so
            // C:\d\sub\c.png with directory C:\d shows as sub\c.png. Other paths are shown whole.
            resultListBox.Items.AddRange((usedRadioButton.Checked ? usedFiles : unusedFiles).Select(file =>
                file.StartsWith(directoryPath, StringComparison.OrdinalIgnoreCase) ? file.Substring(directoryPath.Length).TrimStart('\\', '/') : file).ToArray());
            resultListBox.EndUpdate();
            countsLabel.Text = string.Format("Files: {0}   Searched: {1}   Looked for: {2}   Used: {3}   Unused: {4}",
                files.Count, searchFiles.Count, findFiles.Count, usedFiles.Count, unusedFiles.Count);
        }
        
        /// <summary>
        /// Enables only the commands that apply to the list and its selection.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e) {
            var items = contextMenuStrip.Items;
            // Select All and Invert need at least one item, and the commands on the next line need
            // a selection.
            items["selectAllMenuItem"].Enabled = items["invertSelectionMenuItem"].Enabled = resultListBox.Items.Count > 0;
            items["saveSelectionMenuItem"].Enabled = items["deleteSelectionMenuItem"].Enabled = items["verifySelectionMenuItem"].Enabled = resultListBox.SelectedItems.Count > 0;
            // Explore needs exactly one file because its handler calls Single on the selection.
            items["exploreMenuItem"].Enabled = resultListBox.SelectedItems.Count == 1;
        }
        
        private void SelectAllMenuItem_Click(object sender, EventArgs e) {
            SetSelection(index => true);
        }
        
        private void InvertSelectionMenuItem_Click(object sender, EventArgs e) {
            // The predicate reads each index's old state just before SetSelected changes it, so
            // inverting one index does not affect the reading of the next.
            SetSelection(index => !resultListBox.GetSelected(index));
        }
        
        private void SetSelection(Func<int, bool> selected) {
            resultListBox.BeginUpdate();
            for (var index = 0; index < resultListBox.Items.Count; index++) {
                resultListBox.SetSelected(index, selected(index));
            }
            resultListBox.EndUpdate();
        }
        
        /// <summary>
        /// Returns the full paths of the selected files.
        /// </summary>
        private List<string> SelectedFiles() {
            // Reverses ShowFiles by joining the shown text to directoryPath. For a path shown
            // whole, Path.Combine returns the rooted second part unchanged.
            return resultListBox.SelectedItems.Cast<string>().Select(item => Path.Combine(directoryPath, item)).ToList();
        }
        
        private void SaveSelectionMenuItem_Click(object sender, EventArgs e) {
            using (var dialog = new SaveFileDialog { FileName = (usedRadioButton.Checked ? "used" : "unused") + ".txt", Filter = "Text files|*.txt|All files|*.*" }) {
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    SaveSelection(dialog.FileName);
                    MessageBox.Show(this, "The selection is saved in " + dialog.FileName, Text);
                }
            }
        }
        
        internal void SaveSelection(string path) {
            // Writes one full path per line and replaces any existing file. It is internal so it
            // can be called without the dialog.
            File.WriteAllLines(path, SelectedFiles());
        }
        
        private void DeleteSelectionMenuItem_Click(object sender, EventArgs e) {
            if (MessageBox.Show(this, "Delete the selected files?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }
            // SelectedFiles builds its list before the loop starts, so removing entries from the
            // lists here does not disturb the iteration.
            foreach (var file in SelectedFiles()) {
                if (projectItems == null) {
                    File.Delete(file);
                } else {
                    // The lookup uses the path rebuilt from the list text, which must equal the
                    // FullPath key exactly.
                    projectItems[file].Delete();
                }
                // Removing the path from every list keeps the counts consistent: in the tests,
                // deleting b.gif turns 5 files and 3 looked for into 4 and 2.
                foreach (var list in new[] { files, searchFiles, findFiles, usedFiles, unusedFiles }) {
                    list.Remove(file);
                }
            }
            // ShowFiles redraws from the lists, so the deleted entries disappear and the selection
            // is cleared.
            ShowFiles();
        }
        
        private void ExploreMenuItem_Click(object sender, EventArgs e) {
            // Single throws unless exactly one item is selected, and the menu enables this item
            // only then.
            Explore(Path.GetDirectoryName(SelectedFiles().Single()));
        }
        
        /// <summary>
        /// Finds all the places in the project or the solution that name a selected file.
        /// </summary>
        private void Verify(vsFindTarget target) {
            // Only reachable in the Visual Studio mode, where the menu item is made visible and
            // dte is set. The same Find object is shared, so every option it uses is set each
            // time.
            var find = dte.Find;
            // The selected names become one alternation with dots and other regex characters
            // escaped: a.png and sub\c.png give (a\.png|c\.png).
            find.FindWhat = "(" + string.Join("|", SelectedFiles().Select(file => Regex.Escape(Path.GetFileName(file)))) + ")";
            find.PatternSyntax = vsFindPatternSyntax.vsFindPatternSyntaxRegExpr;
            find.Target = target;
            find.Action = vsFindAction.vsFindActionFindAll;
            find.ResultsLocation = vsFindResultsLocation.vsFindResults1;
            find.MatchCase = false;
            find.MatchWholeWord = false;
            find.MatchInHiddenText = true;
            find.SearchSubfolders = true;
            find.FilesOfType = "*.*";
            find.Execute();
        }
        
        /// <summary>
        /// Opens the file in Visual Studio and shows it in Solution Explorer.
        /// </summary>
        private void ResultListBox_DoubleClick(object sender, EventArgs e) {
            // Does nothing when the window was opened from a directory, since there is then no
            // project item to open.
            if (projectItems == null || resultListBox.SelectedItem == null) {
                return;
            }
            // Open returns a window that is made visible, and then the window keyed by
            // SolutionExplorerWindow is activated.
            projectItems[Path.Combine(directoryPath, (string)resultListBox.SelectedItem)].Open().Visible = true;
            dte.Windows.Item(SolutionExplorerWindow).Activate();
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
            // The target is quoted so that a path with spaces reaches explorer.exe as one
            // argument.
            Process.Start("explorer.exe", "\"" + target + "\"");
        }
    }
}
