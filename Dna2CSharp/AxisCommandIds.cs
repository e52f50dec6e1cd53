/// <summary>
/// Axis command ids use 0 to 11 and 27 to 30. MAX_ENUM_ID repeats ConfigSet's 30, so converting 30
/// back to a name may give either member.
/// </summary>
public enum AxisCommandIds
{
Home = 0,
Position = 1,
Abort = 2,
ReinitDevice = 3,
ReinitDeviceWH = 4,
CurrentLogicalPosition = 5,
PositionAtConstantSpeed = 6,
CalibrationMove = 7,
UpdateCSpinStatus = 8,
GetLastStatusValue = 9,
PositionAtDynamicSpeed = 10,
IsHomeFlagBlockedCmd = 11,
ApiVersion = 27,
SaveConfig = 28,
ConfigGet = 29,
ConfigSet = 30,
MAX_ENUM_ID = 30,
}
