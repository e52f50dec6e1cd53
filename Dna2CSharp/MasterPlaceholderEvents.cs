/// <summary>
/// CRC_FAILED_EXTERN_SIGNAL is 0 and WATCHDOG_RESTARTED_UART is 1. MAX_ENUM_ID shares 1.
/// </summary>
public enum MasterPlaceholderEvents
{
    CRC_FAILED_EXTERN_SIGNAL,
    WATCHDOG_RESTARTED_UART,
    MAX_ENUM_ID = 1
}
