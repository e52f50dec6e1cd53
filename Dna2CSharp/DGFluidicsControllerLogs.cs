/// <summary>
/// Holds no log codes; MAX_ENUM_ID is its only member and is 0.
/// </summary>
public enum DGFluidicsControllerLogs
{
MAX_ENUM_ID = 0
}
