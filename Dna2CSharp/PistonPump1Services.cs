/// <summary>
/// Service indexes 0 and 1, then SentinelSvc 6 and GlobalSvc 7. MAX_ENUM_ID equals 7.
/// </summary>
public enum PistonPump1Services
{
    GenericMotorBoard,
    Axis,
    SentinelSvc = 6,
    GlobalSvc,
    MAX_ENUM_ID = 7
}
