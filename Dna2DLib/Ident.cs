/*
 * Decodes a fixed-layout identification record from a binary stream and renders it as aligned text
 * or CSV rows. Parse reads four 32-bit values and then five fixed-width text fields, and strips
 * padding characters from the text. If the stream ends inside the numeric header, it falls back to
 * an all-empty record. The raw version words stay private and surface only through FwVersion and
 * BootLoaderVersion, which split each word into major and minor parts. ToString and ToCsv list the
 * same nine fields in the same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dna2DLib
{
    public class Ident
    {
        public uint ConfigurationVersion { get; set; }
        public uint CanID { get; set; }
        /// <summary>
        /// Set only by Parse and read only through FwVersion.
        /// </summary>
        private uint FwVersionRaw { get; set; }
        private uint BootLoaderVersionRaw { get; set; }
        public string SerialNumber { get; set; }
        public string MaterialNumber{ get; set; }
        public string DIR_Number { get; set; }
        public string ModuleSerialNumber { get; set; }
        public string FwVersionDetail { get; set; }


        public string FwVersion { get
            {
                // The top 8 bits form the major number and the low 24 bits the minor, both in
                // decimal: 0x0300_0005 gives "3.5".
                var fwVersion = string.Format("{0}.{1}", FwVersionRaw >> 24, FwVersionRaw & 0x00FF_FFFF);
                return (fwVersion);
            }
        }
        public string BootLoaderVersion {
            get
            {
                var blVersion = string.Format("{0}.{1}", BootLoaderVersionRaw >> 24, BootLoaderVersionRaw & 0x00FF_FFFF);
                return (blVersion);
            }
        }

        
        /// <summary>
        /// Consumes 176 bytes in order: four little-endian uint32 values (16 bytes), four 24-byte
        /// text fields, then a 64-byte detail field. The reader is left after the record and is not
        /// disposed.
        /// </summary>
        public static Ident Parse(System.IO.BinaryReader reader)
        {
            var result = new Ident();
            try
            { 
                result.ConfigurationVersion = reader.ReadUInt32();
                result.CanID = reader.ReadUInt32();
                result.FwVersionRaw = reader.ReadUInt32();
                result.BootLoaderVersionRaw = reader.ReadUInt32();
                // ReadBytes returns a shorter array instead of throwing at end of stream. A record
                // cut off in this region therefore yields truncated strings rather than reaching
                // the catch path.
                result.DIR_Number = DotNet.Utils.Conversion.ConvertToString(reader.ReadBytes(24).ToArray());
                result.MaterialNumber = DotNet.Utils.Conversion.ConvertToString(reader.ReadBytes(24).ToArray());
                result.SerialNumber = DotNet.Utils.Conversion.ConvertToString(reader.ReadBytes(24).ToArray());
                result.ModuleSerialNumber = DotNet.Utils.Conversion.ConvertToString(reader.ReadBytes(24).ToArray());
                result.FwVersionDetail = DotNet.Utils.Conversion.ConvertToString(reader.ReadBytes(64).ToArray());

                // Removes NUL padding and U+FFFD characters anywhere in the string, not only at
                // its end.
                result.DIR_Number = result.DIR_Number.Replace("\0", string.Empty);
                result.DIR_Number = result.DIR_Number.Replace("\uFFFD", string.Empty);
                result.MaterialNumber = result.MaterialNumber.Replace("\0", string.Empty);
                result.MaterialNumber = result.MaterialNumber.Replace("\uFFFD", string.Empty);
                result.SerialNumber = result.SerialNumber.Replace("\0", string.Empty);
                result.SerialNumber = result.SerialNumber.Replace("\uFFFD", string.Empty);
                result.ModuleSerialNumber = result.ModuleSerialNumber.Replace("\0", string.Empty);
                result.ModuleSerialNumber = result.ModuleSerialNumber.Replace("\uFFFD", string.Empty);
                result.FwVersionDetail = result.FwVersionDetail.Replace("\0", string.Empty);
                result.FwVersionDetail = result.FwVersionDetail.Replace("\uFFFD", string.Empty);

                // CanID 26 gives "Unknown_0x1A", and X2 pads single digits, so 5 gives
                // "Unknown_0x05".
                if(result.DIR_Number == "")
                    result.DIR_Number = "Unknown_0x" + result.CanID.ToString("X2");
            }
            catch(EndOfStreamException)
            {
                // Every field is reset, including values already read, so a partial header never
                // shows up in the result. DIR_Number stays empty here, without the Unknown
                // fallback.
                result.ConfigurationVersion = 0;
                result.CanID = 0;
                result.FwVersionRaw = 0;
                result.BootLoaderVersionRaw = 0;
                result.DIR_Number = "";
                result.MaterialNumber = "";
                result.SerialNumber = "";
                result.ModuleSerialNumber = "";
                result.FwVersionDetail = "";
            }

            return (result);
        }

        public override string ToString()
        {
            // "ConfigurationVersion" has 20 characters, so a width of 21 leaves at least one space
            // before every "=" and lines them up.
            int padWitdh = 21;
            var lines = new System.Collections.Generic.List<string>()
                {
                    "ConfigurationVersion".PadRight(padWitdh) + "= " + ConfigurationVersion,
                    "CanID".PadRight(padWitdh) + "= 0x" + CanID.ToString("X2"),
                    "FwVersion".PadRight(padWitdh) + "= " + FwVersion,
                    "BootLoaderVersion".PadRight(padWitdh) + "= " + BootLoaderVersion,
                    "DIR_Number".PadRight(padWitdh) + "= " + DIR_Number,
                    "MaterialNumber".PadRight(padWitdh) + "= " + MaterialNumber,
                    "SerialNumber".PadRight(padWitdh) + "= " + SerialNumber,
                    "ModuleSerialNumber".PadRight(padWitdh) + "= " + ModuleSerialNumber,
                    "FwVersionDetail".PadRight(padWitdh) + "= " + FwVersionDetail,
                };
            // The first line gets its tab from the prefix and each later line from the separator.
            // The result is tab-indented, CRLF-separated lines with no trailing newline.
            var response = "\t" + string.Join("\r\n\t", lines);

            return (response);
        }
        /// <summary>
        /// Each entry is one name,value row with no header. Values are written as-is, and CanID
        /// uses the same 0x hex form as ToString.
        /// </summary>
        public IEnumerable<string> ToCsv()
        {
            var values = new List<string> { "ConfigurationVersion," + ConfigurationVersion,
                                            "CanID,0x" + CanID.ToString("X2"),
                                            "FwVersion," + FwVersion,
                                            "BootLoaderVersion," + BootLoaderVersion,
                                            "DIR_Number," + DIR_Number,
                                            "MaterialNumber," + MaterialNumber,
                                            "SerialNumber," + SerialNumber,
                                            "ModuleSerialNumber," + ModuleSerialNumber,
                                            "FwVersionDetail," + FwVersionDetail,
            };

            return (values);
        }

    }
}
