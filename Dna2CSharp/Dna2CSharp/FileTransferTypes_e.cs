/*
 * File transfer kinds; PACKAGE_INSTALLER_TRANSFER is 2 here but 1 in BulkTransferTypes_e.
 */
namespace Dna2CSharp
{
    public  enum FileTransferTypes_e : int
    {
        COLOR_CAL_INFO_TRANSFER = 0,
        INSTRUMENT_INFO_TRANSFER = 1,
        PACKAGE_INSTALLER_TRANSFER = 2,
    }
}
