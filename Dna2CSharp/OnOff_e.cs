/// <summary>
/// OFF is 0, ON is 1 and UNKNOWN is 2. MAX_ENUM_ID aliases UNKNOWN, and default(OnOff_e) is OFF.
/// </summary>
public enum OnOff_e
{
    OFF,
    ON,
    UNKNOWN,
    MAX_ENUM_ID = 2
}
