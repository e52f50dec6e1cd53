/// <summary>
/// Has one log code, 0, and MAX_ENUM_ID repeats it.
/// </summary>
public enum DGLocalControllerLogs
{
    STATE_INFO_DG_I2C_MONITOR_SM,
    MAX_ENUM_ID = STATE_INFO_DG_I2C_MONITOR_SM,
}
