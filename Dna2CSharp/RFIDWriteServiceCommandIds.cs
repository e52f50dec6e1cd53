/// <summary>
/// ReadTag is 0 and StopRead is 1. ApiVersion through ConfigSet are 27 to 30.
/// </summary>
public enum RFIDWriteServiceCommandIds
{
    ReadTag,
	StopRead,
	ApiVersion = 27,
	SaveConfig,
	ConfigGet,
	ConfigSet,
    MAX_ENUM_ID = 30
}
