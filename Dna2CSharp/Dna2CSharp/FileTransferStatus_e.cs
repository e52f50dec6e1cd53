/*
 * Transfer result where 0 is SUCCESS and 1 is FAILURE.
 */
namespace Dna2CSharp
{
    public enum FileTransferStatus_e : int
    {
        SUCCESS = 0,
        FAILURE = 1,
    }
}
