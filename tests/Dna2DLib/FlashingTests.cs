/*
 * Checks that a serial number is written into an Intel HEX image together with a sector CRC, and
 * that flashing rejects a missing or malformed image. WriteImage fills one sector of a temp file
 * with a known byte pattern. Each test patches that file, reloads it with IntelHex and compares
 * its bytes with the pattern to see where writing stopped, deleting its temp files in finally.
 */
using System;
using System.IO;
using Dna2DLib;
using JLink;
using Xunit;

namespace Tests.Dna2DLib
{
    public class FlashingTests
    {
        private const uint SectorStart = 0x0800_4000;
        private const uint SerialAddress = SectorStart + 276;
        /// <summary>
        /// The CRC word is the sector's last four bytes: 0x0800_4000 + 16384 - 4 = 0x0800_7FFC.
        /// </summary>
        private const uint CrcAddress = SectorStart + 16 * 1024 - 4;

        /// <summary>A firmware image filling the serial-number sector with a byte pattern.</summary>
        private static string WriteImage()
        {
            var image = new IntelHex();
            for (uint a = SectorStart; a <= CrcAddress + 3; a++)
                image.InsertData((byte)(a * 7), a);
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".hex");
            image.Save(path);
            return path;
        }

        [Fact]
        public void SerialNumberIsPatchedIntoTheImageWithItsCrc()
        {
            var source = WriteImage();
            string output = null;
            try
            {
                output = Flashing.PatchImageWithSerialNumber(source, "SN-4711");

                Assert.EndsWith(".WithSerial.hex", output);
                var patched = new IntelHex();
                Assert.True(patched.Load(output));
                Assert.Equal((byte)'S', patched.GetData(SerialAddress));
                Assert.Equal((byte)'1', patched.GetData(SerialAddress + 6));
                // The seven characters of SN-4711 fill bytes 0 to 6, and the rest of the 128-byte
                // field, up to byte 127, is expected to be 0xFF.
                Assert.Equal(0xFF, patched.GetData(SerialAddress + 7));
                Assert.Equal(0xFF, patched.GetData(SerialAddress + 127));
                // Byte 128 lies past the field and keeps the pattern; unchecked allows the cast of
                // the out-of-range constant to byte.
                Assert.Equal(unchecked((byte)((SerialAddress + 128) * 7)), patched.GetData(SerialAddress + 128));

                // The CRC covers the sector up to the byte before the stored word.
                var crc = patched.CalculateCRC32(SectorStart, CrcAddress - 1);
                var stored = BitConverter.ToUInt32(new[] { patched.GetData(CrcAddress), patched.GetData(CrcAddress + 1),
                    patched.GetData(CrcAddress + 2), patched.GetData(CrcAddress + 3) }, 0);
                Assert.Equal(crc, stored);
            }
            finally
            {
                File.Delete(source);
                // output stays null when patching throws.
                if (output != null) File.Delete(output);
            }
        }

        [Fact]
        public void SerialNumberTakesTheSpaceItIsGiven()
        {
            var source = WriteImage();
            try
            {
                var helper = new SerialNumberHelper();
                helper.LoadImage(source);
                // SN-1 takes 4 of the 16 bytes, so byte 15 is padding and byte 16 must keep the
                // pattern.
                helper.SetSerialNumber("SN-1", SerialAddress, 16);
                helper.SetSerialNumber("SN-2", SerialAddress + 1024, 200);
                helper.SaveImage(source);

                var patched = new IntelHex();
                Assert.True(patched.Load(source));
                Assert.Equal(0xFF, patched.GetData(SerialAddress + 15));
                Assert.Equal(unchecked((byte)((SerialAddress + 16) * 7)), patched.GetData(SerialAddress + 16));
                Assert.Equal(0xFF, patched.GetData(SerialAddress + 1024 + 199));
            }
            finally
            {
                File.Delete(source);
            }
        }

        [Fact]
        public void FlashingStopsOnAMissingOrUnreadableImage()
        {
            Assert.Throws<FileNotFoundException>(() =>
                Flashing.FlashFirmware(Path.Combine(Path.GetTempPath(), "missing.hex"), Flashing.JLinkDeviceTypes.STM32F415RG));

            var path = Path.GetTempFileName();
            var image = WriteImage();
            try
            {
                File.WriteAllText(path, "not a hex file\n");
                // Assert.Throws needs the exact type, so a subclass of SystemException would fail
                // here.
                var e = Assert.Throws<SystemException>(() => Flashing.FlashFirmware(path, Flashing.JLinkDeviceTypes.STM32F415RG));
                Assert.Equal("Error during download: UnknownFileFormat", e.Message);

                Flashing.FlashFirmware(image, Flashing.JLinkDeviceTypes.STM32F415RG);
            }
            finally
            {
                File.Delete(path);
                File.Delete(image);
            }
        }
    }
}
