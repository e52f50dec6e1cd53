/*
 * Holds immutable Tc settings for a run: lid force, estimated run time, the thermal protocol text
 * and its name, and the plate's Tc status, built from Instrument.TcInfo by CreateRunTcInfo.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    using Instrument;

    public class TcInfo
    {
        public ushort LidForce { get; }
        public ushort EstimatedRunTime { get; }
        public string ThermalProtocol { get; }
        public string ThermalProtocolName { get; }
        public TcPlateStatus Status { get; }

        public TcInfo(ushort lidForce, ushort estimatedRunTime, string thermalProtocol, string thermalProtocolName,
              TcPlateStatus status)
        {
            LidForce = lidForce;
            EstimatedRunTime = estimatedRunTime;
            ThermalProtocol = thermalProtocol;
            ThermalProtocolName = thermalProtocolName;
            Status = status;
        }
    }
}
