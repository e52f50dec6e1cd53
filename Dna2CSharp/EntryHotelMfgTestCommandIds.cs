// command id mapping for EntryHotelMfgTest

public enum EntryHotelMfgTestCommandIds
{
    /// <summary>
    /// Only LED display commands exist, for manufacturing test. There are no configuration, event,
    /// log or error ids.
    /// </summary>
    FwVersion = 0,
    DisplayLedRed = 1,
    DisplayLedBlue = 2,
    DisplayLedGreen = 3,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for EntryHotelMfgTest

public enum EntryHotelMfgTestConfigurationIds
{

    // internal
    MAX_ENUM_ID = 0,
}

// event id mapping for EntryHotelMfgTest

public enum EntryHotelMfgTestEvents
{

    // internal
    MAX_ENUM_ID = 0,
}

// log id mapping for EntryHotelMfgTest

public enum EntryHotelMfgTestLogs
{

    // internal
    MAX_ENUM_ID = 0,
}

// error id mapping for EntryHotelMfgTest

public enum EntryHotelMfgTestErrors
{

    // internal
    MAX_ENUM_ID = 0,
}
