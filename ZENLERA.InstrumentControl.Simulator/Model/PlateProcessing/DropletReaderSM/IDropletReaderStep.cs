/*
 * One asynchronous step of reading a well; NextStep picks the following step from the same
 * parameters.
 */
using System.Threading.Tasks;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public interface IDropletReaderStep
    {
        Task<ReturnCodeForWellReading> RunStep(AcquireWellParameters parameters);
        IDropletReaderStep NextStep(AcquireWellParameters parameters);
    }
}
