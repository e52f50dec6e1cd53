/*
 * Sends well data over a communication link asynchronously, given a check callback that yields a
 * return code.
 */
using System.Threading.Tasks;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public interface IDropletReaderData
    {
        Task<ReturnCodeForWellReading> SendData(ICommunication writer, System.Func<ReturnCodeForWellReading> check);
    }
}
