/*
 * Copies lid force, estimated run time, thermal protocol and its name, and status from an
 * Instrument.TcInfo into the run's TcInfo.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions
{
    public static class InstrumentTcInfoExtensions
    {
        public static TcInfo CreateRunTcInfo(
            this global::Instrument.TcInfo src)
        {
            return new TcInfo(
                src.LidForce,
                src.EstimatedRunTime,
                src.ThermalProtocol,
                src.ThermalProtocolName,
                src.Status
            );
        }
    }
}
