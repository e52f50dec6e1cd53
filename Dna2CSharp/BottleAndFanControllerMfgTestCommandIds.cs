/// <summary>
/// Test command ids run 0 to 8 by position, then ApiVersion is 27 and the next three count on to
/// ConfigSet 30.
/// </summary>
public enum BottleAndFanControllerMfgTestCommandIds
{
SetWaste1Valve,
SetWaste2Valve,
SetDrOilBottle1Valve,
SetDrOilBottle2Valve,
SetModuleWasteValve,
SetDgRotatorValve,
CloseAllValves,
StartWastePump,
StopWastePump,
ApiVersion = 27,
SaveConfig,
ConfigGet,
ConfigSet,
MAX_ENUM_ID = ConfigSet,
}
