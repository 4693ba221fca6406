// Stand-in for DGVPrinter (namespace DGVPrinterHelper), the DataGridView printing helper that no
// package registry serves: prints a grid's visible columns and rows through a print preview.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DGVPrinterHelper
{
    /// <summary>
    /// Lays a DataGridView out on pages: the title, the header row and as many rows as fit, with
    /// page numbers in the header or the footer.
    /// </summary>
    public class DGVPrinter
    {
        private DataGridView grid;
        private List<DataGridViewColumn> columns;
        private List<DataGridViewRow> rows;
        private int nextRow;
        private int page;

        public enum ColumnWidthSetting { Porportional }

        public string Title { get; set; }

        public bool PageNumbers { get; set; }

        public bool PageNumberInHeader { get; set; }

        public StringAlignment HeaderCellAlignment { get; set; }

        /// <summary>How column widths are set; Porportional shares the page width out by the grid's widths.</summary>
        public ColumnWidthSetting ColumnWidth { get; set; }

        /// <summary>Names of the columns left out of the print.</summary>
        public List<string> HideColumns { get; } = new List<string>();

        /// <summary>Shows <paramref name="dgv"/>'s visible columns and rows in a print preview dialog.</summary>
        public void PrintPreviewDataGridView(DataGridView dgv)
        {
            grid = dgv;
            columns = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !HideColumns.Contains(c.Name))
                .OrderBy(c => c.DisplayIndex).ToList();
            rows = dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && !r.IsNewRow).ToList();
            using (var doc = new PrintDocument { DocumentName = Title })
            using (var dlg = new PrintPreviewDialog { Document = doc })
            {
                doc.BeginPrint += (s, e) => nextRow = page = 0;
                doc.PrintPage += PrintPage;
                dlg.ShowDialog();
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            Font font = grid.DefaultCellStyle.Font ?? grid.Font;
            page++;
            using (var titleFont = new Font(font.FontFamily, 14, FontStyle.Bold))
            using (var headerFont = new Font(font, FontStyle.Bold))
            {
                var near = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                var far = new StringFormat(near) { Alignment = StringAlignment.Far };
                var header = new StringFormat(near) { Alignment = HeaderCellAlignment };
                float y = m.Top;
                float titleHeight = titleFont.GetHeight(g) + 4;
                if (PageNumbers)
                {
                    float pageY = PageNumberInHeader ? y : m.Bottom + 4;
                    g.DrawString("Page " + page, font, Brushes.Black, new RectangleF(m.Left, pageY, m.Width, titleHeight), far);
                }
                if (!string.IsNullOrEmpty(Title))
                {
                    g.DrawString(Title, titleFont, Brushes.Black, new RectangleF(m.Left, y, m.Width, titleHeight), new StringFormat(near) { Alignment = StringAlignment.Center });
                }
                y += titleHeight;

                float total = columns.Sum(c => c.Width);
                float rowHeight = font.GetHeight(g) + 6;
                DrawRow(g, y, rowHeight, m, total, c => c.HeaderText, headerFont, header, Brushes.LightGray);
                y += rowHeight;
                for (; nextRow < rows.Count && y + rowHeight <= m.Bottom; nextRow++, y += rowHeight)
                {
                    DataGridViewRow row = rows[nextRow];
                    DrawRow(g, y, rowHeight, m, total, c => Convert.ToString(row.Cells[c.Index].FormattedValue), font, near, null);
                }
            }
            e.HasMorePages = nextRow < rows.Count;
        }

        /// <summary>Draws one row of cells, each column as wide as its share of the page.</summary>
        private void DrawRow(Graphics g, float y, float height, Rectangle m, float total, Func<DataGridViewColumn, string> text,
            Font font, StringFormat format, Brush back)
        {
            float x = m.Left;
            foreach (DataGridViewColumn c in columns)
            {
                var cell = new RectangleF(x, y, c.Width * m.Width / total, height);
                if (back != null)
                {
                    g.FillRectangle(back, cell);
                }
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(text(c), font, Brushes.Black, RectangleF.Inflate(cell, -2, 0), format);
                x += cell.Width;
            }
        }
    }
}
