/// <summary>
/// Numbers four state-info logs 0 to 3. MAX_ENUM_ID shares 3 with STATE_INFO_GRIPPER_SM.
/// </summary>
public enum HandlerMasterServiceLogs
{
    STATE_INFO_HANDLER_MASTER_SM,
    STATE_INFO_HANDLER_STAGE_SM,
    STATE_INFO_FINGER_SM,
    STATE_INFO_GRIPPER_SM,
    MAX_ENUM_ID = 3
}
