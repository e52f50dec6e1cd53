/// <summary>
/// Seven power and LED commands take 0 to 6. ApiVersion, SaveConfig, ConfigGet and ConfigSet take
/// 27 to 30, and MAX_ENUM_ID equals 30.
/// </summary>
public enum PowerMgmtSvcCommandIds
{
    PutPowerInStandby,
	SetLedStatusToReady,
	SetLedStatusToPost,
	SetLedStatusToError,
	Set24VoltPowerCmd,
	SetEsPowerCmd,
	SetBoardErrorLedCmd,
	ApiVersion = 27,
	SaveConfig,
	ConfigGet,
	ConfigSet,
    MAX_ENUM_ID = 30
}
