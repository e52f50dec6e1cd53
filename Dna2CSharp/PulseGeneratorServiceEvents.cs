/// <summary>
/// PulseGenerationCompleted and MAX_ENUM_ID both equal 0, so they compare equal.
/// </summary>
public enum PulseGeneratorServiceEvents
{
    PulseGenerationCompleted,
    MAX_ENUM_ID = 0
}
