/*
 * Numbers bulk-transfer commands as start, chunk and finish steps, first for upload (0 to 2), then
 * for download (3 to 5), followed by config access.
 */
namespace Dna2CSharp
{
    public  enum BulkTransferServiceCommandIds : int
    {
        StartUploadTransfer     = 0,
        UploadDataChunk         = 1,
        FinishUploadTransfer    = 2, 
        StartDownloadTransfer   = 3,
        DownloadDataChunk       = 4,
        FinishDownloadTransfer  = 5,
        ConfigGet = 6,
        ConfigSet = 7,
        UNKNOWN_ID = 255,
    }
}
