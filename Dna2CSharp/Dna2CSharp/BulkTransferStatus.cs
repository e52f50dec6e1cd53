/*
 * Transfer outcome where 0 is success and 1 to 6 each name a failure, from local file access to a
 * CRC check.
 */
namespace Dna2CSharp
{
    public enum BulkTransferStatus : int
    {
        TRANSFER_SUCCESS = 0,
        ERROR_READING_LOCAL_FILE = 1,
        ERROR_WRITING_LOCAL_FILE = 2,
        ERROR_STARTING = 3,
        ERROR_FILE_CHUNK = 4,
        ERROR_FINISHING = 5,
        ERROR_CRC_FAIL = 6
    }

}
