/*
 * Exercises MainForm end to end on a real temporary directory, both when it is opened on its own
 * and when it is opened with a StubDTE whose console output records what was opened, deleted or
 * found. The Scan helper fills the pattern boxes and calls ScanDirectory directly, bypassing the
 * folder dialog. The other helpers reach controls and menu items by name. Answer must be armed
 * before any action that shows a message box, since the box blocks until a button is clicked.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SymeZo.FindUnusedFiles.Tests {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using SymeZo.FindUnusedFiles.Properties;
    using VisualStudio;
    
    
    /// <summary>
    /// Drives the main window on a directory made for each test: index.html names a.png,
    /// sub/site.css names c.png, and b.gif is named nowhere.
    /// </summary>
    public class MainFormTests : IDisposable {
        
        /// <summary>
        /// A fresh random folder for each test instance. xUnit builds a new instance for each test,
        /// so no test sees another's files.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        
        public MainFormTests() {
            Directory.CreateDirectory(Path.Combine(directory, "sub"));
            // The upper-case A.PNG checks that the name match ignores case.
            File.WriteAllText(Path.Combine(directory, "index.html"), "<img src=\"A.PNG\"><link href=\"sub/site.css\">");
            File.WriteAllText(Path.Combine(directory, "sub", "site.css"), "body { background: url(c.png); }");
            // The looked-for files are empty because only their names matter.
            File.WriteAllText(Path.Combine(directory, "a.png"), "");
            File.WriteAllText(Path.Combine(directory, "b.gif"), "");
            File.WriteAllText(Path.Combine(directory, "sub", "c.png"), "");
        }
        
        public void Dispose() {
            Directory.Delete(directory, true);
        }
        
        /// <summary>
        /// The default patterns look for images and search pages and style sheets, giving 3
        /// looked-for files and 2 searched files. The boxes are set before ScanDirectory because
        /// Scan reads them.
        /// </summary>
        private MainForm Scan(string find = @"\.(gif|png)$", string search = @"\.(html|css)$") {
            var form = new MainForm();
            form.Show();
            form.Controls["findTextBox"].Text = find;
            form.Controls["searchTextBox"].Text = search;
            form.ScanDirectory(directory);
            return form;
        }
        
        private static string[] List(MainForm form) {
            return ResultList(form).Items.Cast<string>().ToArray();
        }
        
        private static ListBox ResultList(MainForm form) {
            return (ListBox)form.Controls["resultListBox"];
        }
        
        /// <summary>
        /// Items are reached through the list box's context menu, the one the user opens.
        /// </summary>
        private static ToolStripItem MenuItem(MainForm form, string name) {
            return ResultList(form).ContextMenuStrip.Items[name];
        }
        
        /// <summary>
        /// Clicks the button of the next message box that has one with this text.
        /// </summary>
        private static void Answer(string button) {
            // Polls every 50 ms on the UI thread, which keeps ticking while a modal box runs its
            // message loop. The timer disposes itself after the first click, so it answers only
            // once. Mnemonic ampersands are stripped before the text is compared.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) => {
                var found = Application.OpenForms.Cast<Form>().SelectMany(form => form.Controls.OfType<Button>()).FirstOrDefault(b => b.Text.Replace("&", "") == button);
                if (found != null) {
                    timer.Dispose();
                    found.PerformClick();
                }
            };
            timer.Start();
        }
        
        [Theory]
        [InlineData("manualMenuItem", "Manual")]
        [InlineData("changelogMenuItem", "Changelog")]
        [InlineData("licenseMenuItem", "License")]
        public void HelpItemShowsItsText(string item, string title) {
            using (var form = new MainForm()) {
                form.Show();
                ((ToolStripMenuItem)form.MainMenuStrip.Items["helpMenuItem"]).DropDownItems[item].PerformClick();
                // ShowText passes the main window as owner, so the text window is its only owned
                // form.
                var window = form.OwnedForms.Single();
                Assert.Equal(title, window.Text);
                // Carriage returns and trailing whitespace are ignored because TextForm splits the
                // text into lines.
                Assert.Equal(Resources.ResourceManager.GetString(title.ToLower() + "_txt").Replace("\r", "").TrimEnd(),
                    window.Controls["textBox"].Text.Replace("\r", "").TrimEnd());
            }
        }
        
        [Fact]
        public void ScanListsUnusedThenUsedFilesWithCounts() {
            using (var form = Scan()) {
                // There are five files: index.html and site.css are searched, and a.png, b.gif and
                // c.png are looked for. a.png and c.png are named, which leaves b.gif.
                Assert.Equal(new[] { "b.gif" }, List(form));
                Assert.Equal("Files: 5   Searched: 2   Looked for: 3   Used: 2   Unused: 1", form.Controls["countsLabel"].Text);
                ((RadioButton)form.Controls["usedRadioButton"]).Checked = true;
                // Switching the radio button reshows the lists without rescanning. The list is
                // sorted, and c.png keeps its subfolder.
                Assert.Equal(new[] { "a.png", Path.Combine("sub", "c.png") }, List(form));
                Assert.Equal(directory, Settings.Default.Directory);
            }
        }
        
        [Fact]
        public void SearchButtonRescansWithTheEditedPattern() {
            using (var form = Scan()) {
                // With only .png looked for, both remaining files are named, so the unused list is
                // empty.
                form.Controls["findTextBox"].Text = @"\.png$";
                ((Button)form.Controls["searchButton"]).PerformClick();
                Assert.Empty(List(form));
                Assert.Equal(@"\.png$", Settings.Default.Find);
            }
        }
        
        [Fact]
        public void InvalidPatternIsMarkedAndNothingIsScanned() {
            using (var form = Scan(find: "(png")) {
                // (png has no closing parenthesis, so the box turns red and Scan returns before
                // the list or the counts are set.
                Assert.Equal(Color.Red, form.Controls["findTextBox"].BackColor);
                Assert.Empty(List(form));
                Assert.Equal("", form.Controls["countsLabel"].Text);
            }
        }
        
        [Fact]
        public void SelectAllAndInvertSelection() {
            using (var form = Scan()) {
                ((RadioButton)form.Controls["usedRadioButton"]).Checked = true;
                // The used list is a.png then sub\c.png, so selecting index 0 and inverting leaves
                // only index 1.
                ResultList(form).SetSelected(0, true);
                MenuItem(form, "invertSelectionMenuItem").PerformClick();
                Assert.Equal(new[] { 1 }, ResultList(form).SelectedIndices.Cast<int>());
                MenuItem(form, "selectAllMenuItem").PerformClick();
                Assert.Equal(new[] { 0, 1 }, ResultList(form).SelectedIndices.Cast<int>());
            }
        }
        
        [Fact]
        public void NoFileToSearchInIsSaidAndListsNothing() {
            // Armed first because the message about no search files blocks inside ScanDirectory.
            Answer("OK");
            using (var form = Scan(search: @"\.xml$")) {
                Assert.Empty(List(form));
                // With nothing searched, no file is sorted, not even as unused.
                Assert.Equal("Files: 5   Searched: 0   Looked for: 3   Used: 0   Unused: 0", form.Controls["countsLabel"].Text);
            }
        }
        
        [Fact]
        public void SaveSelectionWritesFullPaths() {
            using (var form = Scan()) {
                ((RadioButton)form.Controls["usedRadioButton"]).Checked = true;
                MenuItem(form, "selectAllMenuItem").PerformClick();
                var path = Path.Combine(directory, "used.txt");
                form.SaveSelection(path);
                // The saved lines are full paths, rebuilt from the relative text shown.
                Assert.Equal(new[] { Path.Combine(directory, "a.png"), Path.Combine(directory, "sub", "c.png") }, File.ReadAllLines(path));
            }
        }
        
        [Fact]
        public void DeleteSelectionAsksThenDeletesFromDiskAndLists() {
            using (var form = Scan()) {
                MenuItem(form, "selectAllMenuItem").PerformClick();
                // No leaves b.gif on disk. Yes then deletes it and removes it from every list.
                Answer("No");
                MenuItem(form, "deleteSelectionMenuItem").PerformClick();
                Assert.True(File.Exists(Path.Combine(directory, "b.gif")));
                Answer("Yes");
                MenuItem(form, "deleteSelectionMenuItem").PerformClick();
                Assert.False(File.Exists(Path.Combine(directory, "b.gif")));
                Assert.Empty(List(form));
                // Every count that held b.gif drops by one.
                Assert.Equal("Files: 4   Searched: 2   Looked for: 2   Used: 2   Unused: 0", form.Controls["countsLabel"].Text);
            }
        }
        
        [Fact]
        public void MenuEnablesOnlyWhatApplies() {
            using (var form = Scan()) {
                var menu = ResultList(form).ContextMenuStrip;
                menu.Show(form, Point.Empty);
                // With nothing selected, only the two selection commands are on.
                Assert.Equal(new[] { true, true, false, false, false }, Enabled(menu));
                menu.Close();
                // One item is selected, so Explore turns on as well.
                ResultList(form).SetSelected(0, true);
                menu.Show(form, Point.Empty);
                Assert.Equal(new[] { true, true, true, true, true }, Enabled(menu));
                menu.Close();
            }
        }
        
        private static bool[] Enabled(ContextMenuStrip menu) {
            return new[] { "selectAllMenuItem", "invertSelectionMenuItem", "saveSelectionMenuItem", "deleteSelectionMenuItem", "exploreMenuItem" }
                .Select(name => menu.Items[name].Enabled).ToArray();
        }
        
        private MainForm OpenInVisualStudio(StubDTE dte) {
            // The Visual Studio constructor scans at once with the saved patterns, so they are set
            // before it runs.
            Settings.Default.Find = @"\.(gif|png)$";
            Settings.Default.Search = @"\.(html|css)$";
            var form = VisualStudio.Program.OpenMainWindow(dte, directory);
            form.Show();
            return form;
        }
        
        private static string Output(Action action) {
            var console = Console.Out;
            var output = new StringWriter();
            // Console output is captured only during the action and the old writer is restored.
            // Carriage returns are dropped so the expected strings can use \n.
            Console.SetOut(output);
            action();
            Console.SetOut(console);
            return output.ToString().Replace("\r", "");
        }
        
        [Fact]
        public void VisualStudioModeScansOpensAndDeletesTheProjectItems() {
            // The StubDTE lists its items when it is built, so d.png, written afterwards, is on
            // disk but is not a project item and never appears.
            var dte = new StubDTE(directory);
            File.WriteAllText(Path.Combine(directory, "d.png"), "");
            var file = Path.Combine(directory, "b.gif");
            using (var form = OpenInVisualStudio(dte)) {
                Assert.Equal(new[] { "b.gif" }, List(form));
                // The directory button is hidden in this mode.
                Assert.False(form.Controls["directoryButton"].Visible);
                ResultList(form).SetSelected(0, true);
                // OnDoubleClick is protected, so reflection raises the event. The output shows the
                // item opened, its window made visible and the Solution Explorer key activated.
                Assert.Equal("Opened " + file + "\n" + file + " visible: True\nActivated {3AE79031-E1BC-11D0-8F78-00A0C9110057}\n",
                    Output(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ResultList(form), new object[] { EventArgs.Empty })));
                Answer("Yes");
                // The printed line shows that deleting goes through the project item rather than
                // File.Delete.
                Assert.Equal("Deleted " + file + "\n", Output(() => MenuItem(form, "deleteSelectionMenuItem").PerformClick()));
                Assert.Empty(List(form));
            }
        }
        
        [Fact]
        public void VerifyInProjectFindsTheSelectedNames() {
            var dte = new StubDTE(directory);
            using (var form = OpenInVisualStudio(dte)) {
                ((RadioButton)form.Controls["usedRadioButton"]).Checked = true;
                MenuItem(form, "selectAllMenuItem").PerformClick();
                var output = Output(() => ((ToolStripMenuItem)MenuItem(form, "verifySelectionMenuItem")).DropDownItems["inProjectMenuItem"].PerformClick());
                var find = dte.Find;
                // The dots are escaped and the names are joined as one regex alternation.
                Assert.Equal(@"(a\.png|c\.png)", find.FindWhat);
                Assert.Equal("vsFindPatternSyntaxRegExpr vsFindTargetCurrentProject vsFindActionFindAll vsFindResults1 False False True True *.*",
                    string.Join(" ", find.PatternSyntax, find.Target, find.Action, find.ResultsLocation, find.MatchCase, find.MatchWholeWord, find.MatchInHiddenText, find.SearchSubfolders, find.FilesOfType));
                Assert.Contains(Path.Combine(directory, "index.html") + "(1): ", output);
            }
        }
    }
}
