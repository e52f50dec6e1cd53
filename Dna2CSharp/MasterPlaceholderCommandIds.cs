/// <summary>
/// FwVersion is 6, GetCanStats is 10, and ApiVersion through ConfigSet are 27 to 30. No member is
/// 0.
/// </summary>
public enum MasterPlaceholderCommandIds
{
    FwVersion = 6,
    GetCanStats = 10,
    ApiVersion = 27,
    SaveConfig,
    ConfigGet,
    ConfigSet,
    MAX_ENUM_ID = 30
}
