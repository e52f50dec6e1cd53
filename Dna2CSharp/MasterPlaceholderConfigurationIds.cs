/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also
/// default(MasterPlaceholderConfigurationIds).
/// </summary>
public enum MasterPlaceholderConfigurationIds
{
    MAX_ENUM_ID
}
