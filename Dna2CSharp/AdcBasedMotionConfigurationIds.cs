/// <summary>
/// Holds only MAX_ENUM_ID = 0: no configuration id of this service is named by its callers.
/// </summary>
public enum AdcBasedMotionConfigurationIds
{
MAX_ENUM_ID = 0,
}
