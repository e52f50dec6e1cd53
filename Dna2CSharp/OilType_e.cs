/// <summary>
/// OIL_TYPE_UNKNOWN is 0 and the default, followed by the two oil types 1 and 2. MAX_ENUM_ID equals
/// 2.
/// </summary>
public enum OilType_e
{
    OIL_TYPE_UNKNOWN,
    OIL_TYPE_EVA_GREEN,
    OIL_TYPE_PROBES,
    MAX_ENUM_ID = 2
}
