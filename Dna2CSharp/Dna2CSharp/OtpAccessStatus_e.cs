/*
 * OTP write results; DATA_SAVED (0) is the only success, and 1 to 5 name failures.
 */
namespace Dna2CSharp
{
    public  enum OtpAccessStatus_e : int
    {
        DATA_SAVED = 0,
        VERIFICATION_FAILED = 1,
        WRITE_FAILED = 2,
        NO_SPACE_TO_WRITE = 3,
        BUFFER_OVERFLOW = 4,
        INVALID_DATA = 5,
    }
}
