/// <summary>
/// Bulk transfer types of the front door board. Firmware update and board ident keep the values
/// they have on every other board; PBTReadOnlyData (the plate tag's read-only block) is numbered
/// after them. BULK_WRITE_DATA_SPI_FIRMWARE is the older name of the firmware update.
/// </summary>
public enum FrontDoorBoardBulkTransferTypes
{
    BulkTypeFirmwareUpdate,
    BulkTypeReadBoardIdent = 7,
    PBTReadOnlyData = 8,
    MAX_ENUM_ID = 8,
    BULK_WRITE_DATA_SPI_FIRMWARE = BulkTypeFirmwareUpdate
}
