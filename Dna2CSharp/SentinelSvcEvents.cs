/// <summary>
/// EventPoolSentinel is 0 and EventQueueSentinel is 1. MAX_ENUM_ID shares 1.
/// </summary>
public enum SentinelSvcEvents
{
    EventPoolSentinel,
    EventQueueSentinel,
    MAX_ENUM_ID = 1
}
