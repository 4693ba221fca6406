using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// Pieces the licence dialogs are built of
    /// </summary>
    internal static class FormParts
    {
        /// <summary>
        /// Fixed dialog of the given client size
        /// </summary>
        internal static void SetupDialog(Form form, string title, int width, int height)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(width, height);
        }

        /// <summary>
        /// Adds a captioned text box at the height y
        /// </summary>
        internal static TextBox AddField(Control parent, string caption, string text, int y)
        {
            var box = new TextBox { Bounds = new Rectangle(120, y, parent.ClientSize.Width - 132, 22), Text = text };
            parent.Controls.Add(new Label { Bounds = new Rectangle(12, y + 3, 105, 18), Text = caption });
            parent.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Adds a button at the given place
        /// </summary>
        internal static Button AddButton(Control parent, string text, int x, int y, EventHandler click)
        {
            var button = new Button { Bounds = new Rectangle(x, y, 110, 26), Text = text };
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Adds a link that opens the target (a web address or mailto:) at the height y
        /// </summary>
        internal static void AddLink(Control parent, string text, string target, int y)
        {
            var link = new LinkLabel { Bounds = new Rectangle(12, y, parent.ClientSize.Width - 24, 18), Text = text };
            link.LinkClicked += (s, e) => Open(target);
            parent.Controls.Add(link);
        }

        /// <summary>
        /// Opens the web address or mailto: target with the desktop's program for it
        /// </summary>
        internal static void Open(string target)
        {
            try
            {
                Process.Start(target);
            }
            catch (Exception exc)
            {
                GuiException.HandleException(exc);
            }
        }
    }
}
