/*!This enum will be used to identify bottle's physical position in the hotel */

public enum EntryBottleIdentifier_e
{
    ENTRY_BOTTLE_ID_P1        = 0,
    ENTRY_BOTTLE_ID_P2        = 1,
    ENTRY_BOTTLE_ID_E1        = 2,
    ENTRY_BOTTLE_ID_E2        = 3,
    ENTRY_BOTTLE_ID_D1        = 4,
    ENTRY_BOTTLE_ID_D2        = 5,
    /// <summary>
    /// NONE (6) is outside the index range 0 to 5 and marks no bottle position.
    /// </summary>
    ENTRY_BOTTLE_ID_NONE      = 6,
    MAX_ENUM_ID = 6,
}
