/// <summary>
/// GREEN is 0 and the default. RED is 1, and MAX_ENUM_ID shares that value.
/// </summary>
public enum LedColor_e
{
    GREEN,
    RED,
    MAX_ENUM_ID = 1
}
