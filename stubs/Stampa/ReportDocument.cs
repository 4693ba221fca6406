// Stand-in for Stampa.ReportDocument of the Stampa report library (served by no package
// registry): a printable page laid out by an XML template of text blocks and pictures, filled
// with parameters, printed through PrintDocument or written as PDF with PdfPig.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Stampa
{
    /// <summary>
    /// One-page report: the template (setXML) places text blocks, each showing a parameter, and
    /// named pictures on the page.
    /// </summary>
    public class ReportDocument : PrintDocument
    {
        private float pageWidth, pageHeight;
        private List<XElement> blocks = new List<XElement>();
        private readonly Dictionary<string, (Bitmap bitmap, bool keepAspectRatio)> pictures = new Dictionary<string, (Bitmap, bool)>();
        private Hashtable parameters = new Hashtable();

        /// <summary>
        /// Loads the template: a page element (width, height in points) holding text elements
        /// (parameter, x, y, width, size) and picture elements (name, x, y, width, height).
        /// </summary>
        public void setXML(string path)
        {
            XElement page = XDocument.Load(path).Root.Element("page");
            pageWidth = (float)page.Attribute("width");
            pageHeight = (float)page.Attribute("height");
            blocks = page.Elements().ToList();
        }

        /// <summary>
        /// Puts the bitmap in the template's picture of that name, keeping its proportions inside
        /// the picture's box or stretched to fill it.
        /// </summary>
        public void AddPicture(string name, Bitmap bitmap, bool keepAspectRatio)
        {
            pictures[name] = (bitmap, keepAspectRatio);
        }

        /// <summary>
        /// Values of the text blocks, by parameter name; the table is copied.
        /// </summary>
        public void SetParameters(Hashtable values)
        {
            parameters = new Hashtable(values);
        }

        private string Text(XElement block) => ((parameters[(string)block.Attribute("parameter")] as string) ?? "").Replace("\r\n", "\n");

        /// <summary>
        /// Box of a picture block, in points from the top left; null when no bitmap was added.
        /// </summary>
        private RectangleF? PictureBox(XElement block, out Bitmap bitmap)
        {
            bitmap = null;
            if (!pictures.TryGetValue((string)block.Attribute("name"), out var pic))
            {
                return null;
            }
            bitmap = pic.bitmap;
            var box = new RectangleF((float)block.Attribute("x"), (float)block.Attribute("y"), (float)block.Attribute("width"), (float)block.Attribute("height"));
            if (pic.keepAspectRatio)
            {
                float scale = System.Math.Min(box.Width / bitmap.Width, box.Height / bitmap.Height);
                box.Size = new SizeF(bitmap.Width * scale, bitmap.Height * scale);
            }
            return box;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            e.Graphics.PageUnit = GraphicsUnit.Point;
            foreach (XElement block in blocks)
            {
                if (block.Name == "text")
                {
                    using (var font = new Font(FontFamily.GenericSansSerif, (float)block.Attribute("size"), GraphicsUnit.Point))
                    {
                        float y = (float)block.Attribute("y");
                        e.Graphics.DrawString(Text(block), font, Brushes.Black, new RectangleF((float)block.Attribute("x"), y, (float)block.Attribute("width"), pageHeight - y));
                    }
                }
                else if (PictureBox(block, out Bitmap bitmap) is RectangleF box)
                {
                    e.Graphics.DrawImage(bitmap, box);
                }
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// Writes the page as a PDF file, text wrapped at word boundaries in the system's Arial or
        /// DejaVu Sans (Helvetica, a Standard 14 font, has no letters such as 'å'), else Helvetica.
        /// </summary>
        public void SerializeToPdfFile(string path)
        {
            var builder = new PdfDocumentBuilder();
            string ttf = new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"), "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf" }.FirstOrDefault(File.Exists);
            var font = ttf == null ? builder.AddStandard14Font(Standard14Font.Helvetica) : builder.AddTrueTypeFont(File.ReadAllBytes(ttf));
            var page = builder.AddPage(pageWidth, pageHeight);
            foreach (XElement block in blocks)
            {
                if (block.Name == "text")
                {
                    double size = (double)block.Attribute("size"), x = (double)block.Attribute("x"), width = (double)block.Attribute("width");
                    double y = pageHeight - (double)block.Attribute("y") - size;
                    foreach (string paragraph in Text(block).Split('\n'))
                    {
                        string line = "";
                        foreach (string word in paragraph.Split(' '))
                        {
                            string longer = line.Length == 0 ? word : line + " " + word;
                            var letters = page.MeasureText(longer, size, new PdfPoint(x, y), font);
                            if (line.Length > 0 && letters.Count > 0 && letters.Last().EndBaseLine.X - x > width)
                            {
                                page.AddText(line, size, new PdfPoint(x, y), font);
                                y -= size * 1.2;
                                longer = word;
                            }
                            line = longer;
                        }
                        page.AddText(line, size, new PdfPoint(x, y), font);
                        y -= size * 1.2;
                    }
                }
                else if (PictureBox(block, out Bitmap bitmap) is RectangleF box)
                {
                    using (var png = new MemoryStream())
                    {
                        bitmap.Save(png, ImageFormat.Png);
                        page.AddPng(png.ToArray(), new PdfRectangle(box.Left, pageHeight - box.Bottom, box.Right, pageHeight - box.Top));
                    }
                }
            }
            File.WriteAllBytes(path, builder.Build());
        }
    }
}
