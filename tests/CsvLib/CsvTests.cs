/*
 * Checks the CSV table type end to end. Cells set by [row, column] are written to a file or a
 * stream and read back by FromFile or FromStream, with commas, quotes and line breaks kept inside
 * cells. A table made with true grows when written past its edge, while a fixed-size one throws.
 */
using System.IO;
using CsvLib;
using Xunit;

namespace Tests.CsvLib
{
    public class CsvTests
    {
        [Fact]
        public void TableWrittenToFileReadsBackWithQuotedCells()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            var csv = new CSV(true);
            csv[0, 0] = "Step";
            csv[0, 1] = "Result";
            csv[1, 0] = "Compare, number";
            csv[1, 1] = "say \"ok\"";
            // These three cells hold a comma, quotes or a CR LF, and each must come back whole
            // even though those characters also delimit cells and rows.
            csv[2, 0] = "line\r\nbreak";
            csv.Write(path);

            var back = CSV.FromFile(path);
            File.Delete(path);

            Assert.Equal(3, back.Rows.Count);
            Assert.Equal(2, back.Columns.Count);
            Assert.Equal("Compare, number", back[1, 0]);
            Assert.Equal("say \"ok\"", back[1, 1]);
            Assert.Equal("line\r\nbreak", back[2, 0]);
            // Row 2 only ever had column 0 set, so its second cell reads back as an empty string.
            Assert.Equal("", back[2, 1]);
        }

        [Fact]
        public void QuoteOnlyAndEmptyQuotedCellsAndLineFeedRowsReadBack()
        {
            var csv = new CSV(true);
            csv[0, 0] = "\"";
            csv[0, 1] = "x";
            var written = new MemoryStream();
            csv.Write(written);

            var back = CSV.FromStream(new MemoryStream(written.ToArray()));
            Assert.Equal("\"", back[0, 0]);
            Assert.Equal("x", back[0, 1]);

            // Rows are split here by a bare LF, and "" is an empty quoted cell rather than a
            // quote, so row 0 keeps three cells: a, empty and b.
            var lineFeeds = CSV.FromStream(new MemoryStream(System.Text.Encoding.ASCII.GetBytes("a,\"\",b\nc,d,e")));
            Assert.Equal(2, lineFeeds.Rows.Count);
            Assert.Equal("", lineFeeds[0, 1]);
            Assert.Equal("b", lineFeeds[0, 2]);
            Assert.Equal("c", lineFeeds[1, 0]);
        }

        [Fact]
        public void ReadingOutsideTheTableThrowsUnlessItCanResize()
        {
            var fixedTable = new CSV(1, 1, false);
            Assert.Throws<System.IndexOutOfRangeException>(() => fixedTable[1, 0]);
            Assert.Throws<System.IndexOutOfRangeException>(() => fixedTable[0, 1] = "x");

            var growing = new CSV(true);
            // Reading past the edge of a growing table gives an empty string and adds no rows.
            // Only writing grows it, here to 3 rows and 2 columns for cell [2, 1].
            Assert.Equal("", growing[4, 4]);
            Assert.Equal(0, growing.Rows.Count);
            growing[2, 1] = "x";
            Assert.Equal(3, growing.Rows.Count);
            Assert.Equal(2, growing.Columns.Count);
        }
    }
}
