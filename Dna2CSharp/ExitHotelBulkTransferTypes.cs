/// <summary>
/// Bulk transfer types of the exit hotel board. BULK_WRITE_DATA_SPI_FIRMWARE is the older name of
/// the firmware update.
/// </summary>
public enum ExitHotelBulkTransferTypes
{
    BulkTypeFirmwareUpdate,
    BulkTypeReadBoardIdent = 7,
    MAX_ENUM_ID = 7,
    BULK_WRITE_DATA_SPI_FIRMWARE = BulkTypeFirmwareUpdate
}
