/// <summary>
/// Result codes are 0, 254 and 255, which all fit in one byte; there is no MAX_ENUM_ID member.
/// </summary>
public enum BulkTransferResult_e
{
    BULK_TRANSFER_SUCCESSFUL = 0,
    BULK_TRANSFER_FILE_NOT_FOUND = 254,
    BULK_TRANSFER_FAILED = 255,
}
