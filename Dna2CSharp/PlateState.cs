/// <summary>
/// NotPresent is 0 and the default. Present is 1, and MAX_ENUM_ID shares that value.
/// </summary>
public enum PlateState
{
    NotPresent,
	Present,
	MAX_ENUM_ID = 1
}
