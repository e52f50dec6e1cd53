/// <summary>
/// Holds only MAX_ENUM_ID, which takes value 0, so it is also default(HotelMfgTestEvents).
/// </summary>
public enum HotelMfgTestEvents
{
    MAX_ENUM_ID
}
