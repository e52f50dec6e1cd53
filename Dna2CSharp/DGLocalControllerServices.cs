/// <summary>
/// Service ids are 0, 1, 2, 6 and 7, with MAX_ENUM_ID repeating 7.
/// </summary>
public enum DGLocalControllerServices
{
    DGLocalController=0,
    Axis=1,
    DGMaster=2,
    SentinelSvc = 6,
    GlobalSvc = 7,
    MAX_ENUM_ID = 7,
}
