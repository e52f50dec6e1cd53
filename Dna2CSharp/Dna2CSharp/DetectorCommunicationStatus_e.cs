/*
 * Network stack and connection status, numbered 0 to 3.
 */
namespace Dna2CSharp
{
    public enum DetectorCommunicationStatus_e : int
    {
        NETWORK_STACK_NOT_UP = 0,
        NETWORK_STACK_UP = 1,
        NETWORK_CONNECTED = 2,
        NETWORK_NOT_CONNECTED = 3,
    }
}
