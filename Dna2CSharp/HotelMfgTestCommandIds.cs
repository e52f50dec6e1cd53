/// <summary>
/// FwVersion and the three LED commands take 0 to 3. ApiVersion through ConfigSet take 27 to 30.
/// </summary>
public enum HotelMfgTestCommandIds
{
    FwVersion,
    DisplayLedRed,
    DisplayLedBlue,
    DisplayLedGreen,
    ApiVersion = 27,
    SaveConfig,
    ConfigGet,
    ConfigSet,
    MAX_ENUM_ID = 30
}
