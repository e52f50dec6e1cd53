/// <summary>
/// Service ids are 0, 1, 3, 6 and 7, with MAX_ENUM_ID repeating the highest, 7.
/// </summary>
public enum AxisZServices
{
DRZAxis = 0,
Axis = 1,
AdcBasedMotion = 3,
SentinelSvc = 6,
GlobalSvc = 7,
MAX_ENUM_ID = 7,
}
