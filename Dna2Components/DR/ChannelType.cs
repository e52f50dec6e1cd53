namespace Dna2Components.DR
{
    /// <summary>
    /// A detector data channel; the value is its index in DetectorRawDataReceiver.GetChannelData().
    /// </summary>
    public enum ChannelType
    {
        Channel_1,
        Channel_2,
        Channel_3,
        Channel_4
    }
}
