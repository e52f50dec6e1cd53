/*
 * Numbers LED drive events 0 to 21 in ordinal alphabetical name order: PID settle results, DAC
 * level warnings, and out-of-range readings for fans, LED currents, temperatures and supplies.
 */
namespace Dna2CSharp
{
    public enum DetectorLedDriveServiceEvents : int
    {
        ConfigurationError = 0,
        CyanFanLockError = 1,
        DacMaxValueReached = 2,
        DacWarningLevelReached = 3,
        DigitalPotError = 4,
        FanCurrentGreenOutOfRange = 5,
        FanCurrentRedOutOfRange = 6,
        FanFailureError = 7,
        LedGreenCurrentOutOfRange = 8,
        LedGreenDriveTempOutOfRange = 9,
        LedRedCurrentOutOfRange = 10,
        LedRedDriveTempOutOfRange = 11,
        LocalTempOutOfRange = 12,
        PidFailedTimeOut = 13,
        PidSettled = 14,
        PidUnsettled = 15,
        RedFanLockError = 16,
        RemoteTempOutOfRange = 17,
        V12VOutOfRange = 18,
        /// <summary>
        /// Sorting goes by character, so V24CurrentOutOfRange (19) precedes V4p65OutOfRange (20).
        /// </summary>
        V24CurrentOutOfRange = 19,
        V4p65OutOfRange = 20,
        V5p6OutOfRange = 21,
    }
}
