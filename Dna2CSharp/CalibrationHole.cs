/// <summary>
/// Four hole ids are numbered 0 to 3 by position, and MAX_ENUM_ID repeats 3.
/// </summary>
public enum CalibrationHole
{
NEHole,
NWHole,
SEHole,
SWHole,
MAX_ENUM_ID = SWHole,
}
