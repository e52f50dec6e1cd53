/*
 * Streams one well's raw droplet samples to the signal processor in size-limited chunks. SendData
 * turns the ushort samples into bytes and then loops: GetNextChunk slices the next piece, a header
 * is prepended, and the chunk is written. After each write, and again after any configured pause,
 * the caller's check delegate is polled, and the first code other than Success stops the stream.
 */
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using System;
using System.Threading.Tasks;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public class DropletReaderDropletData : IDropletReaderData
    {
        private readonly ushort[] _data;
        private readonly InstrumentControlConfig _instrumentConfig;
        private readonly ILogger _logger;
        private readonly int _chunkSize;
        private readonly int _chunkHeaderSize;

        public DropletReaderDropletData(
            ushort[] data,
            InstrumentControlConfig instrumentConfig,
            ILogger logger, 
            int chunkSize,
            int chunkHeaderSize)
        {
            _data = data;
            _instrumentConfig = instrumentConfig;
            _logger = logger;
            _chunkSize = chunkSize;
            _chunkHeaderSize = chunkHeaderSize;
        }

        /// <summary>
        /// Returns a full _chunkSize slice while more than _chunkSize bytes remain, otherwise the
        /// remainder with last set. With 10000 bytes and a chunk size of 4096, the slices are 4096,
        /// 4096 and 1808, and only the last is flagged. Exactly 4096 remaining is already the last
        /// chunk, and empty data yields one empty last chunk.
        /// </summary>
        private byte[] GetNextChunk(byte[] totalData, int offset, out bool last)
        {
            int remainingRawData = totalData.Length - offset;
            if (remainingRawData > _chunkSize)
            {
                byte[] processDataChunk = new byte[_chunkSize];
                Array.Copy(totalData, offset, processDataChunk, 0, _chunkSize);
                last = false;
                return processDataChunk;
            }

            byte[] remainingRawDataArray = new byte[remainingRawData];

            Array.Copy(totalData, offset, remainingRawDataArray, 0, remainingRawData);
            last = true;
            return remainingRawDataArray;
        }

        public async Task<ReturnCodeForWellReading> SendData(ICommunication writer, Func<ReturnCodeForWellReading> check)
        {
            bool done = false;
            int currentIndex = 0;

            // Each ushort becomes two bytes in machine byte order, so target holds twice as many
            // bytes as there are samples.
            byte[] target = new byte[_data.Length * 2];
            Buffer.BlockCopy(_data, 0, target, 0, target.Length);
            int rawDataByteLength = target.Length;

            int wait = _instrumentConfig.NumberOfChunksBeforeWait;

            _logger.LogMessage($"Sending {rawDataByteLength} bytes to the signal processor to process droplet data");
            while (!done)
            {
                bool last = false;
                byte [] dataChunk = GetNextChunk(target, currentIndex, out last);

                byte[] byteStringChunk = new byte[_chunkHeaderSize + dataChunk.Length];
                // Chunk header: byte 0 is the last flag, bytes 2 and 3 hold the chunk length
                // little-endian, and bytes 1 and 4 to 7 are zero. Because indexes up to 7 are
                // written, _chunkHeaderSize must be at least 8.
                byteStringChunk[0] = last ? (byte)1 : (byte)0;
                byteStringChunk[1] = 0;
                byteStringChunk[2] = (byte)(dataChunk.Length & 0xff);
                byteStringChunk[3] = (byte)((dataChunk.Length >> 8) & 0xff);
                byteStringChunk[4] = 0;
                byteStringChunk[5] = 0;
                byteStringChunk[6] = 0;
                byteStringChunk[7] = 0;

                for (int u = _chunkHeaderSize; u < byteStringChunk.Length; u++)
                {
                    byteStringChunk[u] = dataChunk[u - _chunkHeaderSize];
                }

                // Write exceptions are not caught here and propagate out of SendData.
                writer.WriteMessage(byteStringChunk);
                var res = check();
                if (res != ReturnCodeForWellReading.Success)
                {
                    return res;
                }

                done = last;

                // The offset only advances past non-final chunks, because the loop exits once last
                // is seen.
                if (!done)
                {
                    currentIndex += dataChunk.Length;
                }

                if (_instrumentConfig.PerChunkWaitTime > 0)
                {
                    // The counter is tested before it is decremented. With
                    // NumberOfChunksBeforeWait = 3, the pause falls after the 4th, 8th and 12th
                    // chunks and so on, and it can also fall after the final chunk.
                    if (wait-- == 0)
                    {
                        _logger.LogMessage($"Waiting {_instrumentConfig.PerChunkWaitTime} ms every {_instrumentConfig.NumberOfChunksBeforeWait} data chunks");
                        await Task.Delay(_instrumentConfig.PerChunkWaitTime);
                        wait = _instrumentConfig.NumberOfChunksBeforeWait;
                    }
                }

                // Checking again after the pause lets a condition raised during the delay stop the
                // stream before the next chunk.
                res = check();
                if (res != ReturnCodeForWellReading.Success)
                {
                    return res;
                }

            }

            _logger.LogMessage($"Sent all droplet data to RedBox... please refer to RedBox logs for more information....");
            return ReturnCodeForWellReading.Success;
        }
    }
}
