/// <summary>
/// Ids start at HeaterSetpoint 6 and count up to HeaterAllowedHeatUpTimeSeconds 12, which
/// MAX_ENUM_ID repeats.
/// </summary>
public enum DGLocalControllerConfigurationIds  
{
    HeaterSetpoint = 6,
    HeaterKp ,
    HeaterKi ,
    HeaterKd ,
    HeaterAcceptableDeviation ,
    HeaterSettleCounter ,
    HeaterAllowedHeatUpTimeSeconds,
    MAX_ENUM_ID = HeaterAllowedHeatUpTimeSeconds,
}
