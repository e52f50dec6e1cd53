/// <summary>
/// Ids 0 to 13 come by position. Later members are either set by hand or follow the one before, so
/// LockDigitalPot is 16 and SetKillSwitchThreshold is 21, and 18 and 24 to 26 stay unnamed.
/// ApiVersion 27 leads the config ids to 30.
/// </summary>
public enum DGLocalControllerCommandIds 
{
    FwVersion, 
    ReadPlateTemperature,
    IsPlatePresent,
    IsCatchEngaged,
    SetHeadVacuumValve,
    SetChipVentValve,
    SetHeadOilValve,
    GetDGHeadPosition,
    GetDGHeatStakerPosition,
    HeaterOn,
    HeaterOff,
    GetHeaterTemp,
    GetAmps,
    AdcKillSwitchValue,
    GetHeaterPercent = 19,
    ReadWiperValue = 14,
    ReadKillSwitchThreshold = 17,
    UnlockDigitalPot = 15,
    LockDigitalPot,
    ClearRunMetrics = 20,
    SetKillSwitchThreshold,
    GetLiquidLevelSensor,
    SetLiquidLevelSensorTeach,
    ApiVersion = 27,
    SaveConfig,
    ConfigGet,
    ConfigSet,
    MAX_ENUM_ID = ConfigSet,
}
