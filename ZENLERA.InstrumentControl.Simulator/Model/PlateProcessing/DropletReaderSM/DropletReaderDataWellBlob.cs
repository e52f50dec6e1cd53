/*
 * Reads a well's peak-data file from the run folder's PeakData directory and sends its full
 * contents as a well blob, prefixed by a header of _baseBlobHeaderLength bytes. Reading and
 * writing are separate stages with separate return codes. A read failure is logged and returns
 * FileReadingError before anything is written, and a write failure returns WriteMessageError.
 */
using System;
using System.Threading.Tasks;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using System.IO;
using ZENLERA.InstrumentControl.Simulator.Data;
using PriviNor.Shared;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public class DropletReaderDataWellBlob : IDropletReaderData
    {
        private readonly int _wellIndex;
        private readonly string _ripFolderPath;
        private readonly int _baseBlobHeaderLength;
        private readonly ILogger _logger;

        public DropletReaderDataWellBlob(
            int wellIndex,
            string ripFolderPath,
            int baseBlobHeaderLength,
            ILogger logger)
        {
            _wellIndex = wellIndex;
            _ripFolderPath = ripFolderPath;
            _baseBlobHeaderLength = baseBlobHeaderLength;
            _logger = logger;
        }

        public Task<ReturnCodeForWellReading> SendData(ICommunication writer, Func<ReturnCodeForWellReading> check)
        {
            var wellname = PriviNor.Shared.WellNameUtils.GetWellName(_wellIndex, 8, 12);
            var plateBlob = System.IO.Path.Combine(_ripFolderPath, "PeakData", $"{wellname}.ddpeakjson");

            byte[] blob = null;
            try
            {
                // The read runs through FileLockHelper.DoWhenFileGetAccess with a 20-second limit.
                // Any exception escaping it, including one from the read itself, lands in the
                // catch below.
                FileLockHelper.DoWhenFileGetAccess(plateBlob, TimeSpan.FromSeconds(20), () =>
                {
                    using (var fs = new FileStream(plateBlob, FileMode.Open, FileAccess.Read))
                    using (var br = new BinaryReader(fs))
                    {
                        // The whole file is read in one call. blob is assigned inside the callback
                        // so the write stage below can use it.
                        byte[] data = br.ReadBytes((int)fs.Length);
                        int dataLength = data.Length;
                        blob = new byte[_baseBlobHeaderLength + dataLength];
                        Buffer.BlockCopy(data, 0, blob, _baseBlobHeaderLength, dataLength);

                        // The header layout matches the plate blob: byte 0 is WELL_BLOB, bytes 1
                        // and 2 hold the payload length little-endian, and later header bytes stay
                        // zero. For example, a 1500-byte file gives 0xDC then 0x05.
                        for (int i = 0; i < _baseBlobHeaderLength; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    blob[i] = (byte)DataBlobType.WELL_BLOB;
                                    break;
                                case 1:
                                    blob[i] = (byte)(dataLength & 0xff);
                                    break;
                                case 2:
                                    blob[i] = (byte)((dataLength >> 8) & 0xff);
                                    break;
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // The logged text includes both the well name and the full path, to locate the
                // file that failed.
                _logger.LogMessage($"Encountered exception while reading well blob for index {wellname} in file {plateBlob}: {ex}");
                return Task.FromResult(ReturnCodeForWellReading.FileReadingError);
            }

            try
            {
                writer.WriteMessage(blob);
                return Task.FromResult(ReturnCodeForWellReading.Success);
            }
            catch
            {
                return Task.FromResult(ReturnCodeForWellReading.WriteMessageError);
            }
        }
    }
}
