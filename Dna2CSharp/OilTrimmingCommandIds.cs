// command id mapping for OilTrimming

public enum DGOilTrimmingCommandIds
{
    /// <summary>
    /// Command ids are wire values shared with the board firmware. Renumbering one breaks every
    /// host and firmware that still uses the old number.
    /// </summary>
    FwVersion = 0,
    SetOilBottlePressureValve = 1,
    SetSpareValve = 2,
    GetFineVacuum = 3,
    GetDacValue = 4,
    GetFineVacuumPercentGood = 5,
    StartPid = 6,
    StopPid = 7,
    SetDac = 8,
    SetOilTrimmingPressureVacuumSelector = 9,
    GetAmbientTemperature = 10,
    GetAmbientPressure = 11,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for OilTrimming

public enum DGOilTrimmingConfigurationIds
{
    /// <summary>
    /// Configuration ids select the setting that ConfigGet and ConfigSet read or write.
    /// </summary>
    TargetVacuumValue = 0,
    PidUpdateDelay = 1,
    PidKp = 2,
    PidKi = 3,
    PidKd = 4,
    WatchdogVacuumTimeOut = 5,
    InitialDacValue = 6,

    // internal
    MAX_ENUM_ID = 6,
}

// event id mapping for OilTrimming

public enum DGOilTrimmingEvents
{
    /// <summary>
    /// Event ids arrive from the board and are matched by number, so values must stay in step with
    /// firmware.
    /// </summary>
    PID_STOPPED = 0,
    PID_STARTED = 1,
    FINE_VACUUM_GOOD = 2,
    FINE_VACUUM_OUT_OF_RANGE = 3,
    FINE_VACUUM_ERROR = 4,
    SENSOR_FAILED_ERROR = 5,

    // internal
    MAX_ENUM_ID = 5,
}

// log id mapping for OilTrimming

public enum DGOilTrimmingLogs
{

    // internal
    MAX_ENUM_ID = 0,
}

// error id mapping for OilTrimming

public enum DGOilTrimmingErrors
{

    // internal
    MAX_ENUM_ID = 0,
}
