/// <summary>
/// Positions run 0 to 4, then EVAGREEN_2 is 6 and UNKNOWN is 7, so 5 is unassigned.
/// </summary>
public enum RotatorValvePositions_e
{
    CLOSED,
    PROBES_1,
    PROBES_2,
    VENT,
    EVAGREEN_1,
    EVAGREEN_2 = 6,
    UNKNOWN,
    MAX_ENUM_ID = 7
}
