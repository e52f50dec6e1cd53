namespace Dna2CSharp
{
    /// <summary>
    /// On/off bits for the fans of the bottle and fan controller, passed whole to SetFans; its
    /// callers name no member.
    /// </summary>
    public enum FanControlCodes_e : int
    {
    }
}
