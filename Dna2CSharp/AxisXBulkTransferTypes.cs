/// <summary>
/// Bulk transfer type ids are 0, 1, 6, 7, 10 and 42, and MAX_ENUM_ID equals the largest, 42.
/// </summary>
public enum AxisXBulkTransferTypes
{
BulkTypeFirmwareUpdate = 0,
BulkTypeDataTransfer = 1,
BulkTypeReadBoardMetrics = 6,
BulkTypeReadBoardIdent = 7,
BulkTypeWriteOtpData = 42,
BulkTypeReadAssertion = 10,
MAX_ENUM_ID = 42,
}
