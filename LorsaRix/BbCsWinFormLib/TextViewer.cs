using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LorsaRix.BbCsWinFormLib
{
    /// <summary>
    /// Window showing a text read-only
    /// </summary>
    public class TextViewer : Form
    {
        private readonly TextBox textBox;

        /// <summary>
        /// Creates the empty viewer
        /// </summary>
        public TextViewer()
        {
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            textBox = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9)
            };
            Controls.Add(textBox);
        }

        /// <summary>
        /// Shows the lines under the title
        /// </summary>
        public void LoadLines(string title, string[] lines)
        {
            Text = title;
            textBox.Lines = lines;
        }

        /// <summary>
        /// Shows the text under the title
        /// </summary>
        public void LoadString(string title, string text)
        {
            Text = title;
            textBox.Text = text;
        }

        /// <summary>
        /// Shows the content of the file, titled with its path
        /// </summary>
        public void LoadFile(string path, Encoding encoding)
        {
            LoadString(path, File.ReadAllText(path, encoding));
        }
    }
}
