/// <summary>
/// The values are 0, 1, 7, 42 and 10, with nothing at 6. MAX_ENUM_ID aliases 42.
/// </summary>
public enum PistonPump2BulkTransferTypes
{
    BulkTypeFirmwareUpdate, 
    BulkTypeDataTransfer,
    BulkTypeReadBoardIdent = 7,
    BulkTypeWriteOtpData = 42,
    BulkTypeReadAssertion = 10,
    MAX_ENUM_ID = 42
}
