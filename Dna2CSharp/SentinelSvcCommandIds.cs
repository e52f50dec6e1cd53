/// <summary>
/// Only ApiVersion, SaveConfig, ConfigGet and ConfigSet exist, at 27 to 30. No member is 0.
/// </summary>
public enum SentinelSvcCommandIds
{
    ApiVersion = 27,
	SaveConfig,
	ConfigGet,
	ConfigSet,
    MAX_ENUM_ID = 30
}
