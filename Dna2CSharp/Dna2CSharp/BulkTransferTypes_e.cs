/*
 * Numbers bulk transfer kinds 0 to 5; FileTransferTypes_e numbers overlapping kinds differently.
 */
namespace Dna2CSharp
{
    public  enum BulkTransferTypes_e : int
    {
        COLOR_CAL_INFO_TRANSFER = 0,
        PACKAGE_INSTALLER_TRANSFER = 1,
        MULTIPLATE_DATA = 2,
        PLATE_DATA = 3,
        WELL_DATA = 4,
        TC_PROTOCOL = 5,
    }

}
