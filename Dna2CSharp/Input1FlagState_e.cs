/// <summary>
/// Open is 0 and therefore the default. Blocked is 1, and MAX_ENUM_ID shares that value.
/// </summary>
public enum Input1FlagState_e
{
    Open,
    Blocked,
    MAX_ENUM_ID = 1
}
