using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;

using C1.C1Pdf;

namespace Dna2DLib
{
    /// <summary>
    /// Class to generate reports in PDF format. Usage: instantiate the class, add centered text, tubes/wells etc and save it at the end.
    /// </summary>
    public class ReportPdf
    {
        #region Private Variables
        #region Pdf Related
        /// <summary>
        /// A document is built page by page and written only when SavePdf is called.
        /// </summary>
        private C1PdfDocument _pdf;

        // rectangles/points for interest
        private RectangleF _rcPage;     // whole page
        private RectangleF _rcMargins;  // margin around raster pattern
        private PointF     _pageCenter; // defines center of raster pattern

        private string _reportFileName;
        #endregion
        #endregion

        private string  _subFolder;

        private float FontSize { get; set; }
        private float MarginBetweenElements { get; set; }
        private Font   Font      { get; set; }

        public ReportPdf(string operatorName, string itemName, string itemSerialNumber, string title, string subFolder = "")
        {
            FontSize = 12f;
            MarginBetweenElements = 16f;
            Font     = new Font(FontFamily.GenericSansSerif, FontSize);


            // The page size is fixed at 850 by 1100 points.
            _pdf = new C1PdfDocument(new SizeF(850, 1100));

            // get page rectangle
            _rcPage = _pdf.PageRectangle;

            // define margins
            _rcMargins = _rcPage;
            _rcMargins.Inflate(-30, -30);

            // calculate page center
            _pageCenter = new PointF(_rcPage.Left + _rcPage.Width / 2.0f, _rcPage.Top + _rcPage.Height / 2.0f);

            var time = DateTime.Now;
            // "hh" is the 12-hour clock with no AM or PM, so reports made twelve hours apart on
            // the same day get the same name and the later one overwrites the earlier.
            _reportFileName = title + "_" + time.ToString("yyyy-MM-dd_hh-mm-ss") + ".pdf";

            var Headline = new List<string>
            {
                title,
                "",
                "Date:  " + time.ToString("yyyy/MM/dd"),
                "Time:  " + time.ToString("HH:mm:ss"),
                "",
                "Operator:  " + operatorName,
                "",
                itemName + " Serial Number:  " + itemSerialNumber,
            };

            _subFolder = subFolder;

            // The header block is centred horizontally and then moved 450 points up from the
            // middle. On a 1040-point-high margin area whose centre is at 550, a short block ends
            // up near the top.
            AddCenteredText(Headline, -450);
        }

        /// <summary>
        /// Adds specified collection of strings to the document in the center
        /// </summary>
        /// <param name="text"></param>
        public void AddCenteredText(IEnumerable<string> text, int verticalOffset=0)
        {
            // Aggregate throws InvalidOperationException on an empty collection, so at least one
            // line is needed.
            var allTextString = text.Aggregate((sofar, next) => sofar + "\r\n" + next);
            var stringSize    = _pdf.MeasureString(allTextString, Font);

            // The names of these two variables are swapped: the first holds half the width and the
            // second holds half the height. The position works out correctly because each is used
            // that way below.
            var halfStrSizeHeight = stringSize.Width / 2.0f;
            var halfStrSizeWidth  = stringSize.Height / 2.0f;
            var left              = _rcMargins.Left + _rcMargins.Width / 2.0f;
            var top               = _rcMargins.Top + _rcMargins.Height / 2.0f;

            _pdf.DrawString(allTextString, Font, Brushes.Black, new RectangleF(left - halfStrSizeHeight, top - halfStrSizeWidth + verticalOffset, stringSize.Width, stringSize.Height),
                new StringFormat { Alignment = StringAlignment.Near });
        }

        /// <summary>
        /// Moves document to the new page
        /// </summary>
        public void NewPage()
        {
            _pdf.NewPage();
        }

        /// <summary>
        /// Saves the current document in a file
        /// </summary>
        public void SavePdf(string path="")
        {
            // An empty path means the report is saved under the report base directory and the sub
            // folder. Otherwise it is saved directly in the given folder, and the sub folder is
            // ignored.
            if (path == "")
                _pdf.Save(Path.Combine(Utils.MTS_REPORT_BASE_DIR, _subFolder, _reportFileName));
            else
                _pdf.Save(Path.Combine(path, _reportFileName));


        }
    }
}
