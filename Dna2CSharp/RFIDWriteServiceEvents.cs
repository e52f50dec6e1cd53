/// <summary>
/// Eight read and write outcomes take 0 to 7. MAX_ENUM_ID aliases TagContentCrcFailed at 7.
/// </summary>
public enum RFIDWriteServiceEvents
{
    WriteSucceeded,
	WriteFailed,
	ReadSucceeded,
	ReadFailed,
	NoTagInRange,
	TagError,
	TagWithUnknownContent,
	TagContentCrcFailed,
    MAX_ENUM_ID = 7
}
