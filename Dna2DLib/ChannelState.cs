namespace Dna2DLib
{
    /// <summary>States of a digital output channel; DigitalOutputModule switches HIGH and LOW.</summary>
    public enum ChannelState
    {
        OFF,
        ON,
        LOW,
        HIGH,
        Low = LOW,
    }
}
