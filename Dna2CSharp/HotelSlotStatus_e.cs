/// <summary>
/// Slot states run 0 to 6, and SLOT_STATE_UNKNOWN is the default. MAX_ENUM_ID aliases
/// SLOT_STATE_NOT_INITALIZED at 6.
/// </summary>
public enum HotelSlotStatus_e
{
    SLOT_STATE_UNKNOWN,
    SLOT_STATE_EMPTY,
    SLOT_STATE_HAS_PLATE,
    SLOT_STATE_BACKWARDS_PLATE,
    SLOT_STATE_RESERVED,
    SLOT_STATE_ERROR,
    SLOT_STATE_NOT_INITALIZED,
    MAX_ENUM_ID = 6
}
