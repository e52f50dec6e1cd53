/// <summary>
/// Unknown is declared first as 0xFF. Numbering then restarts at AdcBasedMotion 0, and the
/// remaining members count up to TcService 34. This is a separate numbering from the per-node
/// service indexes: SentinelSvc is 31 here but 6 in those enums. Values are positional after
/// AdcBasedMotion, so inserting a member shifts later ones. MAX_ENUM_ID aliases Unknown.
/// </summary>
public enum ServiceTypes
{
    Unknown = 0xFF,
    AdcBasedMotion = 0,
    Axis,
    BottleAndFanController,
    BottleAndFanControllerMfgTest,
    BusSentinel,
    Detector,
    DetectorLedDrive,
    DGFluidicsController,
    DGLocalController,
    DGMaster,
    DGOilTrimming,
    DRFluidicsController,
    DRFluidicsRoutines,
    DRMasterSvc,
    DRStage,
    DRZAxis,
    EntryHotel,
    EntryHotelMfgTest,
    ExitHotel,
    ExitHotelMfgTest,
    FrontDoorService,
    GenericMotorBoard,
    GlobalSvc,
    HandlerMasterService,
    HotelMfgTest,
    HXAxisBoard,
    InstrumentMasterService,
    MasterPlaceholder,
    PowerMgmtSvc,
    PulseGeneratorService,
    RFIDWriteService,
    SentinelSvc,
    SimulatorService,
    TCLocalController,
    TcService,
    MAX_ENUM_ID = 0xFF
}
