/*
 * Declares the enums the instrument control service exposes for instrument, slot, plate, add-on
 * (RFID and TC), well and error states, plus oil type and slot availability. Each enum carries
 * DataContractAttribute and each member EnumMemberAttribute, so DataContractSerializer writes
 * values by member name. The enums are grouped into a current region and a region marked obsolete.
 * No enum has logic of its own.
 */
using System.Runtime.Serialization;

namespace ZENLERA.InstrumentControl.Service
{
    #region NEW ENUMS DEFINITIONS

    /// <summary>
    /// Undefined is 0, so an unset field of this type reads as Undefined; Warning, AssistanceNeeded
    /// and ServiceCall follow as 1, 2 and 3.
    /// </summary>
    [DataContractAttribute]
    public enum InstrumentErrorType
    {
        [EnumMemberAttribute]
        Undefined,
        [EnumMemberAttribute]
        Warning,
        [EnumMemberAttribute]
        AssistanceNeeded,
        [EnumMemberAttribute]
        ServiceCall
    }

    /// <summary>
    /// OilTypeProbe is 0, so it is the default value of this type.
    /// </summary>
    [DataContractAttribute]
    public enum UserOilType_e
    {
        [EnumMemberAttribute]
        OilTypeProbe,
        [EnumMemberAttribute]
        OilTypeEG
    }

    /// <summary>
    /// SlotsNotAvailable is 0, so a default value reports that no slots are available.
    /// </summary>
    [DataContractAttribute]
    public enum SlotAvailability
    {
        [EnumMemberAttribute]
        SlotsNotAvailable,
        [EnumMemberAttribute]
        SlotsAvailable
    }

    /// <summary>
    /// Plate status used for UI and WebAPI.
    /// </summary>
    [DataContractAttribute]
    public enum PlateStatus
    {
        /// <summary>
        /// Undefined is 0, so a new value reads as Undefined. Later members are numbered in
        /// declaration order, so inserting a member shifts the numbers of every member after it,
        /// while the serialized names stay the same.
        /// </summary>
        [EnumMemberAttribute]
        Undefined,
    
        // Input Phase
        [EnumMemberAttribute]
        PlateScanned,
        [EnumMemberAttribute]
        PlateScanningFailed,
        [EnumMemberAttribute]
        PlateScanningAborted,
        [EnumMemberAttribute]
        PlateInserted,
        [EnumMemberAttribute]
        PlateInsertingFailed,
        [EnumMemberAttribute]
        PlateInsertingAborted,
        [EnumMemberAttribute]
        PlateMissedSlot,
        [EnumMemberAttribute]
        PlateHasWrongOrientation,
        [EnumMemberAttribute]
        PlateNoFreeSlots,

        // Run Phase
        [EnumMemberAttribute]
        PlateScheduled,

        [EnumMemberAttribute]
        PlateStarted,
        [EnumMemberAttribute]
        DGInProgress,
        [EnumMemberAttribute]
        DGDone,
        [EnumMemberAttribute]
        DGDoneInHotel,

        [EnumMemberAttribute]
        TCInProgress,

        [EnumMemberAttribute]
        TCDone,
        [EnumMemberAttribute]
        DRInProgress,
        [EnumMemberAttribute]
        DRDone,

        // Done
        [EnumMemberAttribute]
        PlateDone,

        // Manually stopped
        [EnumMemberAttribute]
        PlateAborting,
        [EnumMemberAttribute]
        PlateAborted,
        [EnumMemberAttribute]
        PlateRemoved,
        [EnumMemberAttribute]
        PlateCancelled,
        [EnumMemberAttribute]
        Validating,
        [EnumMemberAttribute]
        ValidationFailed,
        [EnumMemberAttribute]
        WaitingForValidation
    }

    /// <summary>
    /// RFID status as a part of Add-On status.
    /// </summary>
    [DataContractAttribute]
    public enum RFIDStatus
    {
        /// <summary>
        /// RFIDNotPresent is 0, so an unset RFID status reads as not present.
        /// </summary>
        [EnumMemberAttribute]
        RFIDNotPresent,
        [EnumMemberAttribute]
        RFIDInitializing,
        [EnumMemberAttribute]
        RFIDIdle,
        [EnumMemberAttribute]
        RFIDBusy,
        [EnumMemberAttribute]
        RFIDInError
    }

    /// <summary>
    /// TC status (reagent) as a part of Add-On status.
    /// </summary>
    [DataContractAttribute]
    public enum TCStatus
    {
        /// <summary>
        /// TCNotPresent is 0, so an unset TC status reads as not present.
        /// </summary>
        [EnumMemberAttribute]
        TCNotPresent,

        [EnumMemberAttribute]
        TCInitializing,
        [EnumMemberAttribute]
        TCIdle,
        [EnumMemberAttribute]
        TCBusy,
        [EnumMemberAttribute]
        TCAborted,
        [EnumMemberAttribute]
        TCInError,
        [EnumMemberAttribute]
        TCCommSuspended
    }

    /// <summary>
    /// Instrument statuses used for Web API calls.
    /// </summary>
    [DataContractAttribute]
    public enum InstrumentStatus
    {
        /// <summary>
        /// NotConnected is 0, so an unset instrument status reads as not connected.
        /// </summary>
        [EnumMemberAttribute]
        NotConnected,
        [EnumMemberAttribute]
        AcceptingPlates,
        [EnumMemberAttribute]
        Error,
        [EnumMemberAttribute]
        Busy,
        [EnumMemberAttribute]
        InitializingDoors,
        [EnumMemberAttribute]
        InitializingSlots,
        [EnumMemberAttribute]
        InitializingHandler,
        [EnumMemberAttribute]
        InitializingStations,
        [EnumMemberAttribute]
        SlotsNotAvailable
    }

    [DataContractAttribute]
    public enum SlotLifecycleStatus
    {
        /// <summary>
        /// Undefined is 0 and is the default of this type.
        /// </summary>
        [EnumMemberAttribute]
        Undefined,
        [EnumMemberAttribute]
        Error,
        [EnumMemberAttribute]
        Free,
        [EnumMemberAttribute]
        Allocated,
        [EnumMemberAttribute]
        LoadedWrongOrientation,
        [EnumMemberAttribute]
        Loaded,
        [EnumMemberAttribute]
        MissingPlate,
        [EnumMemberAttribute]
        Processing,
        [EnumMemberAttribute]
        Done
    }

    #endregion NEW ENUMS DEFINITIONS

    #region OBSOLETE ENUMS DEFINITIONS

    [DataContractAttribute]
    public enum Slots
    {
        /// <summary>
        /// Slot1 through Slot5 take the values 0 to 4, so Slot1 is numerically 0 rather than 1.
        /// </summary>
        [EnumMemberAttribute]
        Slot1,
        [EnumMemberAttribute]
        Slot2,
        [EnumMemberAttribute]
        Slot3,
        [EnumMemberAttribute]
        Slot4,
        [EnumMemberAttribute]
        Slot5,
        /// <summary>
        /// SlotNotAvailable is fixed at 255, away from the slot numbers 0 to 4.
        /// </summary>
        [EnumMemberAttribute]
        SlotNotAvailable = 255
    }

    [DataContractAttribute]
    public enum TcPlateStatus
    {
        /// <summary>
        /// NotProcessed is 0, so a default value reads as not yet processed.
        /// </summary>
        [EnumMemberAttribute]
        NotProcessed,
        [EnumMemberAttribute]
        Started,
        [EnumMemberAttribute]
        Processed,
        [EnumMemberAttribute]
        Aborted,
        [EnumMemberAttribute]
        Failed
    }

    [DataContractAttribute]
    public enum WellStatus
    {
        /// <summary>
        /// Numbering starts at 1, so WellError is 2 and WellDone is 6. The default value 0 has no
        /// member, so it has no EnumMember name, and DataContractSerializer cannot serialize it.
        /// </summary>
        [EnumMemberAttribute]
        WellNotAquired = 1,
        [EnumMemberAttribute]
        WellError,
        [EnumMemberAttribute]
        WellAquisitionStarted,
        [EnumMemberAttribute]
        WellAquisitionDone,
        [EnumMemberAttribute]
        WellDataUploaded,
        [EnumMemberAttribute]
        WellDone
    }    
    #endregion OBSOLETE ENUMS DEFINITIONS
}
