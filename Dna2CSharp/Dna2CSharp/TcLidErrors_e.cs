/*
 * Lid error codes 0 to 6, axis failures first and then ADC positioning failures, numbered
 * differently from the TcLid events in TCLCServiceEvents.
 */
namespace Dna2CSharp
{
    public enum TcLidErrors_e : int
    {
        AxisTimeout = 0,
        AxisFataled = 1,
        AxisEncoderCountDoNotMatchCspin = 2,
        AdcNotEnoughAdcRangeToMakeMove = 3,
        AdcKillSwitchStoppedMotor = 4,
        AdcPositioningAbortedAdcChanged = 5,
        AdcEncoderCountDoNotMatchCSpin = 6,
    }
}
