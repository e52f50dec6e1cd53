/// <summary>
/// MAX_ENUM_ID is the highest value, 42, not a count.
/// </summary>
public enum DGFluidicsControllerBulkTransferTypes
{
BulkTypeFirmwareUpdate = 0,
BulkTypeDataTransfer = 1,
BulkTypeReadDgFluidicsMetrics = 6,  // Like the Axis this bulk transfer does not use the bulk data.
BulkTypeReadBoardIdent = 7,  // This will use the bulk data for the device.info.
BulkTypeWriteOtpData = 42,
BulkTypeReadAssertion = 10,
MAX_ENUM_ID = 42,
}
