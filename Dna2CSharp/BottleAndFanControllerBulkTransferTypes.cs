/// <summary>
/// Bulk transfer type ids are 0, 7, 9, 10, 32, 33, 39, 40 and 42, declared out of numeric order.
/// MAX_ENUM_ID is the largest, 42.
/// </summary>
public enum BottleAndFanControllerBulkTransferTypes
{
BulkTypeFirmwareUpdate = 0,
BulkTypeReadBoardIdent = 7,
BulkTypeReadPlateRfidTag = 9,
BulkTypeCanStatsUploadType = 32,
BulkTypeReadRfidModuleVersion1 = 33,
BulkTypeWritePlateRFID = 39,
BulkTypeReadBottleI2cStats = 40,
BulkTypeWriteOtpData = 42,
BulkTypeReadAssertion = 10,
MAX_ENUM_ID = 42,
}
