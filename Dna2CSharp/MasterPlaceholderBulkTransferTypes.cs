/// <summary>
/// The values are 0, 1, 6 and 7. MAX_ENUM_ID aliases BulkTypeReadBoardIdent at 7.
/// </summary>
public enum MasterPlaceholderBulkTransferTypes
{
    BulkTypeFirmwareUpdate,
    BulkTypeDataTransfer,
    BulkTypeReadBoardMetrics = 6,
    BulkTypeReadBoardIdent = 7,
    MAX_ENUM_ID = 7
}
