/*
 * Numbers the ADC-based motion service's commands 0 to 9, with ConfigGet and ConfigSet last and
 * UNKNOWN_ID set apart at 255.
 */
namespace Dna2CSharp
{
    public  enum AdcBasedMotionServiceCommandIds : int 
    {
        AdcControlledPosition = 0,
        MoveAndAbortIfAdcChanges = 1,
        ReadLoadCellValue = 2,
        ReadKillSwitchThreshold = 3,
        UnlockKillSwitch = 4,
        LockKillSwitch = 5,
        ReadKillSwitchValue = 6,
        WriteKillSwitchValue = 7,
        ConfigGet = 8,
        ConfigSet = 9,
        UNKNOWN_ID = 255,
    }
}
