/// <summary>
/// Error codes are numbered by position, from V24VOutOfRange 0 to
/// EXTERN_WASTE_OVERFLOW_TOP_SENSOR_DETECTED 8, which MAX_ENUM_ID repeats.
/// </summary>
public enum BottleAndFanControllerErrors
{
V24VOutOfRange,
V5VOutOfRange,
V3p3VOutOfRange,
TempOutOfRange,
FanFailureErrorDg,
FanFailureErrorTc,
FanFailureErrorDr,
EXTERN_WASTE_OVERFLOW_LOWER_SENSOR_DETECTED,
EXTERN_WASTE_OVERFLOW_TOP_SENSOR_DETECTED,
MAX_ENUM_ID = EXTERN_WASTE_OVERFLOW_TOP_SENSOR_DETECTED,
}
