using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SymeZo.FindUnusedFiles.Tests {
    using System.Linq;
    using SymeZo.FindUnusedFiles.Properties;
    
    
    public class MainFormTests {
        
        [Theory]
        [InlineData("manualMenuItem", "Manual")]
        [InlineData("changelogMenuItem", "Changelog")]
        [InlineData("licenseMenuItem", "License")]
        public void HelpItemShowsItsText(string item, string title) {
            using (var form = new MainForm()) {
                form.Show();
                ((System.Windows.Forms.ToolStripMenuItem)form.MainMenuStrip.Items["helpMenuItem"]).DropDownItems[item].PerformClick();
                var window = form.OwnedForms.Single();
                Assert.Equal(title, window.Text);
                Assert.Equal(Resources.ResourceManager.GetString(title.ToLower() + "_txt").Replace("\r", "").TrimEnd(),
                    window.Controls["textBox"].Text.Replace("\r", "").TrimEnd());
            }
        }
    }
}
