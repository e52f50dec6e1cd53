/*
 * Sends a plate blob whose payload is the path of a well's peak-data file, not the file's
 * contents. The path is built from the well name under the run folder's PeakData directory,
 * encoded as ASCII, and placed after a header of _baseBlobHeaderLength bytes. Write failures come
 * back as WriteMessageError, and the check delegate is not consulted.
 */
using System;
using System.Threading.Tasks;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using System.IO;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public class DropletReaderDataPlateBlob : IDropletReaderData
    {
        private readonly int _wellIndex;
        private readonly string _ripFolderPath;
        private readonly int _baseBlobHeaderLength;

        public DropletReaderDataPlateBlob(
            int wellIndex,
            string ripFolderPath,
            int baseBlobHeaderLength)
        {
            _wellIndex = wellIndex;
            _ripFolderPath = ripFolderPath;
            _baseBlobHeaderLength = baseBlobHeaderLength;
        }

        public Task<ReturnCodeForWellReading> SendData(ICommunication writer, Func<ReturnCodeForWellReading> check)
        {
            var wellname = PriviNor.Shared.WellNameUtils.GetWellName(_wellIndex, 8, 12);
            // Uses the same GetWellName arguments and path layout as the well blob, so both refer
            // to the same .ddpeakjson file.
            var peakPath = System.IO.Path.Combine(_ripFolderPath, "PeakData", $"{wellname}.ddpeakjson");
            var peakBytes = System.Text.Encoding.ASCII.GetBytes(peakPath);
            var nameMaxSize = peakBytes.Length;
            var nameLength = peakBytes.Length;
            var byteString = new byte[_baseBlobHeaderLength + nameMaxSize];
            Buffer.BlockCopy(peakBytes, 0, byteString, _baseBlobHeaderLength, nameMaxSize);
            // Only header indexes 0 to 2 are set: the type, then the name length's low byte and
            // high byte, and any further header bytes stay zero. For a 300-byte path, bytes 1 and
            // 2 are 0x2C and 0x01.
            for (int i = 0; i < _baseBlobHeaderLength; i++)
            {
                switch (i)
                {
                    case 0:
                        byteString[i] = (byte)DataBlobType.PLATE_BLOB;
                        break;
                    case 1:
                        byteString[i] = (byte)(nameLength & 0xff);
                        break;
                    case 2:
                        byteString[i] = (byte)((nameLength >> 8) & 0xff);
                        break;
                }
            }

            try
            {
                writer.WriteMessage(byteString);
                return Task.FromResult(ReturnCodeForWellReading.Success);
            }
            catch
            {
                return Task.FromResult(ReturnCodeForWellReading.WriteMessageError);
            }
        }
    }
}
