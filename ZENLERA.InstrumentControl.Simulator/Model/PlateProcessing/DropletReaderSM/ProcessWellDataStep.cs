/*
 * Removes the 32768 offset from a well's raw samples in place, then hands the same array to a send
 * step, or ends the chain when there is no data.
 */
using System.Threading.Tasks;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{

    public class ProcessWellDataStep : IDropletReaderStep
    {
        private readonly ushort[] _rawValues;

        public ProcessWellDataStep(ushort[] rawValues)
        {
            _rawValues = rawValues;
        }

        public Task<ReturnCodeForWellReading> RunStep(AcquireWellParameters parameters)
        {
            if (_rawValues != null)
            {
                // The state machine returns the raw data with 32768 offset, so we need to subtract here to match the actual acquired data
                int numValues = _rawValues.Length;
                for (int i = 0; i < numValues; ++i)
                {
                    // The subtraction wraps in the default unchecked ushort arithmetic. For
                    // example, 40000 becomes 7232, 32768 becomes 0, and 100 becomes 32868.
                    _rawValues[i] = (ushort)(_rawValues[i] - 32768);
                }
            }

            return Task.FromResult(ReturnCodeForWellReading.Success);
        }

        public IDropletReaderStep NextStep(AcquireWellParameters parameters)
        {
            if (_rawValues == null)
            {
                return null;
            }

            return parameters.StepFactory.CreateSendWellDataStep(_rawValues);
        }
    }
}
