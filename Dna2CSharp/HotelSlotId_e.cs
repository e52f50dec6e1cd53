/// <summary>
/// Slots numbered from one map to zero-based values. For example, HOTEL_SLOT_5 is 4, which
/// MAX_ENUM_ID shares.
/// </summary>
public enum HotelSlotId_e
{
    HOTEL_SLOT_1,
    HOTEL_SLOT_2,
    HOTEL_SLOT_3,
    HOTEL_SLOT_4,
    HOTEL_SLOT_5,
    MAX_ENUM_ID = 4
}
