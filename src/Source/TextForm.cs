namespace SymeZo.FindUnusedFiles {
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// A window that shows a text (the manual, the changelog, the license).
    /// </summary>
    internal class TextForm : Form {
        
        public TextForm(string title, string text) {
            Text = title;
            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterParent;
            // Dropping \r then splitting on \n takes CRLF and LF alike: "a\r\nb" and "a\nb" both
            // give lines a and b.
            Controls.Add(new TextBox {
                Name = "textBox", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true,
                ScrollBars = ScrollBars.Vertical, Lines = text.Replace("\r", "").Split('\n') });
        }
    }
}
