/*
 * Raises and clears instrument errors by code, and can force a well read error.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IInstrumentErrorTrigger
    {
        void TriggerInstrumentError(InstrumentErrorType errorType, InstrumentErrorCodes errorCode);
        void ClearInstrumentError(InstrumentErrorCodes errorCode);
        void TriggerWellReadError();
    }
}
