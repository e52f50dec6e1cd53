/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also default(SimulatorServiceLogs).
/// </summary>
public enum SimulatorServiceLogs
{
    MAX_ENUM_ID
}
