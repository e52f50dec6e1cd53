// command id mapping for DRZAxis

public enum DRZAxisCommandIds
{
    /// <summary>
    /// The digital pot must be unlocked before WriteWiperValue and then locked again.
    /// </summary>
    FwVersion = 0,
    Input1FlagState = 1,
    AdcKillSwitchValue = 2,
    ReadWiperValue = 3,
    ReadKillSwitchThreshold = 4,
    WriteWiperValue = 5,
    UnlockDigitalPot = 6,
    LockDigitalPot = 7,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for DRZAxis

public enum DRZAxisConfigurationIds
{

    // internal
    MAX_ENUM_ID = 0,
}

// event id mapping for DRZAxis

public enum DRZAxisEvents
{
    /// <summary>
    /// Blocked and unblocked are separate events, so the host tracks the flag state from the last
    /// event received.
    /// </summary>
    Input1FlagBlocked                 = 0,
    Input1FlagUnblocked               = 1,

    // internal
    MAX_ENUM_ID = 1,
}

// log id mapping for DRZAxis

public enum DRZAxisLogs
{

    // internal
    MAX_ENUM_ID = 0,
}

// error id mapping for DRZAxis

public enum DRZAxisErrors
{
    /// <summary>
    /// Ids 0 to 3 match the supply and temperature errors on the fluidics board.
    /// </summary>
    V24OutOfRange = 0,
    V5OutOfRange = 1,
    V3p3OutOfRange = 2,
    MicroTempOutOfRange = 3,

    /// <summary>
    /// These four errors report motor-driver fault conditions.
    /// </summary>
    HaltDetected = 4,
    OverCurrentDetected = 5,
    ThermalShutDownDetected = 6,
    CSpinResetDetected = 7,

    // internal
    MAX_ENUM_ID = 7,
}
