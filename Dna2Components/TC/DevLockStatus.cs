namespace Dna2Components.TC
{
    /// <summary>
    /// Lock state a controller reports in the Status of its reply to a kill-switch DAC (digital pot)
    /// unlock: only Unlocked lets the DAC be written.
    /// </summary>
    public enum DevLockStatus : byte
    {
        Locked = 0,
        Unlocked = 1
    }
}
