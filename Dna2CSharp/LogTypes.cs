/// <summary>
/// Sync is 1 and Async is 2. No member is 0, so default(LogTypes) has no name.
/// </summary>
public enum LogTypes
{
    Sync = 1,
    Async = 2
}
