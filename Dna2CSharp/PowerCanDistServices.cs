/// <summary>
/// PowerMgmtSvc is 0, SentinelSvc is 6 and GlobalSvc is 7. MAX_ENUM_ID equals 7.
/// </summary>
public enum PowerCanDistServices
{
    PowerMgmtSvc = 0,
    SentinelSvc = 6,
    GlobalSvc,
    MAX_ENUM_ID = 7
}
