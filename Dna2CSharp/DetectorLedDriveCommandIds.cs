// command id mapping for LedDrive

public enum DetectorLedDriveCommandIds
{
    /// <summary>
    /// FwVersion is pinned at 11 ahead of members with implicit values; those fill 0 to 10 and 13
    /// to 17 and leave 12 unused, so no two commands share a number.
    /// </summary>
    FwVersion = 11,

    //PID Control
    SetRedDac = 0,
    /// <summary>
    /// Members without a value take the previous value plus one: SetGreenDac is 1, GetRedDac 2, on
    /// to ResetAvg at 8.
    /// </summary>
    SetGreenDac,
    GetRedDac,
    GetGreenDac,
    GetRedPdAdc,
    GetGreenPdAdc,
    GetRedPdAdcAvg,
    GetGreenPdAdcAvg,
    ResetAvg,

    //LED Control
    LedsOn,
    /// <summary>
    /// LedsOn is 9 and LedsOff 10; one more implicit member inserted above would push LedsOff onto
    /// 11, the value FwVersion already holds.
    /// </summary>
    LedsOff,

    /// <summary>
    /// Counting restarts at 13, giving GetCanStats 14 through ResetDetectorLedDriveMetrics 17.
    /// </summary>
    RunPid = 13,
    GetCanStats,
    GetRedIAdc,
    GetGreenIAdc,
    ResetDetectorLedDriveMetrics,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

	// internal
	MAX_ENUM_ID = 30,
}

// configuration id mapping for LedDrive

public enum DetectorLedDriveConfigurationIds
{
    TargetAdcValueGreen      = 0,
    TargetAdcValueRed        = 1,
    InitialDacValueGreen     = 2,
    InitialDacValueRed       = 3,
    AdcAcceptableDeviation   = 4,
    RedDacMaxValue           = 5,
    GreenDacMaxValue         = 6,
    RedDacWarningValue       = 7,
    GreenDacWarningValue     = 8,
    RedKp                    = 9,
    RedKi                    = 10,
    RedKd                    = 11,
    GreenKp                  = 12,
    GreenKi                  = 13,
    GreenKd                  = 14,
    PidUpdateDelay           = 15,
    AdcSampleDelay           = 16,

    /// <summary>
    /// ID 17 is unassigned, so configuration IDs are not contiguous after AdcSampleDelay at 16.
    /// </summary>
    MaxWatchDog              = 18,
    MinSettledCount          = 19,
    
    // internal
    MAX_ENUM_ID = 19,
}

// event id mapping for LedDrive

public enum DetectorLedDriveEvents
{
    PID_SETTLED               = 0,
    PID_UNSETTLED             = 1,
    LedTooDim                 = 2,
    LedTooBright              = 3,
    DacWarningLevelReached    = 4,
    DacMaxValueReached        = 5,
    PidFailedTimeOut          = 6,
    FanFailureError           = 7,
    ConfigurationError        = 8,
    DigitalPotError           = 9,

    // internal
    MAX_ENUM_ID = 9,
}

// error id mapping for LedDrive

public enum DetectorLedDriveErrors
{
    V24VOutOfRange = 0,
    V5VOutOfRange = 1,
    V3p3VOutOfRange = 2,
    V12VOutOfRange = 3,
    V5p6OutOfRange = 4,
    V4p65OutOfRange = 5,
    V24CurrentOutOfRange = 6,
    LocalTempOutOfRange = 7,
    RemoteTempOutOfRange = 8,
    FanCurrentRedOutOfRange = 9,
    FanCurrentGreenOutOfRange = 10,
    LedRedCurrentOutOfRange = 11,
    LedGreenCurrentOutOfRange = 12,
    LedRedDriveTempOutOfRange = 13,
    LedGreenDriveTempOutOfRange = 14,
    RedFanLockError = 15,
    CyanFanLockError = 16,

    // must be last
    MAX_ENUM_ID = 16,
}

// log id mapping for LedDrive

public enum DetectorLedDriveLogs
{

    // internal
    MAX_ENUM_ID = 0,
}

// service id mapping for LedDrive

public enum DetectorLedDriveServices
{
    /// <summary>
    /// Only 0, 6 and 7 are used; SentinelSvc and GlobalSvc have the same 6 and 7 as the other
    /// service enums here.
    /// </summary>
    DetectorLedDrive = 0,
    SentinelSvc = 6,
    GlobalSvc = 7,

    // internal
    MAX_ENUM_ID = 7,
}

// bulk data transfer type id's for LedDrive

public enum DetectorLedDriveBulkTransferTypes
{
    BulkTypeFirmwareUpdate = 0,
    BulkTypeDataTransfer = 1,
    BulkTypeReadBoardMetrics = 6,
    BulkTypeReadBoardIdent = 7,
    /// <summary>
    /// Values are not listed in numeric order; this member at 42 is the highest, and MAX_ENUM_ID
    /// below matches it rather than the last line.
    /// </summary>
    BulkTypeWriteOtpData = 42,
    BulkTypeReadAssertion = 10,
    BulkTypeReadDetectorLedDriveMetrics = 41,

    // max enum type
    MAX_ENUM_ID = 42,
}
