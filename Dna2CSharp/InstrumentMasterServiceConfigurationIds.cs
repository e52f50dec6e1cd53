/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also
/// default(InstrumentMasterServiceConfigurationIds).
/// </summary>
public enum InstrumentMasterServiceConfigurationIds
{
    MAX_ENUM_ID
}
