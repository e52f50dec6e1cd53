/// <summary>
/// Zero-based RFID indices for entry and exit hotel positions; MAX_ENUM_ID equals the highest
/// index.
/// </summary>
public enum ENTRY_HOTEL_RFID_INDEX_MAP_e
{
    RFID_INDEX_P1 = 0,
    RFID_INDEX_P2 = 1,
    RFID_INDEX_E1 = 2,
    RFID_INDEX_E2 = 3,
    RFID_INDEX_D1 = 4,
    RFID_INDEX_D2 = 5,
    MAX_ENUM_ID = 5,
}

public enum EXIT_HOTEL_RFID_INDEX_MAP_e
{
    RFID_INDEX_W1 = 0,
    RFID_INDEX_W2 = 1,
    MAX_ENUM_ID = 1,
}
