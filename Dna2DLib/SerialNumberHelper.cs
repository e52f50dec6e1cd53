using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using DotNet.Utils;
using JLink;

namespace Dna2DLib
{
    public class SerialNumberHelper
    {
        private string _fileNameAndPath;
        private IntelHex _intelHex = new IntelHex();

        private void CheckValidFile()
        {
            if (!File.Exists(_fileNameAndPath)) throw new FileNotFoundException("Firmware image not found: " + _fileNameAndPath);
        }

        /// <summary>
        /// Opens Intel HEX firmware image for further processing
        /// </summary>
        /// <param name="fileNameAndPath">The path and file name</param>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.SystemException"></exception>
        public void LoadImage(string fileNameAndPath)
        {
            _fileNameAndPath = fileNameAndPath;
            CheckValidFile();
            _intelHex.Load(fileNameAndPath);
            if (_intelHex.GetErrorCount() != 0) throw new SystemException("IntelHex error: " + _intelHex.GetNextError());
        }

        /// <summary>
        /// Saves the current image to disk
        /// </summary>
        /// <param name="fileNameOut">The path and file name</param>
        public void SaveImage(string fileNameOut)
        {
            CheckValidFile();
            _intelHex.Save(fileNameOut);
        }

        /// <summary>
        /// Sets the N byte value on certain address of the image
        /// </summary>
        /// <param name="serialNumber">The new serial number with maximum lenght defined by maxSize</param>
        /// <param name="adress">Offset of the first byte of the serial number in the image</param>
        /// <param name="maxSize">(Optional)The maximum space reserved for the serial number. Also minimum used space</param>
        /// <remarks>Note: Array of maxSize length is written with serialNumber at its beginnig
        /// and 0xFF padding for the rest of the bytes</remarks>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.SystemException"></exception>
        /// <exception cref="System.IO.InvalidDataException"></exception>
        public void SetSerialNumber(string serialNumber, uint adress, uint maxSize = 128)
        {
            CheckValidFile();
            if (!_intelHex.AddressInRange(adress)) AddRecord(adress, maxSize);
            var leftover = new byte[maxSize];
            leftover.MemSet(0xFF);
            Array.Copy(serialNumber.ConvertToByteArray(), leftover, serialNumber.Length);
            SetData(leftover, adress, maxSize);
        }

        private void AddRecord(uint adress, uint maxSize = 128)
        {
            for (var i = 0; i < maxSize; i++)
            {
                var offset = (uint) (adress + i);
                var diag = _intelHex.InsertData(0xFF, offset);
                if (!diag) throw new InvalidOperationException("Can not add");
            }
        }

        /// <summary>
        /// Calculate the image Crc32 sum for FW loader check
        /// </summary>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.SystemException"></exception>
        /// <exception cref="System.IO.InvalidDataException"></exception>
        public void AddCrc(uint beginAddress, uint endAddress, uint crcAddress)
        {
            CheckValidFile();
            var sum = _intelHex.CalculateCRC32(beginAddress, endAddress);
            SetData(BitConverter.GetBytes(sum), crcAddress, 4u);
        }

        private void SetData(byte[] data, uint adress, uint maxSize = 128)
        {
            string exceptionMsg;

            if (data.Length > maxSize)
            {
                exceptionMsg = String.Format("Serial number too long: currentSize={0}, availableSpace={1}"
                                              ,data.Length, maxSize);
                throw new InvalidDataException(exceptionMsg);
            }
            for (var i = 0; i < data.Length; i++)
            {
                var offset = (long) (adress + i);
                if (_intelHex.AddressInRange((uint) offset)) _intelHex.SetData(data[i]);
                else
                {
                    exceptionMsg = String.Format("Address 0x{0} not found in {1}"
                        , offset.ToString("X"), _fileNameAndPath);
                    throw new SystemException(exceptionMsg);
                }
            }
        }

        private UInt32 CRC32_AddBits(uint crc, uint value, ushort bct)
        {
            // Shift mask right once starting in the left most bit as bctness of value.
            for (uint mask = 0x01u << (bct - 1); mask != 0; mask >>= 1)
            {
                // The next bit to be shifted into CRC.
                var bit = (value & mask) != 0;
                if ((crc & 0x00004000) != 0) bit = !bit;
                crc = crc << 1;
                if (bit) crc ^= 0x04C11DB7;
            }
            return crc;
        }

        private UInt32 CalcCRC32(uint ct, byte[] data)
        {
            var crc = 0x00000000u;
            for (uint i = 0; i < ct; i++)
            {
                crc = CRC32_AddBits(crc, data[i], 8);
            }
            return crc;
        }

        public void UnpackHex(uint beginAddress, uint endAddress, string fileNameAndPath = "HexDump.txt")
        {
            var outString = new List<string>();
            var imageLen = endAddress - beginAddress + 1;
            for (uint i = 0; i < imageLen; i++)
            {
                var offset = (uint) (beginAddress + i);
                byte data = 0xFF;
                if (_intelHex.AddressInRange(offset)) data = _intelHex.GetData();

                outString.Add(string.Format("0x{0:X8}:0x{1:X2}", offset, data));
            }
            File.WriteAllLines(fileNameAndPath, outString);
        }
    }
}
