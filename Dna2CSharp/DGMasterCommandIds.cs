/// <summary>
/// Command ids 0 to 12 are set explicitly. ApiVersion is 27, and the next three count on to
/// ConfigSet 30, which MAX_ENUM_ID repeats.
/// </summary>
public enum DGMasterCommandIds
{
    FwVersion = 0,
    Initialize = 1,
    ExpectPlate = 2,
    RunDgChip = 3,
    RunHsChip = 4,
    PrimeOil = 5,
    SetRunModeDiagnostic = 6,
    SetRunModeMaster = 7,
    SetCalibrated = 8,
    EmptyOilTank = 9,
    FillOilTank = 10,
    EmptyWasteTank = 11,
    SwitchOilTypeTo = 12,
    ApiVersion = 27,
    SaveConfig,
    ConfigGet,
    ConfigSet,
    MAX_ENUM_ID = ConfigSet,
}
