/// <summary>
/// Eight error codes are numbered 0 to 7 by position, and MAX_ENUM_ID repeats 7.
/// </summary>
public enum DGLocalControllerErrors
{
    V24OutOfRange,
    V5OutOfRange,
    V3p3OutOfRange,
    MicroTempOutOfRange,
    HaltDetected,
    OverCurrentDetected,
    ThermalShutDownDetected,
    CSpinResetDetected,
    MAX_ENUM_ID = CSpinResetDetected,
}
