/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also
/// default(SimulatorServiceConfigurationIds).
/// </summary>
public enum SimulatorServiceConfigurationIds
{
    MAX_ENUM_ID
}
