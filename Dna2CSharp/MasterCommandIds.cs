// command id mapping for Master

public enum DRMasterSvcCommandIds
{
    /// <summary>
    /// This is the top-level sequencer. Calibration, well acquisition and plate exchange are each
    /// requested here and reported as DRMasterSvcEvents.
    /// </summary>
    EnterDiagnosticState = 0,
    EnterNormalState = 1,
    DoStageCalibration = 2,
    InitializeDr = 3,
    VerifyStageCalibration = 4,
    AquireWell = 5,
    GetReadyForPlateExchange = 6,
    PlateExchangeDone = 7,
    PrepareToAquirePlate = 8,
    GetFirmwareVersion = 9,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for Master

public enum DRMasterSvcConfigurationIds
{

    // internal
    MAX_ENUM_ID = 0,
}

// event id mapping for Master

public enum DRMasterSvcEvents
{
    /// <summary>
    /// Events start at 1, and each request above is answered by one of them.
    /// </summary>
    DRInitialized = 1,
    StageCalibrationSuccess = 2,
    StageCalibrationFailed = 3,
    WellAquired = 4,
    DRRemovePlate = 5,
    ReadyForPlateExchange = 6,
    DRReadyToAquire = 7,


    // internal
    MAX_ENUM_ID = 7,
}

// log id mapping for Master

public enum DRMasterSvcLogs
{
    /// <summary>
    /// Each log id tags state-machine trace output from one state machine, and the firmware
    /// identifies the source by this value.
    /// </summary>
    STATE_INFO_DR_MASTER_SM = 0,
    STATE_INFO_DR_STAGE_SM = 1,
    STATE_INFO_DR_DETECTOR_PROXY_SM = 2,
    STATE_INFO_DR_LED_DRIVE_PROXY_SM = 3,
    STATE_INFO_STAGE_CALIBRATION_POSITIONING_SM = 4,

    // internal
    MAX_ENUM_ID = 4,
}

// error id mapping for Master

public enum DRMasterSvcErrors
{
    // real error codes

    // error codes caught by SRR.  DO NOT REORDER THESE.  ADD NEW ERROR CODES ABOVE MAX_ENUM_ID
    DRDiscoveryFailed          = 0,
    /// <summary>
    /// These values are matched by number downstream, so new codes go at the end and MAX_ENUM_ID
    /// moves with them.
    /// </summary>
    StageHomingAfterDRError    = 1,
    StageNotCalibrated         = 2,
    DataReceiverNotRunning     = 3,
    DetLEDError                = 4,
    DRNotAllBoardsRegistered   = 5,
    DRConfigInvalid            = 6,
    DRMasterInError            = 7,
    DRWaitForReadTimeout       = 8,
    DRMasterDetectorInError    = 9,
    DRMasterFluidicsInError    = 10,
    DRMasterPIDNotSettledError = 11,
    DRMasterWasteBottleError   = 12,
    DRMasterDRBottleError      = 13,
    DRNoPlate                  = 14,
    DRMasterFailedToReleaseWaste = 15,
    DRMasterFailedToReleaseCoilWaste = 16,

    // internal
    MAX_ENUM_ID = 16,
}

// service id mapping for Master

public enum DRMasterServices
{
    /// <summary>
    /// Id 0 here is DRStage, while on the other boards 0 is the board's own service.
    /// </summary>
    DRStage = 0,
    DRMasterSvc = 1,
    SentinelSvc = 6,
    GlobalSvc = 7,

    // internal
    MAX_ENUM_ID = 7,
}

// bulk transfer type identifiers for Master

public enum DRMasterBulkTransferTypes
{
    /// <summary>
    /// Only ident and assertion reads are listed, so other bulk types are not requested from this
    /// service.
    /// </summary>
    BulkTypeReadBoardIdent = 7,
    BulkTypeReadAssertion = 10,
    MAX_ENUM_ID = 10,
}
