namespace Dna2DLib
{
    /// <summary>How a transport finds the end of a reply: at a token character, or after a fixed number of bytes.</summary>
    public enum DataProtocol
    {
        Token,
        FixedLength,
    }
}
