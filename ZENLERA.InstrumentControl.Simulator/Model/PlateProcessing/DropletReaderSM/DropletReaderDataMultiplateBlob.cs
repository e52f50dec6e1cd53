using System;
using System.Threading.Tasks;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public class DropletReaderDataMultiplateBlob : IDropletReaderData
    {
        public Task<ReturnCodeForWellReading> SendData(ICommunication writer, Func<ReturnCodeForWellReading> check)
        {
            // Setting a byte counter of 0 length to indicate that we do not have extra information to
            // upload with the MULTIPLATE BLOB
            int currentlength = string.Empty.Length;

            // The header is a blob type byte then a 16-bit little-endian length; here the length
            // is zero, so only 3 bytes are sent.
            byte[] byteString = { (byte)DataBlobType.MULTIPLATE_BLOB, (byte)(currentlength & 0xff), (byte)((currentlength >> 8) & 0xff) };

            try
            {
                writer.WriteMessage(byteString);
                return Task.FromResult(ReturnCodeForWellReading.Success);
            }
            catch
            {
                // Any write failure is reported as a return code and not thrown.
                return Task.FromResult(ReturnCodeForWellReading.WriteMessageError);
            }
        }
    }
}
