/// <summary>
/// The values are 0, 1, 6, 7, 42 and 10, not in declaration order. MAX_ENUM_ID aliases the highest,
/// 42.
/// </summary>
public enum PistonPump1BulkTransferTypes
{
    BulkTypeFirmwareUpdate, 
    BulkTypeDataTransfer,
    BulkTypeReadBoardMetrics = 6,
    BulkTypeReadBoardIdent = 7,
    BulkTypeWriteOtpData = 42,
    BulkTypeReadAssertion = 10,
    MAX_ENUM_ID = 42
}
