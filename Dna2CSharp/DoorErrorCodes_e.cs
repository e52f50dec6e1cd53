/*! 
  * Enum Type for   Door Error Codes.
  */

public enum DoorErrorCodes_e
{
    /// <summary>
    /// Door errors begin at 0, so a zero code is a timeout and not "no error".
    /// </summary>
    DOOR_ERROR_TIMEOUT                          = 0,
    DOOR_ERROR_OUT_OF_BOUNDS                    = 1,
    DOOR_ERROR_DID_NOT_REACH_TARGET_POSITION    = 2,
    MAX_ENUM_ID = 2,
}
