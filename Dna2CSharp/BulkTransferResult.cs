/// <summary>
/// Has two results, Success 0 and CrcError 1, and MAX_ENUM_ID repeats 1.
/// </summary>
public enum BulkTransferResult
{
Success,
CrcError,
MAX_ENUM_ID = CrcError,
}
