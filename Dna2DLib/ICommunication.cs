namespace Dna2DLib
{
    /// <summary>A link that sends a request and returns the device's reply.</summary>
    public interface ICommunication
    {
        byte[] SendReceive(byte[] request);
    }
}
