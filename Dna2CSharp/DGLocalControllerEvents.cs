/// <summary>
/// Event codes are numbered by position, from HEATER_OFF_EVENT 0 to LIQUID_LEVEL_SENSE_SIG 14. No
/// value is set by hand, so inserting or moving a member renumbers every later one and the order
/// must stay the same as the mirrored header.
/// </summary>
public enum DGLocalControllerEvents  // this mirrors the <core/dg_local_controller_events.h>
{
    HEATER_OFF_EVENT,
    HEATER_ON_EVENT,
    HEATER_AT_TEMPERATURE_EVENT,
    HEATER_TIMEOUT_EVENT,
    THERMOCOUPLE_1_ERROR,
    THERMOCOUPLE_2_ERROR,
    THERMOCOUPLE_ERROR,
    HEATER_ERROR_EVENT,
    HEATER_KILL_SWITCH_ACTIVE_EVENT,
    HEATER_NOT_AT_TEMPERATURE_EVENT,
    SPI_BUS_ERROR,
    I2C_BUS_ERROR,
    EXTERN_HEATER_RAN_FOR_TOO_LONG_ERROR,
    EXTERN_HEATER_OUT_OF_BOUNDS_ERROR,
    LIQUID_LEVEL_SENSE_SIG,
    MAX_ENUM_ID = LIQUID_LEVEL_SENSE_SIG,
}
