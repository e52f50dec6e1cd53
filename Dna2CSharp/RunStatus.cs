/// <summary>
/// Run states take 0 to 9, and Idle is the default. MAX_ENUM_ID aliases InstCheck at 9.
/// </summary>
public enum RunStatus
{
    Idle,
    Running,
    Paused,
    Hold,
    Complete,
    SelfTest,
    Incubate,
    Cancel,
    Abort,
    InstCheck,
    MAX_ENUM_ID = 9
}
