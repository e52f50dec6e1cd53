/*! 
  * Enum Type for   DR_Door Type.
  */

public enum DoorState_e
{
    /// <summary>
    /// The numeric order is not physical order, because ERROR (2) sits between OPEN and CLOSED.
    /// </summary>
    DOOR_STATE_UNKNOWN              = 0,    /*!< Undetermined  */
    DOOR_STATE_OPEN                 = 1,    /*!< Door is open. */
    DOOR_STATE_ERROR                = 2,    /*!< Error Status. */
    DOOR_STATE_CLOSED               = 3,    /*!< Door is close.*/
    MAX_ENUM_ID = 3
}
