/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also default(SimulatorServiceEvents).
/// </summary>
public enum SimulatorServiceEvents
{
    MAX_ENUM_ID
}
