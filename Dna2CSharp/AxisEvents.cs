/// <summary>
/// Event ids 6 to 9 are kept as placeholders so later ids keep their numbers.
/// </summary>
public enum AxisEvents
{
AxisSettled = 0,
AxisAborted = 1,
AxisHomed = 2,
AxisTimedout = 3,
AxisFataled = 4,
CalibrationReachedLimit = 5,
ContinuityEventReceived = 6, // Not Used
RequestedStepCountDidNotMatchActualStepCount = 7, // Not Used
EncoderDidNotAgreeWithActualStepCount = 8, // Not Used
EncoderCopiedToCspin = 9, // Not Used
AxisInvalidParamerter = 10,
BumpDetected = 11,
MAX_ENUM_ID = 11,
}
