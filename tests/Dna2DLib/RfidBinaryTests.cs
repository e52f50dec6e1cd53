/*
 * Builds RFID tag images from a JSON field template, parses them back, and checks field lengths,
 * defaults, overrides and the CRC. Only the requested header's fields go into the image, and
 * stored date bytes are decoded by RfidConverters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Dna2DLib;
using Xunit;

namespace Tests.Dna2DLib
{
    public class RfidBinaryTests
    {
        private const string Template = @"{
            ""HeaderRO"": {
                ""Version"": { ""Type"": ""BYTE"", ""Default"": 1 },
                ""CRC15"": {
                    ""Serial"": { ""Type"": ""UINT32"", ""Default"": 1234 },
                    ""Name"": { ""Type"": ""BINARY"", ""Default"": [65, 66], ""Length"": 4 },
                    ""Made"": { ""Type"": ""DATE"", ""Default"": ""20240131"", ""Length"": 8 },
                    ""Gain"": { ""Type"": ""FLOAT"", ""Default"": 1.5 }
                }
            },
            ""HeaderRW"": { ""Count"": { ""Type"": ""UINT16"", ""Default"": 7 } }
        }";

        [Fact]
        public void TagImageFromTemplateParsesBackAndCarriesItsCrc()
        {
            // The dictionary overrides a template default by field name, so Serial becomes 99
            // instead of 1234.
            var generator = new RfidBinaryGenerator(new Dictionary<string, object> { { "Serial", 99 } });
            var image = generator.FromJson(Template, RfidBinaryGenerator.RfidDataType.RO);

            // 1 byte for Version, 2 more bytes, then Serial 4, Name 4, Made 8 and Gain 4, making
            // 23 in all; HeaderRW's Count is not in an RO image.
            Assert.Equal(1 + 2 + 4 + 4 + 8 + 4, image.Length);
            Assert.True(generator.IsCrcValid(Template, image, RfidBinaryGenerator.RfidDataType.RO));

            var content = new RfidBinaryParser().FromBinary(image, Template, RfidBinaryParser.RfidDataType.RO);
            Assert.Equal((byte)1, content["Version"]);
            Assert.Equal(99u, content["Serial"]);
            // A BINARY default shorter than its Length is padded with zeros up to it.
            Assert.Equal(new byte[] { 65, 66, 0, 0 }, content["Name"]);
            Assert.Equal(new DateTime(2024, 1, 31), RfidConverters.DecodeDate((byte[])content["Made"]));
            Assert.Equal(1.5f, content["Gain"]);

            // Offset 5 falls inside Serial (offsets 3 to 6), so one flipped bit must make the
            // stored CRC disagree.
            image[5] ^= 0x01;
            Assert.False(generator.IsCrcValid(Template, image, RfidBinaryGenerator.RfidDataType.RO));
        }

        [Fact]
        public void DateFieldsTakeTheirDeclaredLength()
        {
            // Padded holds an 8-character date in 10 bytes and Long a 10-character one in 8 bytes;
            // each must take exactly its Length.
            const string dates = @"{ ""HeaderRO"": { ""CRC15"": {
                ""Padded"": { ""Type"": ""DATE"", ""Default"": ""20240131"", ""Length"": 10 },
                ""Long"": { ""Type"": ""DATE"", ""Default"": ""2024013112"", ""Length"": 8 },
                ""After"": { ""Type"": ""UINT16"", ""Default"": 7 } } } }";
            var image = new RfidBinaryGenerator().FromJson(dates, RfidBinaryGenerator.RfidDataType.RO);

            Assert.Equal(2 + 10 + 8 + 2, image.Length);
            var content = new RfidBinaryParser().FromBinary(image, dates, RfidBinaryParser.RfidDataType.RO);
            Assert.Equal(new DateTime(2024, 1, 31), RfidConverters.DecodeDate((byte[])content["Padded"]));
            // Long keeps only its first 8 characters, which still decode to the same date.
            Assert.Equal(new DateTime(2024, 1, 31), RfidConverters.DecodeDate((byte[])content["Long"]));
            // After is read at the right offset only if both date fields used their declared
            // lengths.
            Assert.Equal((ushort)7, content["After"]);

            // The stored text is year, month, day whatever the machine's culture.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // en-GB writes dates day before month, so a culture-dependent parse would go wrong
                // here.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                Assert.Equal(new DateTime(2024, 1, 31), RfidConverters.DecodeDate((byte[])content["Padded"]));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void EncryptedTemplatesAreNotDecrypted()
        {
            var path = Path.GetTempFileName();
            try
            {
                // GetTempFileName creates the file empty, so the path exists when DecryptTemplate
                // runs.
                Assert.Throws<NotSupportedException>(() => new RfidBinaryGenerator().DecryptTemplate(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
