/// <summary>
/// Holds no event codes; MAX_ENUM_ID is its only member and is 0.
/// </summary>
public enum BottleAndFanControllerMfgTestEvents
{
MAX_ENUM_ID = 0,
}
