/// <summary>
/// Bulk transfer type ids are 0, 1, 6 and 7, with MAX_ENUM_ID repeating 7.
/// </summary>
public enum BusSentinelBulkTransferTypes
{
BulkTypeFirmwareUpdate = 0,
BulkTypeDataTransfer = 1,
BulkTypeReadBoardMetrics = 6,
BulkTypeReadBoardIdent = 7,
MAX_ENUM_ID = 7,
}
