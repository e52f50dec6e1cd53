/// <summary>
/// The values are 0, 7, 42 and 10, not in declaration order. MAX_ENUM_ID aliases the highest, 42.
/// </summary>
public enum PowerCanDistBulkTransferTypes
{
    BulkTypeFirmwareUpdate, 
    BulkTypeReadBoardIdent = 7,
    BulkTypeWriteOtpData = 42,
    BulkTypeReadAssertion = 10,
    MAX_ENUM_ID = 42
}
