// Stand-in for ComponentOne's C1.C1Pdf.C1PdfDocument (commercial PDF writer), with the members Dna2DLib's report
// classes use. The pages are written with PDFsharp; text is measured, wrapped at word boundaries and placed in
// points (1/72 inch) from the page's top left corner, as C1Pdf does. Where no system font can be had (Mono on
// Linux) PDFsharp's built-in fail-safe fonts are used.
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace C1.C1Pdf
{
    public class C1PdfDocument
    {
        private readonly PdfDocument _document = new PdfDocument();
        private readonly SizeF _pageSize;
        private XGraphics _graphics;

        static C1PdfDocument()
        {
            if (GlobalFontSettings.FallbackFontResolver == null)
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        /// <summary>A document of US Letter pages (612 x 792 points).</summary>
        public C1PdfDocument() : this(new SizeF(612, 792))
        {
        }

        public C1PdfDocument(SizeF pageSize)
        {
            _pageSize = pageSize;
            NewPage();
        }

        /// <summary>The whole current page, in points.</summary>
        public RectangleF PageRectangle => new RectangleF(PointF.Empty, _pageSize);

        public void NewPage()
        {
            _graphics?.Dispose();
            var page = _document.AddPage();
            page.Width = XUnit.FromPoint(_pageSize.Width);
            page.Height = XUnit.FromPoint(_pageSize.Height);
            _graphics = XGraphics.FromPdfPage(page);
        }

        /// <summary>The size of the text on one line per line break.</summary>
        public SizeF MeasureString(string text, Font font)
        {
            return MeasureString(text, font, float.MaxValue);
        }

        /// <summary>The size of the text when wrapped to the width.</summary>
        public SizeF MeasureString(string text, Font font, float width)
        {
            var xFont = ToXFont(font);
            var lines = Wrap(text, xFont, width);
            var lineWidth = 0.0;
            foreach (var line in lines)
                lineWidth = Math.Max(lineWidth, _graphics.MeasureString(line, xFont).Width);
            return new SizeF((float)lineWidth, (float)(lines.Count * xFont.GetHeight()));
        }

        public void DrawString(string text, Font font, Brush brush, RectangleF rectangle)
        {
            DrawString(text, font, brush, rectangle, new StringFormat());
        }

        /// <summary>Draws the text wrapped to the rectangle's width, top down, aligned as the format says.</summary>
        public void DrawString(string text, Font font, Brush brush, RectangleF rectangle, StringFormat format)
        {
            var xFont = ToXFont(font);
            var color = (brush as SolidBrush)?.Color ?? Color.Black;
            var xBrush = new XSolidBrush(XColor.FromArgb(color.A, color.R, color.G, color.B));
            var y = (double)rectangle.Top;
            foreach (var line in Wrap(text, xFont, rectangle.Width))
            {
                var lineWidth = _graphics.MeasureString(line, xFont).Width;
                var x = (double)rectangle.Left;
                if (format.Alignment == StringAlignment.Center) x += (rectangle.Width - lineWidth) / 2;
                else if (format.Alignment == StringAlignment.Far) x += rectangle.Width - lineWidth;
                _graphics.DrawString(line, xFont, xBrush, new XPoint(x, y), XStringFormats.TopLeft);
                y += xFont.GetHeight();
            }
        }

        public void Save(string fileName)
        {
            _graphics?.Dispose();
            _graphics = null;
            _document.Save(fileName);
        }

        private static XFont ToXFont(Font font)
        {
            var style = XFontStyleEx.Regular;
            if (font.Bold) style |= XFontStyleEx.Bold;
            if (font.Italic) style |= XFontStyleEx.Italic;
            return new XFont(font.FontFamily.Name, font.SizeInPoints, style);
        }

        /// <summary>Splits at line breaks, then breaks each line between words (or inside a too long word) to fit the width.</summary>
        private List<string> Wrap(string text, XFont font, double width)
        {
            var result = new List<string>();
            foreach (var paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                var line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    var candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && _graphics.MeasureString(candidate, font).Width > width)
                    {
                        result.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = candidate;
                    }
                    // A word wider than the whole width is broken between characters.
                    while (line.Length > 1 && _graphics.MeasureString(line, font).Width > width)
                    {
                        var fit = line.Length - 1;
                        while (fit > 1 && _graphics.MeasureString(line.Substring(0, fit), font).Width > width) fit--;
                        result.Add(line.Substring(0, fit));
                        line = line.Substring(fit);
                    }
                }
                result.Add(line);
            }
            return result;
        }
    }
}
