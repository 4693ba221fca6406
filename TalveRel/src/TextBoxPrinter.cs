using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TalveRel {
	/// <summary>
	/// Print state is static, so only one print job can run at a time.
	/// </summary>
	public static class TextBoxPrinter {
		/// <summary>
		/// A <see cref="Font"/> representing the font to use for printing the content of the <see cref="TextBox"/>.
		/// </summary>
		private static Font printFont = new Font( "Arial", 10 );

		/// <summary>
		/// An <see cref="int"/> containing the number representing the next line to print from the <see cref="TextBox"/>.
		/// </summary>
		private static int lineIndex = 0;

		private static TextBox textBox;

		private static string title;

		public static Font PrintFont { get => printFont; set => printFont = value; }

		/// <summary>
		/// Allows a user to print a <see cref="TextBox"/> via a <see cref="PrintDocument"/>, 
		/// without being in a Print Preview control.
		/// </summary>
		public static void Print( this TextBox tBox ) {
			Print( tBox, "" );
		}

		public static void Print( this TextBox tBox, string titleText ) {
			// Resets the shared state for each job; pages are then pulled one after another
			// through PrintPage.
			lineIndex = 0;
			textBox = tBox;
			title = titleText;
			var dlg = new PrintDialog();
			// Page ranges and selection are turned off because NextLine always walks every line
			// from the start.
			dlg.AllowSomePages = dlg.AllowSelection = dlg.AllowCurrentPage = false;
			if( dlg.ShowDialog() == DialogResult.OK ) {
				var pd = new PrintDocument();
				pd.PrinterSettings = dlg.PrinterSettings;
				pd.PrintPage += PrintPage;
				dlg.Dispose();
				pd.Print();
				pd.Dispose();
			}
			else
				dlg.Dispose();
		}

		/// <summary>
		/// Returns the next line to be printed from the <see cref="TextBox"/>.
		/// </summary>
		/// <returns>A <see cref="string"/> containing string to print.</returns>
		private static string NextLine() {
			if( lineIndex < textBox.Lines.Length )
				return textBox.Lines[lineIndex++];
			else
				return null;
		}

		/// <summary>
		/// Prints one or more pages via a <see cref="PrintDocument"/>.
		/// </summary>
		/// <param name="sender">An <see cref="object"/> representing the sender of the event.</param>
		/// <param name="ev">A <see cref="PrintPageEventArgs"/> containing args for the <see cref="PrintDocument"/>.</param>
		private static void PrintPage( object sender, PrintPageEventArgs ev ) {
			int leftMargin = ev.MarginBounds.Left;
			int topMargin = ev.MarginBounds.Top;
			int textWidth = ev.MarginBounds.Width;
			int lineHeight = (int)Math.Round( printFont.GetHeight( ev.Graphics ) );
			// Whole lines that fit the margin height. For example, 1000 units over a 16-unit font
			// gives 62.
			int linesPerPage = ev.MarginBounds.Height / lineHeight;
			int position = 0;
			if( !string.IsNullOrEmpty( title ) ) {
				Rectangle rect = new Rectangle( leftMargin, topMargin, textWidth, 3 * lineHeight );
				// NoClip: on a printer Mono clips text in a rectangle at the wrong scale and drops it.
				ev.Graphics.DrawString( title, printFont, Brushes.Black, rect, new StringFormat( StringFormatFlags.NoClip ) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center } );
				// Cleared after drawing so only the first page gets the title. The title takes
				// three line heights, so the text starts at position 3.
				title = null;
				position = 3;
			}

			string line = null;
			while( position < linesPerPage && ( line = NextLine() ) != null ) {
				// A line wider than the margin wraps at words; it takes the line heights that cover its
				// height as DrawString lays it out in the margin width. Max keeps empty lines at 1.
				int rectHeight = Math.Max( 1, (int)Math.Ceiling( ev.Graphics.MeasureString( line, printFont, textWidth ).Height / lineHeight ) );
				// A line that does not fit the rest of the page goes on the next one (drawn anyway at a page's top).
				if( position > 0 && position + rectHeight > linesPerPage ) { lineIndex--; break; }
				Rectangle rect = new Rectangle( leftMargin, topMargin + ( position * lineHeight ), textWidth, rectHeight * lineHeight );
				ev.Graphics.DrawString( line, printFont, Brushes.Black, rect, new StringFormat( StringFormatFlags.NoClip ) );
				position += rectHeight;
			}

			// Another page only while lines are left.
			ev.HasMorePages = ( lineIndex < textBox.Lines.Length );
		}
	}
}
