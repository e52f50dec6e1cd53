// command id mapping for Detector

public enum DetectorCommandIds
{
    /// <summary>
    /// Id 6 is unassigned, so SetTriggerMode is 7.
    /// </summary>
    GetFPGAVersion = 0,
    GetFirmwareVersion = 1,
    SetDataSource = 2,
    StartAquisition = 3,
    StopAquisition = 4,
    GetAquisitionStatus = 5,
    SetTriggerMode = 7,
    GetErrorCount = 8,
    GetAdcSampleCount = 9,
    SetDataProcessingMode = 10,
    GetBuildVersion = 11,
    GetAxiStreamTxnCounter = 12,
    GetDmaTxnCounter = 13,
    GetCommunicationStatus = 14,
    SetTagValue = 15,
    AbortAquisition = 16,
    GetLastCameraTriggerInformation = 17,
    EnableCameraTrigger = 18,
    DisableCameraTrigger = 19,
    /// <summary>
    /// The raw data receiver address must be set before TestDataConnection or acquisition can
    /// deliver data.
    /// </summary>
    SetRawDataReceiverAddress = 20,
    TestDataConnection = 21,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for Detector

public enum DetectorConfigurationIds
{

    // internal
    MAX_ENUM_ID = 0,
}

// event id mapping for Detector

public enum DetectorEvents
{
    /// <summary>
    /// Numbering starts at 1. Events 7 to 21 are data-path failures reported while uploading
    /// acquisition results.
    /// </summary>
    NetworkStackUp                    = 1,
    DataConnectionEstablished         = 2,
    DataConnectionLost                = 3,
    AquistionDone                     = 4,
    AllDataUploaded                   = 5,
    CommunicationToSignalProcDown     = 6,
    CannotEstablishDataConnection     = 7,
    SecondDataConnectionAttemptDetected = 8,
    DataConnectionLostDuringWrite     = 9,
    DisconnectionFailure              = 10,
    DataConnectionSendTimeout         = 11,
    DataConnectionForcedDisconnection = 12,
    InvalidDataHeaderInformation      = 13,
    InvalidMultiBlobData              = 14,
    InvalidPlateBlobData              = 15,
    InvalidWellBlobData               = 16,
    FpgaValidityCheckFailure          = 17,
    FpgaDramValidityCheckFailure      = 18,
    AbnormalDataWriteSize             = 19,
    DataChunkSendTimeout              = 20,
    ConnectionNotReady                = 21,

    // internal
    MAX_ENUM_ID = 21,
}

// service id mapping for Detector

public enum DetectorServices
{
    Detector = 0,
    SentinelSvc = 6,
    GlobalSvc = 7,

    // internal
    MAX_ENUM_ID = 7,
}

// log id mapping for Detector

public enum DetectorLogs
{
    /// <summary>
    /// Log 0 reports an extended blob length.
    /// </summary>
    EXT_BLOB_LENGTH_LOG = 0,

    // internal
    MAX_ENUM_ID = 0,
}

// error id mapping for Detector

public enum DetectorErrors
{

    // internal
    MAX_ENUM_ID = 0,
}

// bulk transfer type identifiers for Detector

public enum DetectorBulkTransferTypes
{
    BulkTypeFirmwareUpdate = 0,
    BulkTypeDataTransfer = 1,
    /// <summary>
    /// Ids 2 to 4 carry measurement data and are specific to this board. The remaining ids keep the
    /// shared numbers.
    /// </summary>
    BulkTypeMultiPlateData = 2,
    BulkTypeReadPlateData = 3,
    BulkTypeReadWellData = 4,
    BulkTypeReadBoardMetrics = 6,
    BulkTypeReadBoardIdent = 7,
    BulkTypeReadAssertion = 10,

    // add new messages ABOVE this comment
    MAX_ENUM_ID = 10,
}

// Detector sub enumerations and sub structures

// enumerate acquisition trigger mode
public enum DetectorAquisitionTrigger
{
    /// <summary>
    /// Software triggering is 0, so a zeroed setting selects software trigger.
    /// </summary>
    Software = 0,
    External = 1,
    MAX_ENUM_ID = 1,
}

// enumerate the data sources for a channel
public enum DetectorChannelSource
{
    AdcInput = 0, // normal operation
    SimulatedInput = 1, // simulated data
    MAX_ENUM_ID = 1,
}

// enumerate the channel state of a detector channel
public enum DetectorChannelState
{
    Disabled = 0,
    Enabled = 1,
    MAX_ENUM_ID = 1,
}

// specify the detector data processing mode
public enum DetectorDataProcessingMode
{
    /// <summary>
    /// Values are 1, 2 and 4, and there is no mode 0, so a zeroed field is not a valid mode.
    /// </summary>
    FilteringAndDecimatedPeak = 1,
    FilteringAndDecimatedRawData = 2,
    RawData = 4,
    MAX_ENUM_ID = 4,
}

//communication status type
public enum DetectorCommunicationStatus
{
    /// <summary>
    /// Stack state and connection state share one value, so NetworkNotConnected (3) still implies
    /// the stack is up.
    /// </summary>
    NetworkStackNotUp = 0,
    NetworkStackUp = 1,
    NetworkConnected = 2,
    NetworkNotConnected = 3,
    MAX_ENUM_ID = 3,
}
