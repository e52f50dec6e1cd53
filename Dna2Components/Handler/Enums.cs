namespace Dna2Components.Handler
{
    /// <summary>
    /// Implicit values start at 0 in declaration order.
    /// </summary>
    public enum HotelType
    {
        Entry,
        Exit
    }

    public enum HandlerMotionDirections
    {
        UP,
        DOWN,
        RIGHT,
        LEFT,
        FORWARD,
        BACKWARD,
        EXTEND,
        RETRACT,
        LOAD,
        UNLOAD,
        EJECTOR_UP,
        EJECTOR_DOWN
    }

    /// <summary>
    /// The two motions of the gripper and of its fingers.
    /// </summary>
    public enum GripperMotion
    {
        EXTEND,
        RETRACT
    }

    /// <summary>
    /// The gripper state the handler X axis board reports (GetGripperState, "State"), in the order
    /// its callers name them; the native numbering is not known here.
    /// </summary>
    public enum GripperState
    {
        IS_RETRACTED,
        IS_EXTENDED,
        RETRACT_STOP,
        EXTEND_STOP,
        FINGERS_RETRACT,
        FINGERS_EXTEND
    }
}
