// cross platform enumerations file not specific to any one board type or component

// generic direction type usually for motor moves
public enum Direction
{
    /// <summary>
    /// Forward is 1 and Reverse is 0. Down takes the next implicit value, 3.
    /// </summary>
    Forward = 1,
    Reverse = 0,
    Up = 2,
    Down,
    MAX_ENUM_ID = 3,
}
