/*
 * Reports the seconds remaining for the plate in a slot.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface ITimeRemainingUpdateCallbacks
    {
        void UpdateTimeRemaining(Slots slot, int remainingSeconds);
    }
}
