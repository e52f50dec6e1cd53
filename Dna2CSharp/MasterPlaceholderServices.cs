/// <summary>
/// Service indexes are 0, 1 and SentinelSvc 6. MAX_ENUM_ID aliases SentinelSvc at 6.
/// </summary>
public enum MasterPlaceholderServices
{
    MasterPlaceholder,
    SimulatorService,
    SentinelSvc = 6,
    MAX_ENUM_ID = 6
}
