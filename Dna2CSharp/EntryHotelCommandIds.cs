// command id mapping for EntryHotel

public enum EntryHotelCommandIds
{
    /// <summary>
    /// Id 5 is unassigned. GetMaxBottleVolume is 6.
    /// </summary>
    FwVersion = 0,
    SetSlotReserved = 1,
    ClearSlotReserved = 2,
    GetBottleVolume = 3,
    SetBottleVolume = 4,
    GetMaxBottleVolume = 6,
    GetIsWasteBottle = 7,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for EntryHotel

public enum EntryHotelConfigurationIds
{
    /// <summary>
    /// Each hotel side has its own sensor power setting.
    /// </summary>
    LeftSensorPower = 0,
    RightSensorPower = 1,

    // internal
    MAX_ENUM_ID = 1,
}

// dr entry hotel event id mapping 

public enum EntryHotelEvents
{
    /// <summary>
    /// RFID errors carry a payload with the event.
    /// </summary>
    EXTERN_HOTEL_SLOT_STATUS_CHANGED = 0,
    EXTERN_HOTEL_SLOT_RESERVE_SUCCESS = 1,
    EXTERN_HOTEL_SLOT_RESERVE_FAIL = 2,
    EXTERN_HOTEL_RFID_ERROR_WITH_PAYLOAD = 3,
    EXTERN_HOTEL_RFID_BOTTLE_CHANGED = 4,
    EXTERN_HOTEL_RFID_WRITE_COMPLETE = 5,

    // internal
    MAX_ENUM_ID = 5,
}

// log id mapping for EntryHotel

public enum EntryHotelLogs
{
    ENTRY_HOTEL_RFID_COMMUNICATION_UP = 0,
    ENTRY_HOTEL_RFID_COMMUNICATION_DOWN = 1,
    ENTRY_HOTEL_RFID_COMMUNICATION_RESET = 2,
    ENTRY_HOTEL_RFID_COMMUNICATION_RETRY = 3,

    // internal
    MAX_ENUM_ID = 3,
}

// error id mapping for EntryHotel

public enum EntryHotelErrors
{

    // internal
    MAX_ENUM_ID = 0,
}

// bulk data transfer type id's for EntryHotel

public enum EntryHotelBulkTransferTypes
{
    BulkTypeFirmwareUpdate = 0,
    /// <summary>
    /// Bottle tag reads follow the entry bottle order, with id = 12 + index. For example, P1 (index
    /// 0) is 12 and D2 (index 5) is 17.
    /// </summary>
    BulkTypeReadHotelSlotStatus = 11,
    BulkTypeReadBoardMetrics = 6,
    BulkTypeReadBoardIdent = 7,
    BulkTypeReadBottleTagP1 = 12,
    BulkTypeReadBottleTagP2 = 13,
    BulkTypeReadBottleTagE1 = 14,
    BulkTypeReadBottleTagE2 = 15,
    BulkTypeReadBottleTagD1 = 16,
    BulkTypeReadBottleTagD2 = 17,
    /// <summary>
    /// The RFID module version reads are numbered 33 to 38, one per module, which gives six
    /// consecutive ids.
    /// </summary>
    BulkTypeReadRfidModuleVersion1 = 33,
    BulkTypeReadRfidModuleVersion2 = 34,
    BulkTypeReadRfidModuleVersion3 = 35,
    BulkTypeReadRfidModuleVersion4 = 36,
    BulkTypeReadRfidModuleVersion5 = 37,
    BulkTypeReadRfidModuleVersion6 = 38,
    BulkTypeReadI2cStats = 40,
    BulkTypeWriteOtpData = 42,
    BulkTypeReadAssertion = 10,

    // max enum type
    MAX_ENUM_ID = 42,
}
