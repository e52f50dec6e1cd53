/*
 * OTP entry ids 0 to 4; OTP_ENTRY_MAX (5) equals the count of entries before it.
 */
namespace Dna2CSharp
{
    public  enum OtpEntryId_e : int
    {
        SERIAL_NUMBER = 0,
        DIR_NUMBER = 1,
        CAN_ID = 2,
        MATERIAL_NUMBER = 3,
        MODULE_SERIAL_NUMBER = 4,
        OTP_ENTRY_MAX = 5,
    }
}
