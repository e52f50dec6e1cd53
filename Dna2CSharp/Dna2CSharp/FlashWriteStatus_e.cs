/*
 * Only SUCCESS (0) and SUCCESS_REPEATED_PKT (2) carry success names, while the other six values
 * are failures, so success is not just a zero test.
 */
namespace Dna2CSharp
{
    public enum FlashWriteStatus_e : int
    {
        SUCCESS = 0,
        FAIL = 1,
        SUCCESS_REPEATED_PKT = 2,
        FAIL_REPEATED_PKT = 3,
        FAIL_NOT_INITIALISED = 4,
        FAIL_BAD_SEQUENCE_ORDER = 5,
        FAIL_SEQUENCE_TOO_BIG = 6,
        FAIL_IMAGE_LENGTH_ERROR = 7,
    }
}
