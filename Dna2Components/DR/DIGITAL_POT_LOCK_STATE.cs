namespace Dna2Components.DR
{
    /// <summary>
    /// The "Status" DRZAxis.UnlockDigitalPot answers with; 1 when the pot is unlocked, as the other DR
    /// kill-switch steps read it.
    /// </summary>
    public enum DIGITAL_POT_LOCK_STATE : byte
    {
        UNLOCKED = 1
    }
}
