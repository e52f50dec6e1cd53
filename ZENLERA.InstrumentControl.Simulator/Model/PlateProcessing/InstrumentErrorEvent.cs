/*
 * Two events carrying DNA2InstrumentErrorCodesInfo, each fixed to its own signal.
 * INSTRUMENT_ERROR_SIG is the one Dg's idle and processing states act on; the other is
 * INSTRUMENT_ERROR_CLEARED_SIG.
 */
using PriviNor.ddPCR.Instrument.DNA2.Data;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class InstrumentErrorEvent : QEvent
    {
        public InstrumentErrorEvent(DNA2InstrumentErrorCodesInfo errorCodeInfo)
            : base((int)QpSignals.INSTRUMENT_ERROR_SIG)
        {
            ErrorCodeInfo = errorCodeInfo;
        }
        
        public DNA2InstrumentErrorCodesInfo ErrorCodeInfo { get; }
    }

    /// <summary>
    /// Same payload as the error event; only the signal differs.
    /// </summary>
    public class InstrumentErrorClearedEvent : QEvent
    {
        public InstrumentErrorClearedEvent(DNA2InstrumentErrorCodesInfo errorCodeInfo)
            : base((int)QpSignals.INSTRUMENT_ERROR_CLEARED_SIG)
        {
            ErrorCodeInfo = errorCodeInfo;
        }

        public DNA2InstrumentErrorCodesInfo ErrorCodeInfo { get; }
    }
}
