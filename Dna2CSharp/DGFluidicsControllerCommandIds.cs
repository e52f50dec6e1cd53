    /// <summary>
    /// FwVersion 0 through StartPid 18 take their values by position. The remaining members are set
    /// by hand out of order, filling 19 to 24 once each, so no two members share a value.
    /// ApiVersion 27 then leads the config ids up to 30.
    /// </summary>
    public enum DGFluidicsControllerCommandIds
    {
    FwVersion, 
    SetPressureValve,
    SetVacuumValve,
    HeatStakerDown,
    HeatStakerUp,
    SetDGHead,
    SetAirPump,
    GetCoarseVacuum,
    GetCoarsePressure,
    GetFineVacuum,
    GetCurrentSensor,
    GetAirflow,
    SetSpareValve,
    GetFineVacuumPercentGood,
    GetAirflowPercentGood,
    GetCoarsePressurePercentGood,
    GetCoarseVacuumPercentGood,
    GetCurrentSensorPercentGood,
    StartPid,
    StartCoarsePressureRegulation = 21,
    StartCoarseVacuumRegulation = 23,
    StopCoarseRegulation = 22,
    StopPid = 19,
    SetDac = 20,
    ClearRunMetrics = 24,
    ApiVersion = 27,
    SaveConfig,
    ConfigGet,
    ConfigSet,
    MAX_ENUM_ID = ConfigSet,
}
