/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also default(SimulatorServiceErrors).
/// </summary>
public enum SimulatorServiceErrors
{
    MAX_ENUM_ID
}
