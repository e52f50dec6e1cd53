/// <summary>
/// RESERVOIR_NOT_FULL is 0 and the default. RESERVOIR_FULL is 1, which MAX_ENUM_ID aliases.
/// </summary>
public enum LiquidLevelSensor_e
{
    RESERVOIR_NOT_FULL,
    RESERVOIR_FULL,
    MAX_ENUM_ID = 1
}
