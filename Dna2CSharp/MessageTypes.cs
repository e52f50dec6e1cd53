/// <summary>
/// Fifteen message kinds take implicit values 0 to 14 in declaration order, with no MAX_ENUM_ID.
/// Each value depends on position, so reordering or inserting a member renumbers everything after
/// it.
/// </summary>
public enum MessageTypes
{
    UrgentBrodcast,
    Error,
    DiscoveryRequest,
    DiscoveryResponse,
    Event,
    EventMultipacket,
    ErrorMultipacket,
    BulkTransfer,
    Command,
    Response,
    CommandMultipacket,
    ResponseMultipacket,
    BulkTransferReverse,
    Log,
    LogQp
}
