/// <summary>
/// FirmwareUpdate 0, ReadBoardIdent 7 and ReadAssertion 10 come first. The four instrument or
/// color-cal transfers follow consecutively at 28 to 31, and MAX_ENUM_ID shares 31.
/// </summary>
public enum InstrumentMasterBulkTransferTypes
{
    BulkTypeFirmwareUpdate,
    BulkTypeReadBoardIdent = 7,
    BulkTypeReadAssertion = 10,
    BulkTypeReadInstrumentInfo = 28,
    BulkTypeReadColorCalInfo,
    BulkTypeWriteInstrumentInfo,
    BulkTypeWriteColorCalInfo,
    MAX_ENUM_ID = 31
}
