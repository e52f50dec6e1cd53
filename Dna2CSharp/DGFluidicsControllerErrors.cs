/// <summary>
/// Four error codes are numbered 0 to 3 by position, and MAX_ENUM_ID repeats 3.
/// </summary>
public enum DGFluidicsControllerErrors
{
V24OutOfRange,
V5OutOfRange,
V3p3OutOfRange,
MicroTempOutOfRange,
MAX_ENUM_ID = MicroTempOutOfRange,
}
