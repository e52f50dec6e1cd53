namespace Dna2Components.DR
{
    /// <summary>
    /// The MPPC detector pair a step works on: FAM/HEX reads channels 1 and 2, RED/NIR channels 3 and 4.
    /// </summary>
    public enum MppcType
    {
        FamHex,
        RedNir
    }
}
