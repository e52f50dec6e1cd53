namespace Dna2DLib
{
    /// <summary>
    /// Short names of the node services, as the configuration JSON files and AllConfigurationIds name them; each
    /// has the value of the Dna2 service it stands for. EntryHotelFluidics is reached through the DG fluidics
    /// controller service and has a value of its own.
    /// </summary>
    public enum ServiceTypes
    {
        Unknown = global::ServiceTypes.Unknown,
        ADC = global::ServiceTypes.AdcBasedMotion,
        Axis = global::ServiceTypes.Axis,
        BottleAndFan = global::ServiceTypes.BottleAndFanController,
        BusSentinel = global::ServiceTypes.BusSentinel,
        Detector = global::ServiceTypes.Detector,
        DetectorLedDrive = global::ServiceTypes.DetectorLedDrive,
        DGFluidics = global::ServiceTypes.DGFluidicsController,
        DGLocalController = global::ServiceTypes.DGLocalController,
        DGMaster = global::ServiceTypes.DGMaster,
        DGOilTrim = global::ServiceTypes.DGOilTrimming,
        DRFluidics = global::ServiceTypes.DRFluidicsRoutines,
        DRMaster = global::ServiceTypes.DRMasterSvc,
        DRStage = global::ServiceTypes.DRStage,
        DRZAxis = global::ServiceTypes.DRZAxis,
        EntryHotel = global::ServiceTypes.EntryHotel,
        EntryHotelFluidics = 0x40,
        ExitHotel = global::ServiceTypes.ExitHotel,
        FrontDoor = global::ServiceTypes.FrontDoorService,
        GenericMotorBoard = global::ServiceTypes.GenericMotorBoard,
        Global = global::ServiceTypes.GlobalSvc,
        Handler = global::ServiceTypes.HandlerMasterService,
        HandlerXAxisBoard = global::ServiceTypes.HXAxisBoard,
        MasterPlaceholder = global::ServiceTypes.MasterPlaceholder,
        PowerManagement = global::ServiceTypes.PowerMgmtSvc,
        PulseGenerator = global::ServiceTypes.PulseGeneratorService,
        RFIDWrite = global::ServiceTypes.RFIDWriteService,
        TC = global::ServiceTypes.TcService,
        TCLocalController = global::ServiceTypes.TCLocalController,
    }
}
