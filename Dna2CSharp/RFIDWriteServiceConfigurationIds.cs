/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also
/// default(RFIDWriteServiceConfigurationIds).
/// </summary>
public enum RFIDWriteServiceConfigurationIds
{
    MAX_ENUM_ID
}
