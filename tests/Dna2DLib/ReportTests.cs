/*
 * Fills a PdfReportGenerator with 150 lines, saves it to a temporary file and checks that the file
 * is a PDF with at least two pages.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Dna2DLib;
using Xunit;

namespace Tests.Dna2DLib
{
    public class ReportTests
    {
        [Fact]
        public void LongReportIsSavedAsAPdfOfSeveralPages()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            try
            {
                var report = new PdfReportGenerator();
                for (var i = 0; i < 150; i++)
                    report.AddLine("Step " + i + ": measured value within limits");
                report.SavePdf(path);

                var text = Encoding.ASCII.GetString(File.ReadAllBytes(path));
                Assert.StartsWith("%PDF-", text);
                // 150 lines of 8 pt text need more than one 720 pt high page.
                Assert.True(Regex.Matches(text, @"/Type\s*/Page[^s]").Count >= 2);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
