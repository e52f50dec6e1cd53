/// <summary>
/// Severity rises with value from Trace 0 to Fatal 5, and Off 6 sits above all of them.
/// </summary>
public enum LogLevel
{
    Trace = 0,
    Debug = 1,
    Info = 2,
    Warn = 3,
    Error = 4,
    Fatal = 5,
    Off = 6
}
