using System.Collections.Generic;
using System.Drawing;

using C1.C1Pdf;

namespace Dna2DLib
{
    /// <summary>
    /// Collects lines of text and lays them out top to bottom on pages, starting a new page when
    /// the next line would cross the bottom margin.
    /// </summary>
    public class PdfReportGenerator
    {
        private List<string> _reportBuffer;

        public PdfReportGenerator()
        {
            _reportBuffer=new List<string>();
        }

        public void AddLine(string lineOfText)
        {
            _reportBuffer.Add(lineOfText);
        }

        #region Pdf Related Variables

        private C1PdfDocument _pdf;
        private RectangleF    _rcPage;
        private Font          _font;
        #endregion

        public void SavePdf(string path)
        {
            // create a document
            _pdf = new C1PdfDocument();

            // inflate page rectangle (we'll use this as a margin)
            var rcPage = _pdf.PageRectangle;
            // Leaves a 36-point margin on every side, which is half an inch at 72 points per inch.
            rcPage.Inflate(-36, -36);

            // use this font
            _font = new Font("Arial", 8F);

            // start w/top left rectangle
            var rc = rcPage;

            // write the text into the document:
            foreach (string s in _reportBuffer)
            {
                // Measuring at the margin width gives the height of the line once wrapped, so long
                // lines take more vertical space.
                var sz = _pdf.MeasureString(s, _font, rc.Width);
                rc.Height = sz.Height;

                // check to see if this goes outside the page bounds
                if (rc.Bottom > rcPage.Bottom)
                {
                    // into the next page
                    _pdf.NewPage();

                    // and back to the top
                    rc.Y = rcPage.Top;
                }

                // write it
                _pdf.DrawString(s, _font, Brushes.Black, rc);

                // advance
                rc.Offset(0, rc.Height);
            }

            // save document to file
            _pdf.Save(path);
        }
    }
}
