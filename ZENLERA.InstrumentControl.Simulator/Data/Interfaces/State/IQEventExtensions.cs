/*
 * Casts the raw qf4net integer signal to QpSignals without a range check, so undefined values pass
 * through unchanged.
 */
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State
{
    using qf4net;

    public static class IQEventExtensions
    {
        public static QpSignals QpSignal(this IQEvent qEvent)
        {
            return (QpSignals)qEvent.QSignal;
        }
    }
}
