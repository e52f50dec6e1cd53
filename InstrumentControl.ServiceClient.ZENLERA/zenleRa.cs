namespace InstrumentControl.ServiceClient.ZENLERA {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstrumentErrorType", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum InstrumentErrorType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssistanceNeeded = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceCall = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstrumentStatus", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum InstrumentStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotConnected = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcceptingPlates = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitializingDoors = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitializingSlots = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitializingHandler = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitializingStations = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SlotsNotAvailable = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NodeIds", Namespace="http://schemas.datacontract.org/2004/07/Instrument")]
    public enum NodeIds {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostPc = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterPlaceholder = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InstrumentMaster = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AxisX = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AxisY = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AxisZ = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PistonPump1 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PistonPump2 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DetectorLedDrive = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DGFluidicsController = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Detector = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRFluidicsController = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DGLocalController = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCLocalController = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HandlerXAxis = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HandlerYAxis = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HandlerZAxis = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCEjector = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntryHotel = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRMaster = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PowerCanDist = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExitHotel = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BottleAndFanController = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FrontDoorBoard = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusSentinel = 122,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 255,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PlateStatus", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum PlateStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateScanned = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateScanningFailed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateScanningAborted = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateInserted = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateInsertingFailed = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateInsertingAborted = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateMissedSlot = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateHasWrongOrientation = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateNoFreeSlots = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateScheduled = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateStarted = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DGInProgress = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DGDone = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DGDoneInHotel = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCInProgress = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCDone = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRInProgress = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRDone = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateDone = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateAborting = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateAborted = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateRemoved = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateCancelled = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validating = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidationFailed = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForValidation = 26,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RFIDStatus", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum RFIDStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RFIDNotPresent = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RFIDInitializing = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RFIDIdle = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RFIDBusy = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RFIDInError = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlotAvailability", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum SlotAvailability {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SlotsNotAvailable = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SlotsAvailable = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlotLifecycleStatus", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum SlotLifecycleStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Free = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Allocated = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoadedWrongOrientation = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Loaded = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MissingPlate = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processing = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Done = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Slots", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum Slots {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slot1 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slot2 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slot3 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slot4 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slot5 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SlotNotAvailable = 255,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCStatus", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum TCStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCNotPresent = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCInitializing = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCIdle = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCBusy = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCAborted = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCInError = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCCommSuspended = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TcPlateStatus", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum TcPlateStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotProcessed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Started = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Aborted = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserOilType_e", Namespace="http://schemas.datacontract.org/2004/07/Instrument")]
    public enum UserOilType_e {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OilTypeProbe = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OilTypeEG = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WellStatus", Namespace="http://schemas.datacontract.org/2004/07/ZENLERA.InstrumentControl.Service")]
    public enum WellStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WellNotAquired = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WellError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WellAquisitionStarted = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WellAquisitionDone = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WellDataUploaded = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WellDone = 6,
    }
}
