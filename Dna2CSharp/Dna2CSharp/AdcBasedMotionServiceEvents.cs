/*
 * Lists the ADC-based motion service's events as ints 0 to 6, with the names in alphabetical
 * order.
 */
namespace Dna2CSharp
{
    public enum AdcBasedMotionServiceEvents : int
    {
        AdcEncoderCountDoNotMatchCspin = 0,
        AdcThresholdReached = 1,
        KillSwitchStoppedMotor = 2,
        NotEnoughAdcRangeToMakeMove = 3,
        PositioningAbortedAdcChanged = 4,
        PositioningSuccess = 5,
        StepLossWhileFindingThreshold = 6,
    }
}
