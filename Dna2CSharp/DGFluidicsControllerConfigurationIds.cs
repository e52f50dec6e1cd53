/// <summary>
/// Ids start at InitialDacValue 1, not 0, and count up to AirPumpDelay 14, which MAX_ENUM_ID
/// repeats.
/// </summary>
public enum DGFluidicsControllerConfigurationIds
{
InitialDacValue = 1,
TargetVacuumValue,
PidUpdateDelay,
SensorReadDelay,
PidKp,
PidKi,
PidKd,
CoarsePressureMin,
CoarsePressureMax,
CoarseVacuumMin,
CoarseVacuumMax,
WatchdogVacuumTimeOut,
WatchdogPressureTimeOutSec,
AirPumpDelay,
MAX_ENUM_ID = AirPumpDelay,
}
