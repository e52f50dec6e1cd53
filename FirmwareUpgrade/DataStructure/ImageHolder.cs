using System;
using FirmwareUpgrade.CpuDefinitions;
using FirmwareUpgrade.Logging;
using JLink;

namespace FirmwareUpgrade.DataStructure
{
    /// <summary>
    /// Holds one Intel HEX image and serves it as numbered chunks. Sequence 0 is a header, and
    /// sequences 1..TotalSequences each carry up to 254 data bytes.
    /// </summary>
    public class ImageHolder
    {
        /// <summary>
        /// Payload bytes per data chunk. Together with the 2-byte sequence number, a full chunk is
        /// 256 bytes.
        /// </summary>
        private const uint _dataSize = 254;

        private readonly ICpuDefinition _cpuDefObject;

        private readonly IntelHex _image = new IntelHex();

        public ImageHolder(ICpuDefinition cpuDefObject)
        {
            _cpuDefObject = cpuDefObject;
        }

        public uint CurrentSequenceNumber { get; private set; }

        public uint TotalSequences { get; private set; }

        /// <summary>
        /// Loads hex file into the current instance
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>Bool representing operation success</returns>
        public bool LoadImageFromFile(string filePath)
        {
            _image.Load(filePath);

            var imageSize = (double)GetImageSize();
            // Example: 1000 bytes / 254 gives 3.94, which rounds up to 4 sequences, the last one
            // carrying 238 bytes.
            TotalSequences = (uint)Math.Ceiling(imageSize / _dataSize);

            return true;
        }

        /// <summary>
        /// Gets the Image from the Ihex using jlink
        /// Calculates the size and returns it in bytes
        /// </summary>
        /// <returns></returns>
        public uint GetImageSize()
        {
            var startAddress = _image.GetStartAddress();
            var endAddress = _image.GetEndAddress();
            // The address range is inclusive, hence the +1. For example, 0x08020000 to 0x080200FF
            // is 256 bytes.
            var size = endAddress - startAddress + 1;
            return size;
        }

        /// <summary>
        /// Obtains sequence 0, the start sequence with the initial information
        /// for the firmware download
        /// </summary>
        /// <returns>Vector to be sent</returns>
        public VectorByte GetChunkZero()
        {
            // Header layout, little-endian: 2-byte sequence 0, 2-byte total sequences, 4-byte
            // image size, 4-byte CRC, 12 bytes in all.
            VectorByte buffer = new VectorByte();

            //Sequence Number
            byte[] value16 = Decompose16(0);
            for (int i = 0; i < value16.Length; i++)
            {
                byte val = value16[i];
                buffer.Add(val);
            }

            //Total Sequences
            value16 = Decompose16(TotalSequences);
            for (int i = 0; i < value16.Length; i++)
            {
                byte val = value16[i];
                buffer.Add(val);
            }

            //ImageSize
            var value32 = Decompose32(GetImageSize());
            for (int i = 0; i < value32.Length; i++)
            {
                byte val = value32[i];
                buffer.Add(val);
            }

            //Crc
            //CRC is not used, zero is sent
            value32 = Decompose32(0);
            for (int i = 0; i < value32.Length; i++)
            {
                byte val = value32[i];
                buffer.Add(val);
            }

            return buffer;
        }

        /// <summary>
        /// Obtains the next chunk vector disregarding the return status by the device.
        /// </summary>
        /// <returns> Vector to be sent via ethernet</returns>
        public VectorByte GetNextChunk()
        {
            // The counter starts at 0, so the first call yields sequence 1 and never the header.
            // After the last sequence, every further call returns an empty vector.
            if (CurrentSequenceNumber == TotalSequences)
            {
                return new VectorByte();
            }
            CurrentSequenceNumber++;
            return GetChunk();
        }

        private void Load(uint address, uint data)
        {
            if (address < _cpuDefObject.BaseAddress || address > _cpuDefObject.EndAddress - 4)
            {
                LoggerProxy.LogInfo("Error Address out of range.");
            }

            var buffer = Decompose32(data);

            for (uint i = 0; i < buffer.Length; i++)
            {
                _image.InsertData(buffer[i], address + i);
            }
        }

        /// <summary>
        /// Retrieves next batch of data according to what is written in the hex file
        /// </summary>
        /// <returns></returns>
        private VectorByte GetChunk()
        {
            if (CurrentSequenceNumber == 0)
            {
                return GetChunkZero();
            }
            VectorByte buffer = new VectorByte();

            //Put sequence number in first two bytes
            var value16 = Decompose16(CurrentSequenceNumber);
            for (int i = 0; i < value16.Length; i++)
            {
                byte val = value16[i];
                buffer.Add(val);
            }

            //Then take the sequence number - 1 times the data size
            //and add the working area address, to lookup into the file
            uint currentStart = _cpuDefObject.WorkingArea + ((CurrentSequenceNumber - 1) * _dataSize);

            uint currentEnd = currentStart + _dataSize;
            // The last chunk is cut at the image end, so it may be shorter than 254 bytes.
            if (currentStart + _dataSize > _cpuDefObject.WorkingArea + GetImageSize())
            {
                currentEnd = _cpuDefObject.WorkingArea + GetImageSize();
            }

            // Both ends of the chunk must lie inside the loaded image's address range, otherwise
            // the download stops with an exception.
            if (!(TestAddress(currentStart) && TestAddress(currentEnd - 1)))
            {
                const string mesg = "Error: Address out of range!";
                LoggerProxy.LogInfo("Error: Address out of range!");
                throw new ApplicationException(mesg);
            }

            //Start from the current start address, until it reaches
            //the current end address (data size) or the working area + size of the array
            for (uint i = currentStart; i < currentEnd; i++)
            {
                buffer.Add(_image.GetData(i));
            }

            return buffer;
        }

        /// <summary>
        /// Tests whether the address lies within the image.
        /// </summary>
        private bool TestAddress(uint address)
        {
            // Both bounds are inclusive.
            return (_image.GetStartAddress() <= address && address <= _image.GetEndAddress());
        }

        /// <summary>
        /// Reads 32bits from memory
        /// </summary>
        private uint ReadMem32(uint address)
        {
            int val = 0;

            val |= _image.GetData(address + 3) << 24;
            val |= _image.GetData(address + 2) << 16;
            val |= _image.GetData(address + 1) << 8;
            val |= _image.GetData(address);

            return (uint)val;
        }

        /// <summary>
        ///  Decomposes 32 bits in 4 bytes
        /// </summary>
        private byte[] Decompose32(uint number)
        {
            // The least significant byte comes first: 0x12345678 becomes 78 56 34 12.
            byte[] bytes = new byte[4] { 0, 0, 0, 0 };

            bytes[3] = (byte)((number >> 24) & 0xff);
            bytes[2] = (byte)((number >> 16) & 0xff);
            bytes[1] = (byte)((number >> 8) & 0xff);
            bytes[0] = (byte)(number & 0xff);

            return bytes;
        }

        /// <summary>
        ///  Decomposes 16 bits in 2 bytes
        /// </summary>
        private byte[] Decompose16(uint number)
        {
            // Only the low 16 bits are kept, so values above 65535 lose their upper bits.
            byte[] bytes = new byte[2] { 0, 0 };

            bytes[1] = (byte)((number >> 8) & 0xff);
            bytes[0] = (byte)(number & 0xff);

            return bytes;
        }
    }
}
