/*
 * Builds a board-ident record byte by byte and checks what Ident.Parse reads from it: the
 * versions, and text fields with the NUL and erased bytes after each text dropped. A record too
 * short to parse must give an ident with empty text and zero ids.
 */
using System;
using System.IO;
using System.Text;
using Dna2DLib;
using Xunit;

namespace Tests.Dna2DLib
{
    public class IdentTests
    {
        /// <summary>A board-ident record: four uint32, then text fields of 24, 24, 24, 24 and 64 bytes.</summary>
        private static byte[] Record(uint canId, uint fwVersion, uint blVersion, string dir, string serial)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(3u);
            writer.Write(canId);
            writer.Write(fwVersion);
            writer.Write(blVersion);
            // Each text is written NUL-terminated into a field of the given length that is
            // otherwise filled with 0xFF. The first field takes the DIR number, the third the
            // serial number and the last the detailed firmware version.
            foreach (var (text, length) in new[] { (dir, 24), ("10012345", 24), (serial, 24), ("", 24), ("1.5.0-g1234", 64) })
            {
                var field = new byte[length];
                for (var i = 0; i < length; i++) field[i] = 0xFF;
                var bytes = Encoding.ASCII.GetBytes(text);
                Array.Copy(bytes, field, bytes.Length);
                // A text that fills its field exactly gets no NUL, so that field is text all the
                // way through.
                if (bytes.Length < length) field[bytes.Length] = 0;
                writer.Write(field);
            }
            return stream.ToArray();
        }

        [Fact]
        public void IdentFieldsLoseErasedBytesAndAShortRecordGivesAnEmptyIdent()
        {
            // Text fields end in NUL then erased flash (0xFF), which is no valid UTF-8.
            var ident = Ident.Parse(new BinaryReader(new MemoryStream(Record(0x1A, 0x01000005, 0x0200000A, "DIR-9", "SN001"))));
            // The bootloader word 0x0200000A is expected to read as "2.10": 2 from its top byte
            // and 10 from its low byte.
            Assert.Equal("2.10", ident.BootLoaderVersion);
            Assert.Equal("SN001", ident.SerialNumber);
            Assert.Equal("DIR-9", ident.DIR_Number);
            Assert.Equal("1.5.0-g1234", ident.FwVersionDetail);
            Assert.Contains("BootLoaderVersion    = 2.10", ident.ToString());

            var cut = Ident.Parse(new BinaryReader(new MemoryStream(new byte[10])));
            Assert.Equal("", cut.SerialNumber);
            Assert.Equal(0u, cut.CanID);
        }
    }
}
