/// <summary>
/// Status codes: NoError is 0 and each following member is one higher, so SlaveSend is 15.
/// </summary>
public enum TcLinkErrors_e
{
    NoError = 0,
    BadCall,
    BadSend,
    BadLtCall,
    ResponseTimeout,
    BadResponse,
    SlaveStatus,
    BadReturnIndex,
    BadCmnChn,
    UnexpectedResponse,
    BusyError,
    AttentionTo,
    SlaveAbort,
    BadReceive,
    SlaveReceive,
    SlaveSend
}
