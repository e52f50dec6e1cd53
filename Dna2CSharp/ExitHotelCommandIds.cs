// command id mapping for Exit RFID Hotel

public enum ExitHotelCommandIds
{
    /// <summary>
    /// The command ids match EntryHotel, plus SetWasteVolume at 8. Id 5 is likewise unassigned.
    /// </summary>
    FwVersion = 0,
    SetSlotReserved = 1,
    ClearSlotReserved = 2,
    GetBottleVolume = 3,
    SetBottleVolume = 4,
    GetMaxBottleVolume = 6,
    GetIsWasteBottle = 7,
    SetWasteVolume = 8,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}
// configuration id mapping for Exit Hotel RFID

public enum ExitHotelConfigurationIds
{

    // internal
    MAX_ENUM_ID = 0,
}

// event id mapping for Exit Hotel RFID

public enum ExitHotelEvents
{
    /// <summary>
    /// The event ids differ from EntryHotel's for the same reserve outcome (success is 0 here and 1
    /// there).
    /// </summary>
    EXIT_HOTEL_SLOT_RESEVE_SUCCESS = 0,
    EXIT_HOTEL_SLOT_RESERVE_FAIL = 1,

    // internal
    MAX_ENUM_ID = 1,
}

// log id mapping for Exit Hotel RFID

public enum ExitHotelLogs
{

    // internal
    MAX_ENUM_ID = 0,
}

// error id mapping for Exit Hotel RFID

public enum ExitHotelErrors
{

    // internal
    MAX_ENUM_ID = 0,
}
