/// <summary>
/// FwVersion is 6. GetCanStats is 10 and each later test command adds one, up to
/// StartMessageStormTest 15. The config ids take 27 to 30.
/// </summary>
public enum BusSentinelCommandIds
{
FwVersion   = 6,

GetCanStats = 10,
StartCanDiscoveryTest = GetCanStats + 1,
StartCanBulkTest = StartCanDiscoveryTest + 1,
ResetCanTest = StartCanBulkTest + 1,
GetNodeErrorCount = ResetCanTest + 1,
StartMessageStormTest = GetNodeErrorCount + 1,
ApiVersion = 27,
SaveConfig = 28,
ConfigGet = 29,
ConfigSet = 30,
MAX_ENUM_ID = ConfigSet,
}
