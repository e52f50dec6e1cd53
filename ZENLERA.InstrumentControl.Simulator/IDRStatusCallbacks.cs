/*
 * Receives DRStatus changes and per-well status changes identified by slot and well number.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IDRStatusCallbacks
    {
        void DRStatusCallbacks(DRStatus drStatus);
        void WellStatusChanged(Slots slot, byte wellnum, WellStatus wellStatus);
    }
}
