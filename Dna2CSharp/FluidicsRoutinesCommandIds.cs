// command id mapping for FluidicsRoutines

public enum DRFluidicsRoutinesCommandIds
{
    /// <summary>
    /// Routine commands fill 0 to 10 without gaps, followed by the standard commands at 27 to 30.
    /// </summary>
    FwVersion = 0,
    PostReadFlush = 1,
    PrePierce = 2,
    PostPierce = 3,
    AgitatePush = 4,
    AgitatePullAfterBottomFinding = 5,
    SkinnedAgitatePull = 6,
    SkinnedAgitateDone = 7,
    PickupAndRead = 8,
    FillOilTank = 9,
    FluidicsServiceInit = 10,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for FluidicsRoutines

public enum DRFluidicsRoutinesConfigurationIds
{
    /// <summary>
    /// Piston pump settings at 0 to 3 come before the rate blocks; IDs run 0 to 77 with no gaps.
    /// </summary>
    OilTankEmptyTimeSeconds = 0,
    MaxOilTankFillTimeSeconds = 1,
    PistonPumpHomeSpeedMicroLiterPerMin = 2,
    PistonPumpDirOutOfFlag = 3,
    /// <summary>
    /// Skinless rates take 4 to 17 and skinned rates 18 to 31 in the same order, so each skinned
    /// rate is its skinless counterpart plus 14: SkinlessRateReading 15 pairs with
    /// SkinnedRateReading 29.
    /// </summary>
    SkinlessRateCoax = 4,
    SkinlessRateCoilFlush = 5,
    SkinlessRateFlowCellPrime = 6,
    SkinlessRateFlowCellPullPhaseA = 7,
    SkinlessRateFlowCellPullPhaseB = 8,
    SkinlessRateFlowCellPushPhaseA = 9,
    SkinlessRateFlowCellPushPhaseB = 10,
    SkinlessRateFlowCellPushPhaseC = 11,
    /// <summary>
    /// Placeholder holding ID 12 so the skinless rate block keeps the same length and order as the
    /// skinned block, whose placeholder sits at 26.
    /// </summary>
    NotUsed0x0c = 12,
    SkinlessRatePickupTipFlush = 13,
    SkinlessRatePickupTipRinse = 14,
    SkinlessRateReading = 15,
    SkinlessRateReverseFlush = 16,
    SkinlessRateSolvation = 17,
    SkinnedRateCoax = 18,
    SkinnedRateCoilFlush = 19,
    SkinnedRateFlowCellPrime = 20,
    SkinnedRateFlowCellPullPhaseA = 21,
    SkinnedRateFlowCellPullPhaseB = 22,
    SkinnedRateFlowCellPushPhaseA = 23,
    SkinnedRateFlowCellPushPhaseB = 24,
    SkinnedRateFlowCellPushPhaseC = 25,
    NotUsed0x1a = 26,
    SkinnedRatePickupTipFlush = 27,
    SkinnedRatePickupTipRinse = 28,
    SkinnedRateReading = 29,
    SkinnedRateReverseFlush = 30,
    SkinnedRateSolvation = 31,
    /// <summary>
    /// Volume blocks also sit 14 apart, 32 to 45 and 46 to 59, with Remnant and no placeholder:
    /// SkinlessVolumeReading 42 pairs with SkinnedVolumeReading 56.
    /// </summary>
    SkinlessVolumeCoax = 32,
    SkinlessVolumeCoilFlush = 33,
    SkinlessVolumeFlowCellPrime = 34,
    SkinlessVolumeFlowCellPullPhaseA = 35,
    SkinlessVolumeFlowCellPullPhaseB = 36,
    SkinlessVolumeFlowCellPushPhaseA = 37,
    SkinlessVolumeFlowCellPushPhaseB = 38,
    SkinlessVolumeFlowCellPushPhaseC = 39,
    SkinlessVolumePickupTipFlush = 40,
    SkinlessVolumePickupTipRinse = 41,
    SkinlessVolumeReading = 42,
    SkinlessVolumeRemnant = 43,
    SkinlessVolumeReverseFlush = 44,
    SkinlessVolumeSolvation = 45,
    SkinnedVolumeCoax = 46,
    SkinnedVolumeCoilFlush = 47,
    SkinnedVolumeFlowCellPrime = 48,
    SkinnedVolumeFlowCellPullPhaseA = 49,
    SkinnedVolumeFlowCellPullPhaseB = 50,
    SkinnedVolumeFlowCellPushPhaseA = 51,
    SkinnedVolumeFlowCellPushPhaseB = 52,
    SkinnedVolumeFlowCellPushPhaseC = 53,
    SkinnedVolumePickupTipFlush = 54,
    SkinnedVolumePickupTipRinse = 55,
    SkinnedVolumeReading = 56,
    SkinnedVolumeRemnant = 57,
    SkinnedVolumeReverseFlush = 58,
    SkinnedVolumeSolvation = 59,
    /// <summary>
    /// Time settings pair with an offset of 2 (skinless 60 and 61, skinned 62 and 63), and the
    /// repeat counts below pair with an offset of 3 (64 to 66, then 67 to 69).
    /// </summary>
    SkinlessTimeCoaxialDelay = 60,
    SkinlessTimeWashPump = 61,
    SkinnedTimeCoaxialDelay = 62,
    SkinnedTimeWashPump = 63,
    SkinlessRepeatNAgitations = 64,
    SkinlessRepeatNFlushes = 65,
    SkinlessRepeatNSystemPrimes = 66,
    SkinnedRepeatNAgitations = 67,
    SkinnedRepeatNFlushes = 68,
    SkinnedRepeatNSystemPrimes = 69,
    /// <summary>
    /// The remaining piston pump, rotor valve and delay settings take 70 to 77, and the last of
    /// them matches MAX_ENUM_ID.
    /// </summary>
    PistonPumpFillRate = 70,
    PistonPumpTimeoutSeconds = 71,
    RotorValveTimeoutSeconds = 72,
    MicroLiterPerMicroStep = 73,
    PistonPumpEmptyRate = 74,
    PistonPumpReverseDirection = 75,
    DelayAfterPumps = 76,
    DelayBeforePumps = 77,

    // internal
    MAX_ENUM_ID = 77,
}

// event id mapping for FluidicsRoutines

public enum DRFluidicsRoutinesEvents
{
    /// <summary>
    /// Events start at 1, leaving 0 unused, and run to 12 without gaps.
    /// </summary>
    POST_READ_FLUSH_COMPLETE_SIG = 1,
    ROUTINES_ERROR_WITH_PAYLOAD = 2,
    /// <summary>
    /// Completion event numbers do not equal their command numbers; PrePierce is command 2 but this
    /// event is 3, with ROUTINES_ERROR_WITH_PAYLOAD at 2.
    /// </summary>
    PRE_PIERCE_FLUIDICS_COMPLETE = 3,
    POST_PIERCE_FLUIDICS_COMPLETE = 4,
    AGITATE_PUSH_FLUIDICS_COMPLETE = 5,
    SKINNED_AGITATE_PULL_FLUIDICS_COMPLETE = 6,
    AGITATE_PULL_BOTTOM_FINDING_FLUIDICS_COMPLETE = 7,
    SKINNED_AGITATE_DONE_FLUIDICS_COMPLETE = 8,
    PICKUP_AND_READ_FLUIDICS_COMPLETE = 9,
    OIL_TANK_FULL_EVENT = 10,
    OIL_TANK_FILL_ERROR = 11,
    INIT_FLUIDICS_DONE = 12,

    // internal
    MAX_ENUM_ID = 12,
}

// log id mapping for FluidicsRoutines

public enum DRFluidicsRoutinesLogs
{


    // internal
    MAX_ENUM_ID = 0,
}

// error id mapping for FluidicsRoutines

public enum DRFluidicsRoutinesErrors
{

    // internal
    MAX_ENUM_ID = 0,
}

// error code list DRFulidicsRoutines 

public enum DRFluidicsRoutinesErrorCodes
{
    /// <summary>
    /// These codes form a separate enum from DRFluidicsRoutinesErrors, which holds only
    /// MAX_ENUM_ID; they run 0 to 15 with UNKNOWN at 0.
    /// </summary>
    DRF_ERROR_CODE_UNKNOWN = 0,
    DRF_ERROR_CODE_TIMEOUT_WAITING_FOR_PISTON_PUMP = 1,
    DRF_ERROR_CODE_TIMEOUT_WAITING_FOR_ROTATOR_VALVE = 2,
    DRF_ERROR_CODE_ROTATOR_VALVE_COMS = 3,
    DRF_ERROR_CODE_PISTON_PUMP_1 = 4,
    DRF_ERROR_CODE_PISTON_PUMP_2 = 5,
    DRF_ERROR_CODE_FULL_FLUSH_FLOW_CELL_FAILED = 6,
    DRF_ERROR_CODE_POST_READ_FLUSH_ERROR = 7,
    DRF_ERROR_CODE_FILL_PUMPS_FAILED = 8,
    DRF_ERROR_CODE_EMPTY_PUMPS_FAILED = 9,
    DRF_ERROR_CODE_ROTOR_VALVE_WRONG_POS = 10,
    DRF_ERROR_CODE_IN_ERROR_STATE = 11,
    DRF_ERROR_CODE_BAD_CHEMISTRY = 12,
    DRF_ERROR_CODE_INIT_FLUIDICS_ERROR = 13,
    DRF_ERROR_CODE_ROUTINES_BUSY = 14,
    /// <summary>
    /// Last code, so MAX_ENUM_ID below repeats 15.
    /// </summary>
    DRF_ERROR_CODE_OIL_RELEASE_ON_INIT_FAILED = 15,

    // max enum id
    MAX_ENUM_ID = 15,
}
