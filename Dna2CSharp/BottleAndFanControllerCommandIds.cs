/// <summary>
/// Ids count up by position from FwVersion 0 to ReleaseWasteForDrCoil 24, leaving 25 and 26
/// unnamed. ApiVersion is 27 and the three members after it take 28 to 30, which MAX_ENUM_ID
/// repeats.
/// </summary>
public enum BottleAndFanControllerCommandIds
{
FwVersion,
GetCurrentValvePosition,
RequestProbesOil,
RequestEvagreenOil,
RequestDrOil,
RequestWasteForDr,
RequestWasteForDg,
RequestDgVentProbes,
RequestDgVentEvagreen,
ReleaseProbesOil,
ReleaseEvagreenOil,
ReleaseDrOil,
ReleaseWasteForDr,
ReleaseWasteForDg,
ReleaseDgVentProbes,
ReleaseDgVentEvagreen,
ReleaseOnTimeoutProbesOil,
ReleaseOnTimeoutEvagreenOil,
ReleaseOnTimeoutDrOil,
SetFans,
SetLiquidLevelSensorTeach,
GetLiquidLevelSensor,
SetValveState,
RequestWasteForDrCoil,
ReleaseWasteForDrCoil,
ApiVersion = 27,
SaveConfig,
ConfigGet,
ConfigSet,
MAX_ENUM_ID = ConfigSet,
}
