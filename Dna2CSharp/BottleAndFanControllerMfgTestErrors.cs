/// <summary>
/// Holds no error codes; MAX_ENUM_ID is its only member and is 0.
/// </summary>
public enum BottleAndFanControllerMfgTestErrors
{
MAX_ENUM_ID = 0,
}
