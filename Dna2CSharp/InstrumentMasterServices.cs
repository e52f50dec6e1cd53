/// <summary>
/// Service indexes are 0, then SentinelSvc 6 and GlobalSvc 7. MAX_ENUM_ID equals 7.
/// </summary>
public enum InstrumentMasterServices
{
    InstrumentMasterService,
    SentinelSvc = 6,
    GlobalSvc,
    MAX_ENUM_ID = 7
}
