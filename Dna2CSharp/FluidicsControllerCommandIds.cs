// command id mapping for FluidicsController

public enum DRFluidicsControllerCommandIds
{
    /// <summary>
    /// Valve on and off are separate commands with adjacent ids, not one command with a state
    /// argument.
    /// </summary>
    FwVersion = 0,
    Pump1ValveOn = 1,
    Pump1ValveOff = 2,
    WasteValveOn = 3,
    WasteValveOff = 4,
    AmbientOilValveOn = 5,
    AmbientOilValveOff = 6,
    WasteSelectValveOn = 7,
    WasteSelectValveOff = 8,
    GetContinuity = 9,
    /// <summary>
    /// GetCurrentValvePosition reads back the position set here. Completion is reported as the
    /// SelectorValveAtNewPosition event.
    /// </summary>
    RotateSelectorValve = 10,
    GetCurrentValvePosition = 11,
    OilPumpStart = 12,
    OilPumpStop = 13,
    WastePumpStart = 14,
    WastePumpStop = 15,
    GetLiquidLevelSensor = 16,
    SetLiquidLevelSensorTeach = 17,
    GetLocalTemperature = 18,
    GetRemoteTemperature = 19,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for FluidicsController

public enum DRFluidicsControllerConfigurationIds
{

    // internal
    MAX_ENUM_ID = 0,
}

// event id mapping for FluidicsController

public enum DRFluidicsControllerEvents
{
    /// <summary>
    /// Numbering starts at 1, so 0 is not a valid event from this board.
    /// </summary>
    ContinuityFound = 1,
    SelectorValveAtNewPosition = 2,
    SelectorValveCommFailed = 3,
    LIQUID_LEVEL_SENSE_EVENT = 4,

    // internal
    MAX_ENUM_ID = 4,
}

// log id mapping for FluidicsController

public enum DRFluidicsControllerLogs
{

    // internal
    MAX_ENUM_ID = 0,
}

// error id mapping for FluidicsController

public enum DRFluidicsControllerErrors
{
    /// <summary>
    /// The first four ids (24 V, 5 V, 3.3 V, micro temperature) match the DRZAxis errors with the
    /// same numbers.
    /// </summary>
    V24OutOfRange = 0,
    V5OutOfRange = 1,
    V3p3OutOfRange = 2,
    MicroTempOutOfRange = 3,
    SensorFailed = 4,
    PressureLeak = 5,
    VacuumLeak = 6,
    InputCurrentOutOfRange = 7,
    Pump1ValveCurrentOutOfRange = 8,
    AmbientOilValveCurrentOutOfRange = 9,
    WasteValveCurrentOutOfRange = 10,
    WasteSelectValveCurrentOutOfRange = 11,
    NeedleVoltageOutOfRange = 12,
    LocalTempOutOfRange = 13,
    RemoteTempOutOfRange = 14,

    // must be last
    MAX_ENUM_ID = 14,
}

// service id mapping for FluidicsController

public enum DRFluidicsControllerServices
{
    /// <summary>
    /// Ids 6 and 7 are the same on every board's service list. Only the ids below 6 are
    /// board-specific.
    /// </summary>
    DRFluidicsController = 0,
    DRFluidicsRoutines = 1,
    SentinelSvc = 6,
    GlobalSvc = 7,

    // internal
    MAX_ENUM_ID = 7,
}

// bulk data transfer type id's for FluidicsController

public enum DRFluidicsControllerBulkTransferTypes
{
    /// <summary>
    /// Bulk transfer ids are shared across boards. For example, 7 reads the board ident and 42
    /// writes OTP data on every board that lists them.
    /// </summary>
    BulkTypeFirmwareUpdate = 0,
    BulkTypeDataTransfer = 1,
    BulkTypeReadBoardMetrics = 6,
    BulkTypeReadBoardIdent = 7,
    BulkTypeWriteOtpData = 42,
    BulkTypeReadAssertion = 10,

    // max enum type
    MAX_ENUM_ID = 42,
}
