/// <summary>
/// Four commands take 0 to 3. ApiVersion, SaveConfig, ConfigGet and ConfigSet take 27 to 30, and
/// MAX_ENUM_ID equals 30.
/// </summary>
public enum InstrumentMasterServiceCommandIds
{
    FwVersion,
    LogRebootStatus,
    LogZynqImageVersion,
    ReinitializeZynq,
    ApiVersion = 27,
    SaveConfig,
    ConfigGet,
    ConfigSet,
    MAX_ENUM_ID = 30
}
