/*
 * Writes the fixed 32-byte header that opens a well's upload, and only the last-well flag changes
 * between calls. The write happens synchronously and is returned as a completed task. The check
 * delegate is not consulted.
 */
using System;
using System.Threading.Tasks;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public class DropletReaderDataHeader : IDropletReaderData
    {
        private readonly bool _isLastWell;

        public DropletReaderDataHeader(bool isLastWell)
        {
            _isLastWell = isLastWell;
        }

        public Task<ReturnCodeForWellReading> SendData(ICommunication writer, Func<ReturnCodeForWellReading> check)
        {
            // Magic byte sequence sent by Redbox
            byte ANALYSIS_START_MAGIC_BYTE = 1;
            byte protocolVersion = 32;
            byte ANALYSIS_START_MAGIC_BYTE2 = 5;

            // The byte built from _isLastWell sits at index 12, set to 1 for the last well and 0
            // otherwise; every other byte is constant.
            var byteString = new byte[] {
                ANALYSIS_START_MAGIC_BYTE,
                protocolVersion,
                255, 255, 255, 255,
                1,
                0x02,
                0xfa,
                0, 0, 0,
                _isLastWell ? (byte)1 : (byte)0,
                0, 0,
                ANALYSIS_START_MAGIC_BYTE2,
                1, 0, 1, 0, 1, 0, 1, 0, 1, 0,
                0, 0, 0, 0, 0, 0
            };

            // A failed write is reported as WriteMessageError rather than thrown, so callers must
            // inspect the return code.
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
