/// <summary>
/// Service indexes 0, 1, 2, then 6 and 7. MAX_ENUM_ID shares GlobalSvc's 7.
/// </summary>
public enum HandlerXAxisServices
{
    HXAxisBoard,
    Axis,
    HandlerMasterService,
    SentinelSvc = 6,
    GlobalSvc,
    MAX_ENUM_ID = 7
}
