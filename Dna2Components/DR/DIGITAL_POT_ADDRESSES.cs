namespace Dna2Components.DR
{
    /// <summary>
    /// Signatures that unlock a digital pot of the DR Z axis (DRZAxis.UnlockDigitalPot); KILL_SWITCH is
    /// the kill-switch pot's, the value the other DR kill-switch steps pass.
    /// </summary>
    public enum DIGITAL_POT_ADDRESSES : uint
    {
        KILL_SWITCH = 2416775150
    }
}
