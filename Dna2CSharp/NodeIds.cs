/// <summary>
/// Gives bus node addresses that each fit in one byte. Broadcast is 0 and multicast groups 1 to 7
/// take 0x01 to 0x07. Board nodes lie between 0x40 and 0x5C, with unassigned gaps at 0x42 to 0x45
/// and 0x55 to 0x56. BusSentinel is 0x7A. Undefined and MAX_ENUM_ID both equal 0xFF. Every value is
/// explicit, so declaration order does not affect numbering.
/// </summary>
public enum NodeIds {
    Brodcast                = 0x00,
    MulticastGroup1         = 0x01,
    MulticastGroup2         = 0x02,
    MulticastGroup3         = 0x03,
    MulticastGroup4         = 0x04,
    MulticastGroup5         = 0x05,
    MulticastGroup6         = 0x06,
    MulticastGroup7         = 0x07,
    Undefined               = 0xFF,
    MasterPlaceholder       = 0x40,
    InstrumentMaster        = 0x41,
    AxisX                   = 0x46,
    AxisY                   = 0x47,
    AxisZ                   = 0x48,
    PistonPump1             = 0x49,
    PistonPump2             = 0x4A,
    DetectorLedDrive        = 0x4B,
    DGFluidicsController    = 0x4C,
    Detector                = 0x4D,
    DRFluidicsController    = 0x4E,
    DGLocalController       = 0x4F,
    TCLocalController       = 0x50,
    HandlerXAxis            = 0x51,
    HandlerYAxis            = 0x52,
    HandlerZAxis            = 0x53,
    TCEjector               = 0x54,
    EntryHotel              = 0x57,
    DRMaster                = 0x58,
    PowerCanDist            = 0x59,
    ExitHotel               = 0x5A,
    BottleAndFanController  = 0x5B,
    FrontDoorBoard          = 0x5C,
    BusSentinel             = 0x7A,
    MAX_ENUM_ID             = 0xFF
}
