/// <summary>
/// Holds no configuration ids; MAX_ENUM_ID is its only member and is 0.
/// </summary>
public enum BottleAndFanControllerMfgTestConfigurationIds
{
MAX_ENUM_ID = 0,
}
