/// <summary>
/// These are the same ids as AxisXBulkTransferTypes, except that 6 is named
/// BulkTypeReadAdcMotionMetrics. MAX_ENUM_ID is 42.
/// </summary>
public enum AxisZBulkTransferTypes
{
BulkTypeFirmwareUpdate = 0,
BulkTypeDataTransfer = 1,
BulkTypeReadAdcMotionMetrics = 6,
BulkTypeReadBoardIdent = 7,
BulkTypeWriteOtpData = 42,
BulkTypeReadAssertion = 10,
MAX_ENUM_ID = 42,
}
