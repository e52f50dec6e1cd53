/*
 * Writes Intel HEX files built from single records and checks what IntelHex makes of them. It must
 * load data split across a 64 KiB boundary by extended linear address records, find its address
 * range and CRC, and save it back unchanged. It must also count and report damaged lines and a
 * missing end record.
 */
using System.IO;
using JLink;
using Xunit;

namespace Tests.JLink
{
    public class IntelHexTests
    {
        /// <summary>
        /// Builds one Intel HEX line: ':' then the byte count, address, type and data in hex, then
        /// a checksum that makes all bytes sum to 0 mod 256. For example, Record(0, 0x01) sums to 1
        /// and gives ':00000001FF'.
        /// </summary>
        private static string Record(ushort address, byte type, params byte[] data)
        {
            var sum = data.Length + (address >> 8) + (address & 0xFF) + type;
            var text = ":" + data.Length.ToString("X2") + address.ToString("X4") + type.ToString("X2");
            foreach (var b in data) { text += b.ToString("X2"); sum += b; }
            return text + ((byte)(0x100 - sum % 256)).ToString("X2");
        }

        [Fact]
        public void ImageAcrossA64kBoundaryRoundTripsWithItsCrc()
        {
            var source = Path.GetTempFileName();
            var copy = Path.GetTempFileName();
            try
            {
                // The type 04 records set the upper address half to 0x0800 and then 0x0801, so the
                // two data records cover 0x0800FFFC-0x0800FFFF and 0x08010000-0x08010003. The type
                // 05 record gives a start address, and type 01 ends the file.
                File.WriteAllLines(source, new[]
                {
                    Record(0, 0x04, 0x08, 0x00),
                    Record(0xFFFC, 0x00, 0x78, 0x56, 0x34, 0x12),
                    Record(0, 0x04, 0x08, 0x01),
                    Record(0x0000, 0x00, 0x01, 0x02, 0x03, 0x04),
                    Record(0, 0x05, 0x08, 0x00, 0x01, 0x01),
                    Record(0, 0x01),
                });
                var image = new IntelHex();
                Assert.True(image.Load(source));
                // The expected start is the lowest data address, not the address in the type 05
                // record.
                Assert.Equal(0x0800FFFCu, image.GetStartAddress());
                Assert.Equal(0x08010003u, image.GetEndAddress());
                // The STM32 CRC unit gives 0xDF8A8A2B for the one word 0x12345678.
                Assert.Equal(0xDF8A8A2Bu, image.CalculateCRC32(0x0800FFFC, 0x0800FFFF));
                image.Save(copy);

                var back = new IntelHex();
                Assert.True(back.Load(copy));
                Assert.Equal(0x08010003u, back.GetEndAddress());
                // The saved copy must hold the same bytes across the boundary, checked by a CRC
                // over the whole range.
                Assert.Equal(image.CalculateCRC32(0x0800FFFC, 0x08010003), back.CalculateCRC32(0x0800FFFC, 0x08010003));
            }
            finally
            {
                File.Delete(source);
                File.Delete(copy);
            }
        }

        [Fact]
        public void DamagedRecordsAreReportedAsErrors()
        {
            var path = Path.GetTempFileName();
            try
            {
                var good = Record(0x0100, 0x00, 0x11, 0x22);
                // Only the last two hex digits, the checksum, are replaced.
                var badChecksum = good.Substring(0, good.Length - 2) + "00";
                File.WriteAllLines(path, new[] { badChecksum, "garbage" });
                var image = new IntelHex();
                Assert.False(image.Load(path));
                // There are three errors: the bad checksum, the line that is no record, and the
                // missing end-of-file record. GetNextError returns them in that order.
                Assert.Equal(3, image.GetErrorCount());
                Assert.Contains("checksum", image.GetNextError());
                Assert.Contains("Line 2", image.GetNextError());
                Assert.Equal("No end-of-file record", image.GetNextError());
                // The data of the record with the bad checksum is expected not to be kept.
                Assert.False(image.AddressInRange(0x0100));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
