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
}
