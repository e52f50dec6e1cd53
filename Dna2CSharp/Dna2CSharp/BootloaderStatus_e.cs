/*
 * Two-value bootloader result where zero means SUCCESS, unlike CommandStatus_e.
 */
namespace Dna2CSharp
{
    public enum BootloaderStatus_e : int
    {
        SUCCESS = 0,
        FAILURE = 1,
    }
}
