namespace Instrument
{
	/// <summary>
	/// The values are exchanged with the instrument, so keep the explicit numbers when adding or
	/// reordering members.
	/// </summary>
	public enum WellStatus
	{
		/// <summary>
		/// Values start at 1, so a zero-initialised WellStatus holds no named member; check for
		/// that before assuming a state.
		/// </summary>
		WellNotAquired = 1,
		WellError = 2,
		WellAquisitionStarted = 3,
		WellAquisitionDone = 4,
		WellDataUploaded = 5,
		WellDone = 6,
		// Names used by the simulator (another generation of this API), one value per meaning.
		Reading = WellAquisitionStarted,
		Processing = WellAquisitionDone,
		Well_Acquired = WellAquisitionDone,
		WellService_Processing = WellDataUploaded,
		Failed = WellError,
		Well_Acquired_Failed = WellError,
		WellService_Processing_Failed = WellError,
		Complete = WellDone
	}

	/// <summary>
	/// Values run 0 to 6 in increasing severity, so filters can compare levels numerically, for
	/// example Warn (3) passes a threshold of Info (2); Off is the highest so it suppresses
	/// everything.
	/// </summary>
	public enum LogLevel
	{
		Trace,
		Debug,
		Info,
		Warn,
		Error,
		Fatal,
		Off,
		// The host's name for Info.
		INFO = Info
	}

	public enum Slots
	{
		/// <summary>
		/// SlotNotAvailable is 255, outside the 0-based range of real slots, so it can never
		/// collide with a real slot index; keep any new slots below it.
		/// </summary>
		SlotNotAvailable = 255,
		/// <summary>
		/// Slot numbers are zero-based: Slot1 is 0 and Slot5 is 4, so a displayed slot number is
		/// the value plus one.
		/// </summary>
		Slot1 = 0,
		Slot2 = 1,
		Slot3 = 2,
		Slot4 = 3,
		Slot5 = 4,
		// Names used by the service and the simulator: the five slots, and "no slot" under every
		// spelling (all one value, since the simulator compares them with each other).
		SLOT_1 = Slot1,
		SLOT_2 = Slot2,
		SLOT_3 = Slot3,
		SLOT_4 = Slot4,
		SLOT_5 = Slot5,
		NONE = SlotNotAvailable,
		None = SlotNotAvailable,
		NONE_SLOT = SlotNotAvailable,
		NO_SLOT = SlotNotAvailable,
		NA = SlotNotAvailable,
		NoPlateSlot = SlotNotAvailable,
		Slots_Invalid = SlotNotAvailable,
		CONTROLLER = SlotNotAvailable,
		// The number of slots.
		MaxSlots = Slot5 + 1
	}

	public enum NodeIds
	{
		/// <summary>
		/// HostPc node id
		/// </summary>
		HostPc = 0x01,

		/// <summary>
		/// Master Status message node id (placeholder for wait list)
		/// </summary>
		MasterPlaceholder = 0x40,

		/// <summary>
		/// Master Status message node id
		/// </summary>
		InstrumentMaster = 0x41,

		/// <summary>
		/// CSR axis 
		/// </summary>
		AxisX = 0x46,

		/// <summary>
		/// CSR axis 
		/// </summary>
		AxisY = 0x47,

		/// <summary>
		/// CSR axis 
		/// </summary>
		AxisZ = 0x48,

		/// <summary>
		/// Pump1 master node id
		/// </summary>
		PistonPump1 = 0x49,

		/// <summary>
		/// Pump2 master node id
		/// </summary>
		PistonPump2 = 0x4A,

		/// <summary>
		/// Led module node id
		/// </summary>
		DetectorLedDrive = 0x4B,

		/// <summary>
		/// Device gateway node id
		/// </summary>
		DGFluidicsController = 0x4C,

		/// <summary>
		/// Detector node id
		/// </summary>
		Detector = 0x4D,

		/// <summary>
		/// Device recovery node id
		/// </summary>
		DRFluidicsController = 0x4E,

		/// <summary>
		/// Device gateway microcontroller node id
		/// </summary>
		DGLocalController = 0x4F,

		/// <summary>
		/// Thermocycler microcontroller node id
		/// </summary>
		TCLocalController = 0x50,

		/// <summary>
		/// X Axis of the handler node id
		/// </summary>
		HandlerXAxis = 0x51,

		/// <summary>
		/// Y Axis of the handler node id
		/// </summary>
		HandlerYAxis = 0x52,

		/// <summary>
		/// Z Axis of the handler node id
		/// </summary>
		HandlerZAxis = 0x53,

		/// <summary>
		/// Thermocycler ejector node id
		/// </summary>
		TCEjector = 0x54,

		/// <summary>
		/// Entry hotel node id
		/// </summary>
		EntryHotel = 0x57,

		/// <summary>
		/// Device recovery master controller node id
		/// </summary>
		DRMaster = 0x58,

		/// <summary>
		/// Power Delivery and CAN distribution node id
		/// </summary>
		PowerCanDist = 0x59,

		/// <summary>
		/// Exit hotel node id
		/// </summary>
		ExitHotel = 0x5A,

		/// <summary>
		/// Bottle and fan controller node id
		/// </summary>
		BottleAndFanController = 0x5B,

		/// <summary>
		/// Front Door board node id
		/// </summary>
		FrontDoorBoard = 0x5C,

		/// <summary>
		/// Bus Sentinel
		/// </summary>
		BusSentinel = 0x7A,

		/// <summary>
		/// Undefined slot id
		/// </summary>
		Undefined = 0xFF
	}

	/// <summary>
	/// Values are implicit from TCNotPresent = 0, so the member order is the value order shared
	/// with the instrument; add new members only at the end.
	/// </summary>
	public enum TCStatus
	{
		/// <summary>
		/// Thermocycler not connected
		/// </summary>
		TCNotPresent = 0,

		/// <summary>
		/// Thermocycler initializing
		/// </summary>
		TCInitializing,

		/// <summary>
		/// Thermocycler Idle
		/// </summary>
		TCIdle,

		/// <summary>
		/// Thermocycler running a profile
		/// </summary>
		TCBusy,

		/// <summary>
		/// Thermocycler aborted
		/// </summary>
		TCAborted,

		/// <summary>
		/// Thermocycler in error
		/// </summary>
		TCInError,

		/// <summary>
		/// Thermocycler communications suspended
		/// </summary>
		TCCommSuspended,
		// Names used by the simulator: found means initializing, ready means idle.
		Somewhere = TCInitializing,
		NoTC = TCNotPresent,
		TCStatus_Ready = TCIdle,
		Processing = TCBusy,
		TCStatus_Error = TCInError,
		// The thermal-cycling state a new plate's tag carries; no status above means it.
		NormalScan = TCCommSuspended + 1
	}

	/// <summary>
	/// Implicit values from 0 in declaration order; appending keeps existing values stable.
	/// </summary>
	public enum RFIDStatus
	{
		/// <summary>
		/// Not Present.
		/// </summary>
		RFIDNotPresent = 0,

		/// <summary>
		/// Initializing
		/// </summary>
		RFIDInitializing,

		/// <summary>
		/// Idle
		/// </summary>
		RFIDIdle,

		/// <summary>
		/// Busy
		/// </summary>
		RFIDBusy,

		/// <summary>
		/// In error.
		/// </summary>
		RFIDInError
	}

	/// <summary>
	/// Implicit values from NotConnected = 0; a default-initialised status reads as NotConnected.
	/// </summary>
	public enum InstrumentStatus
	{
		/// <summary>
		/// Host not connected to the instrument
		/// </summary>
		NotConnected = 0,

		/// <summary>
		/// The instrument is ready to accept plates
		/// </summary>
		AcceptingPlates,

		/// <summary>
		/// The instrument is in error
		/// </summary>
		Error,

		/// <summary>
		/// The instrument is processing a plate
		/// </summary>
		Busy,

		/// <summary>
		/// The instrument is initializing the doors
		/// </summary>
		InitializingDoors,

		/// <summary>
		/// The instrument is determining which slots are loaded with plates
		/// </summary>
		InitializingSlots,

		/// <summary>
		/// The instrument is initializing the plate handler stages (X, Y and Z axis)
		/// </summary>
		InitializingHandler,

		/// <summary>
		/// The instrument is initializing the processing stages (Pumps, fluidics, thermocycler)
		/// </summary>
		InitializingStations,

		/// <summary>
		/// Slots are not available
		/// </summary>
		SlotsNotAvailable,
		// Names used by the simulator: idle means accepting plates; start-up is reported before the
		// doors are found, initializing while the handler is found.
		IDLE = AcceptingPlates,
		A_IDLE = AcceptingPlates,
		FAULT = Error,
		START_UP = InitializingDoors,
		Initializing = InitializingHandler
	}

	/// <summary>
	/// Members after Undefined take implicit sequential values, so inserting or reordering a member
	/// shifts every later value and breaks agreement with the instrument; append new members at the
	/// end.
	/// </summary>
	public enum PlateStatus
	{
		Undefined = 0,

		/// <summary>
		/// Plate was scanned by the host
		/// </summary>
		PlateScanned,

		PlateScanningFailed,

		PlateScanningAborted,

		/// <summary>
		/// Plate was loaded in a slot
		/// </summary>
		PlateInserted,

		PlateInsertingFailed,

		PlateInsertingAborted,

		PlateMissedSlot,

		PlateHasWrongOrientation,

		PlateNoFreeSlots,

		/// <summary>
		/// Plate was scheduled by the host
		/// </summary>
		PlateScheduled,

		/// <summary>
		/// Plate has been started
		/// </summary>
		PlateStarted,

		/// <summary>
		/// Device Gateway is in progress
		/// </summary>
		DGInProgress,

		/// <summary>
		/// Device Gateway has been completed
		/// </summary>
		DGDone,

		/// <summary>
		/// Sits between DGDone and TCInProgress; its value follows from that position.
		/// </summary>
		DGDoneInHotel,

		/// <summary>
		/// Thermocycling is in progress
		/// </summary>
		TCInProgress,

		/// <summary>
		/// Thermocycling has been completed
		/// </summary>
		TCDone,

		/// <summary>
		/// Device Recovery is in progress
		/// </summary>
		DRInProgress,

		/// <summary>
		/// Device Recovery has been completed.
		/// </summary>
		DRDone,

		/// <summary>
		/// The plate processing is done
		/// </summary>
		PlateDone,

		/// <summary>
		/// An abort has been issued and the plate is in the process of being ejected.
		/// </summary>
		PlateAborting,

		/// <summary>
		/// An abort process has been issued and the plate has been ejected.
		/// </summary>
		PlateAborted,

		/// <summary>
		/// The plate has been removed.
		/// </summary>
		PlateRemoved,

		/// <summary>
		/// The plate has been cancelled.
		/// </summary>
		PlateCancelled,

		/// <summary>
		/// The plate is being validated.
		/// </summary>
		Validating,

		/// <summary>
		/// The plate validation failed.
		/// </summary>
		ValidationFailed,

		/// <summary>
		/// The host is waiting for the user to validate a plate after a run.
		/// </summary>
		WaitingForValidation,
		// Names used by the simulator: in/out of each station, and the inbox loading states.
		IN_DG = DGInProgress,
		OUT_DG = DGDone,
		OUT_DG_TO_IN = DGDoneInHotel,
		IN_TC = TCInProgress,
		OUT_TC = TCDone,
		IN_DR = DRInProgress,
		OUT_DR = DRDone,
		IN_OUT = PlateDone,
		CANCELLED = PlateCancelled,
		REMOVED = PlateRemoved,
		NoPlate = Undefined,
		Unknown = Undefined,
		PS_PLATE_IN_CARTRIDGE = PlateInserted,
		PS_PLATE_ORIENTATION_ERROR = PlateHasWrongOrientation,
		PS_PLATE_CORNER_NOT_FOUND = PlateScanned
	}

	/// <summary>
	/// Lifecycle status of a slot
	/// </summary>
	public enum SlotLifecycleStatus
	{
		/// <summary>
		/// Slot status undefined
		/// </summary>
		Undefined = 0,

		/// <summary>
		/// There is an error
		/// </summary>
		Error = 1,

		/// <summary>
		/// Slot is free
		/// </summary>
		Free = 2,

		/// <summary>
		/// The plate has been allocated in a slot
		/// </summary>
		Allocated = 3,

		/// <summary>
		/// Plate was loaded with the wrong orientation
		/// </summary>
		LoadedWrongOrientation = 4,

		/// <summary>
		/// Plate was loaded
		/// </summary>
		Loaded = 5,

		/// <summary>
		/// Plate is not in the slot
		/// </summary>
		MissingPlate = 6,

		/// <summary>
		/// The instrument is processing this slot.
		/// </summary>
		Processing = 7,

		/// <summary>
		/// A plate has been processed and is waiting to be ejected
		/// </summary>
		Done = 8,
		// Names used by the simulator.
		LT_Scanned = Allocated,
		LT_Loading = Allocated,
		LT_Loaded = Loaded,
		Available = Free,
		Ready = Free
	}

	/// <summary>
	/// Describes the types of errors that can be returned from an instrument.
	/// </summary>
	public enum InstrumentErrorType
	{
		/// <summary>
		/// non blocker
		/// </summary>
		Warning = 1,

		/// <summary>
		/// Values rise with severity from Warning = 1 to ServiceCall = 3; zero is not a named
		/// member.
		/// </summary>
		AssistanceNeeded = 2,

		ServiceCall = 3,
		// Names used by the simulator; an unexpected plate needs the user to remove it.
		WarningError = Warning,
		UnexpectedPlate = AssistanceNeeded,
		SERVICE_CALL = ServiceCall
	}

	/// <summary>
	/// Zero means not available, so a default-initialised value reports no slots.
	/// </summary>
	public enum SlotAvailability
	{
		SlotsNotAvailable = 0,
		SlotsAvailable,
		// Names used by the simulator.
		NEW_SLOT_ALLOC = SlotsAvailable,
		NO_SLOT_AVAIL = SlotsNotAvailable
	}

	/// <summary>
	/// Explicit values are shared with the instrument; keep them fixed when adding states.
	/// </summary>
	public enum TcPlateStatus
	{
		NotProcessed = 0,
		Started = 1,
		Processed = 2,
		Aborted = 3,
		Failed = 4,
	}

	/// <summary>
	/// Explicit values are sent to the instrument; do not renumber them.
	/// </summary>
	public enum UserOilType_e
	{
		OilTypeProbe = 0,

		OilTypeEG = 1,
	}
}
