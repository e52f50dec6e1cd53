/*
 * Numbers LED drive configuration entries 0 to 18: ADC targets, DAC initial, maximum and warning
 * values, per-colour PID gains, and timing and settling limits.
 */
namespace Dna2CSharp
{
    public enum DetectorLedDriveServiceConfigurationIds : int
    {
        /// <summary>
        /// Green precedes red for targets and initial DACs, but red precedes green from
        /// RedDacMaxValue on.
        /// </summary>
        TargetAdcValueGreen = 0,
        TargetAdcValueRed = 1,
        InitialDacValueGreen = 2,
        InitialDacValueRed = 3,
        AdcAcceptableDeviation = 4,
        RedDacMaxValue = 5,
        GreenDacMaxValue = 6,
        RedDacWarningValue = 7,
        GreenDacWarningValue = 8,
        RedKp = 9,
        RedKi = 10,
        RedKd = 11,
        GreenKp = 12,
        GreenKi = 13,
        GreenKd = 14,
        PidUpdateDelay = 15,
        AdcSampleDelay = 16,
        MaxWatchDog = 17,
        MinSettledCount = 18,
    }
}
