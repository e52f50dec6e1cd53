/// <summary>
/// Has two event codes, 0 and 1, with MAX_ENUM_ID repeating 1.
/// </summary>
public enum BusSentinelEvents
{
CRC_FAILED_EXTERN_SIGNAL,
MESSAGE_STORM_EVENT,
MAX_ENUM_ID = MESSAGE_STORM_EVENT,
}
