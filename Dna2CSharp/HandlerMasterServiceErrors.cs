/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also default(HandlerMasterServiceErrors).
/// </summary>
public enum HandlerMasterServiceErrors
{
    MAX_ENUM_ID
}
