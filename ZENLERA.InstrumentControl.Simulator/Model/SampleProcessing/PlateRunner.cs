using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using WellNameFormatter = PriviNor.Shared.WellNameUtils;

namespace ZENLERA.InstrumentControl.Simulator.Model.SampleProcessing
{
    /// <summary>
    /// Replays recorded QLB files from one directory as the fluorescence output of a simulated
    /// well.
    /// </summary>
    public class PlateRunner : IPlateRunner
    {
        private readonly ILogger _logger;
        private readonly DirectoryInfo _simulatedDataDirectory;
        
        public PlateRunner(ILogger logger, DirectoryInfo simulatedDataDirectory)
        {
            _logger = logger;
            _simulatedDataDirectory = simulatedDataDirectory;
        }

        /// <summary>
        /// Provides the QLB fluorescence data needed to simulate a well run.
        /// </summary>
        /// <param name="wellIndex"></param>
        /// <returns>Tuple containing Amplitude Data and Voltage Data.</returns>
        public Tuple<ushort[], float[]> RunWell(int wellIndex, int numRows, int numColumns)
        {
            // Returns null when no file matches; otherwise returns the amplitude array, which is
            // empty if absent, and the voltage array, which may be null.
            _logger.LogMessage("Simulating run execution for well " + WellNameFormatter.GetWellName(wellIndex, numRows, numColumns));

            ushort[] ampData = null;
            float[] voltageData = null;
            var simFiles = _simulatedDataDirectory.GetFiles();
            // Row and column are zero based from the formatter, so one is added; for example A01
            // gives row 1, column 1.
            var row = WellNameFormatter.GetWellRow(wellIndex, numRows, numColumns) + 1; // Row numbering starts from 1 in QLB file naming
            var col = WellNameFormatter.GetWellColumn(wellIndex, numRows, numColumns) + 1; // Col numbering starts from 1 in QLB file naming
            var wellName = WellNameFormatter.GetWellName(wellIndex, numRows, numColumns);

            // Lookups run from most to least specific, and the first match wins. This one is a
            // case-insensitive suffix match on the well name plus _RAW.qlb.
            var qlb = simFiles.FirstOrDefault(f => f.Name.EndsWith(String.Format(CultureInfo.InvariantCulture, "{0}_RAW.qlb", wellName), true, CultureInfo.InvariantCulture));
            // file.qlb
            if (qlb == null)
            {
                qlb = simFiles.FirstOrDefault(f => f.Name == String.Format(CultureInfo.InvariantCulture, "{0}.qlb", wellName));
            }

            // row.col.qlb row: A01 => 1, col: A01 => 1
            if (qlb == null)
            {
                qlb = simFiles.FirstOrDefault(f => f.Name == String.Format(CultureInfo.InvariantCulture, "{0}.{1}.qlb", row, col));
            }

            // row._.qlb
            if (qlb == null)
            {
                qlb = simFiles.FirstOrDefault(f => f.Name == String.Format(CultureInfo.InvariantCulture, "{0}._.qlb", row));
            }

            // _.col.qlb
            if (qlb == null)
            {
                qlb = simFiles.FirstOrDefault(f => f.Name == String.Format(CultureInfo.InvariantCulture, "_.{0}.qlb", col));
            }

            if (qlb == null)
            {
                // Case-insensitive suffix match, so a file with any prefix before the well name
                // and .qlb is accepted here.
                qlb = simFiles.FirstOrDefault(f => f.Name.ToUpperInvariant().EndsWith(String.Format(CultureInfo.InvariantCulture, "{0}.QLB", wellName.ToUpperInvariant())));
            }

            // _.qlb
            if (qlb == null)
            {
                // A file named _.qlb is the catch-all used for every well that matched nothing
                // earlier.
                qlb = simFiles.FirstOrDefault(f => f.Name == "_.qlb");
            }

            if (qlb == null)
            {
                return null;
            }

            using (var fileReader = new BinaryReader(File.OpenRead(qlb.FullName)))
            {
                // File layout: 4 skipped bytes, then a 32-bit table-of-contents offset. At that
                // offset sits a 16-bit entry count followed by 12-byte entries.
                fileReader.ReadBytes(4); // EOT Prefix, skip it!
                var tableOffset = fileReader.ReadUInt32(); // Fetch Table of Contents Offset
                fileReader.BaseStream.Seek(tableOffset, SeekOrigin.Begin); // Seek to TOC
                var chunks = fileReader.ReadUInt16(); // Get the number of segments

                // Moves past the count so that tableOffset points at the first entry.
                tableOffset += sizeof(UInt16);
                for(UInt16 i = chunks; i > 0 ; --i) // Count down segments to determine case
                {
                    // Re-seeks each pass because reading chunk data moves the stream away from the
                    // table.
                    fileReader.BaseStream.Seek(tableOffset, SeekOrigin.Begin);
                    // Advance to the next 12-byte segment entry
                    tableOffset += 12;

                    var chunkId = fileReader.ReadUInt16(); // Read in segment Id
                    fileReader.ReadUInt16(); // Read in the Data Type
                    // The count is in elements, not bytes.
                    var rawDataCount = fileReader.ReadUInt32(); // Read in the count of collected data points
                    var rawDataOffset = fileReader.ReadUInt32(); // Read in the offset for the segment

                    switch (chunkId)
                    {
                        // Fetch the amplitude data
                        case 65010:
                            {
                                fileReader.BaseStream.Seek(rawDataOffset, SeekOrigin.Begin);
                                // Amplitudes are 16-bit, so the byte count is twice the element
                                // count. A short read leaves the tail of ampData zero.
                                var amp = fileReader.ReadBytes((int) rawDataCount*2);
                                ampData = new ushort[rawDataCount];
                                Buffer.BlockCopy(amp, 0, ampData, 0, amp.Length);
                            }
                            break;
                        // Fetch the voltage data
                        case 65006:
                            {
                                fileReader.BaseStream.Seek(rawDataOffset, SeekOrigin.Begin);
                                // Floats are read one at a time; a truncated file throws
                                // EndOfStreamException here.
                                voltageData = new float[rawDataCount];
                                for (var j = 0; j < rawDataCount; j++)
                                {
                                    voltageData[j] = fileReader.ReadSingle();
                                }
                            }
                            break;
                    }
                }
            }
            // Chunk ids 65010 and 65006 are the only ones read; other chunks are ignored. If a
            // chunk id repeats, the later one wins.
            var telemetryData = new Tuple<ushort[], float[]>(ampData ?? new ushort[0], voltageData);
            return telemetryData;
        }
    }
}
