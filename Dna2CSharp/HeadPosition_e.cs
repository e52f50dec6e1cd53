/// <summary>
/// Head positions run 0 to 3. POS_ERROR is 0 and is the default. MAX_ENUM_ID aliases POS_UNKNOWN.
/// </summary>
public enum HeadPosition_e
{
    POS_ERROR,
    POS_UP,
    POS_DOWN,
    POS_UNKNOWN,
    MAX_ENUM_ID = 3
}
