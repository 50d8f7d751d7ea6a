using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SymeZo.FindUnusedFiles.Tests {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using SymeZo.FindUnusedFiles.Properties;
    
    
    /// <summary>
    /// Drives the main window on a directory made for each test: index.html names a.png,
    /// sub/site.css names c.png, and b.gif is named nowhere.
    /// </summary>
    public class MainFormTests : IDisposable {
        
        private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        
        public MainFormTests() {
            Directory.CreateDirectory(Path.Combine(directory, "sub"));
            File.WriteAllText(Path.Combine(directory, "index.html"), "<img src=\"A.PNG\"><link href=\"sub/site.css\">");
            File.WriteAllText(Path.Combine(directory, "sub", "site.css"), "body { background: url(c.png); }");
            File.WriteAllText(Path.Combine(directory, "a.png"), "");
            File.WriteAllText(Path.Combine(directory, "b.gif"), "");
            File.WriteAllText(Path.Combine(directory, "sub", "c.png"), "");
        }
        
        public void Dispose() {
            Directory.Delete(directory, true);
        }
        
        private MainForm Scan(string find = @"\.(gif|png)$", string search = @"\.(html|css)$") {
            var form = new MainForm();
            form.Show();
            form.Controls["findTextBox"].Text = find;
            form.Controls["searchTextBox"].Text = search;
            form.ScanDirectory(directory);
            return form;
        }
        
        private static string[] List(MainForm form) {
            return ((ListBox)form.Controls["resultListBox"]).Items.Cast<string>().ToArray();
        }
        
        [Theory]
        [InlineData("manualMenuItem", "Manual")]
        [InlineData("changelogMenuItem", "Changelog")]
        [InlineData("licenseMenuItem", "License")]
        public void HelpItemShowsItsText(string item, string title) {
            using (var form = new MainForm()) {
                form.Show();
                ((ToolStripMenuItem)form.MainMenuStrip.Items["helpMenuItem"]).DropDownItems[item].PerformClick();
                var window = form.OwnedForms.Single();
                Assert.Equal(title, window.Text);
                Assert.Equal(Resources.ResourceManager.GetString(title.ToLower() + "_txt").Replace("\r", "").TrimEnd(),
                    window.Controls["textBox"].Text.Replace("\r", "").TrimEnd());
            }
        }
        
        [Fact]
        public void ScanListsUnusedThenUsedFilesWithCounts() {
            using (var form = Scan()) {
                Assert.Equal(new[] { "b.gif" }, List(form));
                Assert.Equal("Files: 5   Searched: 2   Looked for: 3   Used: 2   Unused: 1", form.Controls["countsLabel"].Text);
                ((RadioButton)form.Controls["usedRadioButton"]).Checked = true;
                Assert.Equal(new[] { "a.png", Path.Combine("sub", "c.png") }, List(form));
                Assert.Equal(directory, Settings.Default.Directory);
            }
        }
        
        [Fact]
        public void SearchButtonRescansWithTheEditedPattern() {
            using (var form = Scan()) {
                form.Controls["findTextBox"].Text = @"\.png$";
                ((Button)form.Controls["searchButton"]).PerformClick();
                Assert.Empty(List(form));
                Assert.Equal(@"\.png$", Settings.Default.Find);
            }
        }
        
        [Fact]
        public void InvalidPatternIsMarkedAndNothingIsScanned() {
            using (var form = Scan(find: "(png")) {
                Assert.Equal(Color.Red, form.Controls["findTextBox"].BackColor);
                Assert.Empty(List(form));
                Assert.Equal("", form.Controls["countsLabel"].Text);
            }
        }
    }
}
