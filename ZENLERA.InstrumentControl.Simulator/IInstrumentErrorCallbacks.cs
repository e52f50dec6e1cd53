/*
 * Notified when an instrument error occurs, with its type and code, and when a code is cleared.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IInstrumentErrorCallbacks
    {
        void InstrumentHadError(InstrumentErrorType type, InstrumentErrorCodes code);
        void InstrumentErrorCleared(InstrumentErrorCodes code);
    }
}
