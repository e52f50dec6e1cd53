using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace JLink
{
    /// <summary>
    /// An Intel HEX image held as address → byte. Load reads data (00), end-of-file (01), extended segment (02),
    /// start segment (03), extended linear (04) and start linear (05) records; problems found while reading are
    /// queued and read with GetErrorCount/GetNextError. AddressInRange moves a cursor that GetData()/SetData(byte)
    /// then use. Save writes 16 data bytes a line with extended linear address records.
    /// </summary>
    public class IntelHex
    {
        private const int BytesPerLine = 16;

        private readonly SortedDictionary<uint, byte> _data = new SortedDictionary<uint, byte>();
        private readonly Queue<string> _errors = new Queue<string>();
        private uint _cursor;
        private uint? _startLinearAddress;
        private uint? _startSegmentAddress;

        /// <summary>Reads the file into a new image; returns false when errors were found.</summary>
        public bool Load(string fileName)
        {
            _data.Clear();
            _errors.Clear();
            _startLinearAddress = null;
            _startSegmentAddress = null;

            uint upperAddress = 0;
            var lineNumber = 0;
            var endFound = false;
            foreach (var rawLine in File.ReadLines(fileName))
            {
                lineNumber++;
                var line = rawLine.Trim();
                if (line.Length == 0) continue;
                if (endFound)
                {
                    AddError(lineNumber, "record after end-of-file record");
                    break;
                }
                var record = ParseRecord(line, lineNumber);
                if (record == null) continue;

                var type = record[3];
                var payload = new byte[record[0]];
                Array.Copy(record, 4, payload, 0, payload.Length);
                var offset = (uint)((record[1] << 8) | record[2]);
                switch (type)
                {
                    case 0x00:
                        for (uint i = 0; i < payload.Length; i++)
                            _data[upperAddress + offset + i] = payload[i];
                        break;
                    case 0x01:
                        endFound = true;
                        break;
                    case 0x02:
                        if (payload.Length != 2) { AddError(lineNumber, "bad extended segment address record"); break; }
                        upperAddress = (uint)((payload[0] << 8) | payload[1]) << 4;
                        break;
                    case 0x03:
                        if (payload.Length != 4) { AddError(lineNumber, "bad start segment address record"); break; }
                        _startSegmentAddress = ToUInt32BigEndian(payload);
                        break;
                    case 0x04:
                        if (payload.Length != 2) { AddError(lineNumber, "bad extended linear address record"); break; }
                        upperAddress = (uint)((payload[0] << 8) | payload[1]) << 16;
                        break;
                    case 0x05:
                        if (payload.Length != 4) { AddError(lineNumber, "bad start linear address record"); break; }
                        _startLinearAddress = ToUInt32BigEndian(payload);
                        break;
                    default:
                        AddError(lineNumber, "unknown record type " + type.ToString("X2"));
                        break;
                }
            }
            if (!endFound) _errors.Enqueue("No end-of-file record");
            return _errors.Count == 0;
        }

        /// <summary>Returns the record bytes (count, address, type, data, checksum) or null after queueing an error.</summary>
        private byte[] ParseRecord(string line, int lineNumber)
        {
            if (line[0] != ':' || line.Length < 11 || (line.Length - 1) % 2 != 0)
            {
                AddError(lineNumber, "not an Intel HEX record");
                return null;
            }
            var bytes = new byte[(line.Length - 1) / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    AddError(lineNumber, "invalid hex digits");
                    return null;
                }
            }
            if (bytes.Length != bytes[0] + 5)
            {
                AddError(lineNumber, "byte count does not match the record length");
                return null;
            }
            if (bytes.Aggregate(0, (sum, b) => sum + b) % 256 != 0)
            {
                AddError(lineNumber, "checksum error");
                return null;
            }
            return bytes;
        }

        private void AddError(int lineNumber, string message)
        {
            _errors.Enqueue(string.Format("Line {0}: {1}", lineNumber, message));
        }

        private static uint ToUInt32BigEndian(byte[] b)
        {
            return (uint)((b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3]);
        }

        /// <summary>Writes the image as Intel HEX.</summary>
        public void Save(string fileName)
        {
            var text = new StringBuilder();
            uint? upper = null;
            var addresses = _data.Keys.ToList();
            var index = 0;
            while (index < addresses.Count)
            {
                var start = addresses[index];
                if (upper != start >> 16)
                {
                    upper = start >> 16;
                    AppendRecord(text, 0, 0x04, new[] { (byte)(upper >> 8), (byte)upper });
                }
                // One line holds consecutive bytes that share the upper 16 address bits.
                var line = new List<byte>();
                while (index < addresses.Count && line.Count < BytesPerLine
                       && addresses[index] == start + (uint)line.Count && addresses[index] >> 16 == upper)
                {
                    line.Add(_data[addresses[index]]);
                    index++;
                }
                AppendRecord(text, (ushort)(start & 0xFFFF), 0x00, line.ToArray());
            }
            if (_startSegmentAddress.HasValue) AppendRecord(text, 0, 0x03, ToBigEndian(_startSegmentAddress.Value));
            if (_startLinearAddress.HasValue) AppendRecord(text, 0, 0x05, ToBigEndian(_startLinearAddress.Value));
            AppendRecord(text, 0, 0x01, new byte[0]);
            File.WriteAllText(fileName, text.ToString());
        }

        private static byte[] ToBigEndian(uint value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private static void AppendRecord(StringBuilder text, ushort address, byte type, byte[] data)
        {
            var record = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, type };
            record.AddRange(data);
            var checksum = (byte)(0x100 - record.Aggregate(0, (sum, b) => sum + b) % 256);
            text.Append(':');
            foreach (var b in record) text.Append(b.ToString("X2"));
            text.Append(checksum.ToString("X2")).Append("\r\n");
        }

        public int GetErrorCount()
        {
            return _errors.Count;
        }

        /// <summary>Takes the oldest queued error; null when none is left.</summary>
        public string GetNextError()
        {
            return _errors.Count > 0 ? _errors.Dequeue() : null;
        }

        /// <summary>True when the image holds a byte at the address; the cursor moves there either way.</summary>
        public bool AddressInRange(uint address)
        {
            _cursor = address;
            return _data.ContainsKey(address);
        }

        /// <summary>Puts a byte at the address, adding it to the image or replacing the byte there.</summary>
        public bool InsertData(byte data, uint address)
        {
            _data[address] = data;
            return true;
        }

        /// <summary>Replaces the byte at the cursor.</summary>
        public void SetData(byte data)
        {
            if (!_data.ContainsKey(_cursor))
                throw new InvalidOperationException(string.Format("Address 0x{0:X8} is not in the image", _cursor));
            _data[_cursor] = data;
        }

        /// <summary>The byte at the cursor.</summary>
        public byte GetData()
        {
            return GetData(_cursor);
        }

        /// <summary>The byte at the address; addresses the image does not hold read as erased flash (0xFF).</summary>
        public byte GetData(uint address)
        {
            byte value;
            return _data.TryGetValue(address, out value) ? value : (byte)0xFF;
        }

        /// <summary>The lowest address the image holds (0 for an empty image).</summary>
        public uint GetStartAddress()
        {
            return _data.Count > 0 ? _data.Keys.First() : 0;
        }

        /// <summary>The highest address the image holds (0 for an empty image).</summary>
        public uint GetEndAddress()
        {
            return _data.Count > 0 ? _data.Keys.Last() : 0;
        }

        /// <summary>
        /// CRC-32 over begin..end (both included) as the STM32 CRC unit computes it: polynomial 0x04C11DB7, initial
        /// value 0xFFFFFFFF, no reflection, no final XOR, fed one little-endian 32-bit word at a time. Bytes the image
        /// does not hold count as 0xFF; a range that is not a whole number of words is padded with 0xFF.
        /// </summary>
        public uint CalculateCRC32(uint beginAddress, uint endAddress)
        {
            var crc = 0xFFFFFFFFu;
            for (ulong address = beginAddress; address <= endAddress; address += 4)
            {
                uint word = 0;
                for (var i = 0; i < 4; i++)
                {
                    var a = address + (ulong)i;
                    var b = a <= endAddress ? GetData((uint)a) : (byte)0xFF;
                    word |= (uint)b << (8 * i);
                }
                crc ^= word;
                for (var bit = 0; bit < 32; bit++)
                    crc = (crc & 0x80000000u) != 0 ? (crc << 1) ^ 0x04C11DB7u : crc << 1;
            }
            return crc;
        }
    }
}
