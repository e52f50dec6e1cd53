/// <summary>
/// Holds no log codes; MAX_ENUM_ID is its only member and is 0.
/// </summary>
public enum BottleAndFanControllerMfgTestLogs
{
MAX_ENUM_ID = 0,
}
