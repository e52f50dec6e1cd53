/// <summary>
/// Numbers ten handler master events 0 to 9 in declaration order. MAX_ENUM_ID is set to 9, so it
/// shares a value with EXTERN_HANDLER_MASTER_LOG_AXIS_EVENT_WITH_PAYLOAD. Inserting a member
/// earlier shifts every later value.
/// </summary>
public enum HandlerMasterServiceEvents
{
    HANDLER_MASTER_ERROR_WITH_PAYLOAD,
    HANDLER_MASTER_HOME_ALL_COMPLETE,
    HANDLER_MASTER_SIMPLE_MOTION_DONE,
    HANDLER_MASTER_MOTION_DONE,
    HANDLER_MASTER_LOCATION_SAVED,
    EXTERN_HANDLER_STAGE_RECOVERED_X_AXIS_ERROR,
    EXTERN_HANDLER_STAGE_RECOVERED_Y_AXIS_ERROR,
    EXTERN_HANDLER_STAGE_RECOVERED_Z_AXIS_ERROR,
    EXTERN_HANDLER_STAGE_RECOVERED_EJECTOR_AXIS_ERROR,
    EXTERN_HANDLER_MASTER_LOG_AXIS_EVENT_WITH_PAYLOAD,
    MAX_ENUM_ID = 9
}
