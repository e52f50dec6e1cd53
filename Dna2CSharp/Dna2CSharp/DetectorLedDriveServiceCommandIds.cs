/*
 * Numbers detector LED drive commands 0 to 12: red and green DAC set and get, photodiode ADC
 * averages, LED and PID control, and metrics and reinit, then config access.
 */
namespace Dna2CSharp
{
    public enum DetectorLedDriveServiceCommandIds : int
    {
        SetRedDac   = 0,
        SetGreenDac = 1,
        GetRedDac = 2,
        GetGreenDac = 3,
        GetRedPdAdcAvg = 4,
        GetGreenPdAdcAvg = 5,
        ResetAvg = 6,
        LedsOn = 7,
        LedsOff = 8,
        RunPid = 9,
        ResetDetectorLedDriveMetrics = 10,
        ReinitDevice = 11,
        ReadDetectorLedDriveMetrics = 12,
        ConfigGet = 13,
        ConfigSet = 14,
        UNKNOWN_ID = 255,
    }
}
