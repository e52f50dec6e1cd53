/*
 * Command result where zero is FAILURE, the reverse of BootloaderStatus_e.
 */
namespace Dna2CSharp
{
    public enum CommandStatus_e : int
    {
        FAILURE = 0,
        SUCCESS = 1,
        INVALID_PARAMETER = 2,
    }
}
