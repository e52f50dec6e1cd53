namespace Dna2DLib
{
    /// <summary>Output channels of the digital output module; the name is sent in the module's command.</summary>
    public enum Channel
    {
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight,
    }
}
