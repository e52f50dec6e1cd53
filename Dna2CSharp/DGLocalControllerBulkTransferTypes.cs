/// <summary>
/// Bulk transfer type ids are 0, 1, 6, 7, 10 and 42. MAX_ENUM_ID is 42, the same value as
/// BulkTypeWriteOtpData.
/// </summary>
public enum DGLocalControllerBulkTransferTypes
{
    BulkTypeFirmwareUpdate = 0,
    BulkTypeDataTransfer = 1,
    BulkTypeReadDgLocalMetrics = 6,
    BulkTypeReadBoardIdent = 7,
    BulkTypeWriteOtpData = 42,
    BulkTypeReadAssertion = 10,
    MAX_ENUM_ID = 42,
}
