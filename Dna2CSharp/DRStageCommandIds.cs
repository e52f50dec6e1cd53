// command id mapping for DRStage

public enum DRStageCommandIds
{
    /// <summary>
    /// Stage commands occupy 0 to 16 without gaps; 17 to 26 stay unassigned, so the standard
    /// commands keep 27 to 30, the same numbers every command enum here uses.
    /// </summary>
    HomeStage = 0,
    GoToWell = 1,
    GoToWasteWell = 2,
    RaiseStageToWasteWellPosition = 3,
    VentTheWell = 4,
    RinseInTheWell = 5,
    GoToRetractPosition = 6,
    GoToSalvationPosition = 7,
    PositionToStartFindingBottom = 8,
    BottomFindAndRetract = 9,
    PositionZForCalibration = 10,
    DoZCalibrationMotion = 11,
    DoXCalibrationMotion = 12,
    DoYCalibrationMotion = 13,
    GoToSurfaceFindPosition = 14,
    GoToEdgeFindPosition = 15,
    GoToCalibrationHolePosition = 16,

    // standard
    ApiVersion = 27,
    SaveConfig = 28,
    ConfigGet = 29,
    /// <summary>
    /// ConfigSet is the highest command, so MAX_ENUM_ID repeats 30 rather than counting members.
    /// </summary>
    ConfigSet = 30,

    // internal
    MAX_ENUM_ID = 30,
}

// configuration id mapping for DRStage

public enum DRStageConfigurationIds
{
    /// <summary>
    /// X and Y each take six consecutive IDs in the same order, so a Y setting is its X counterpart
    /// plus 6, for example XPitch 2 and YPitch 8; Z has no slope or pitch entry.
    /// </summary>
    XAxisHomeSpeed = 0,
    XAxisSlope = 1,
    XPitch = 2,
    XmmPerMicroStep = 3,
    XMicroStepPerStep = 4,
    XDirOutOfFlag = 5,

    YAxisHomeSpeed = 6,
    YAxisSlope = 7,
    YPitch = 8,
    YmmPerMicroStep = 9,
    YMicroStepPerStep = 10,
    YDirOutOfFlag = 11,

    ZAxisHomeSpeed = 12,
    ZmmPerMicroStep = 13,
    ZMicroStepPerStep = 14,
    ZDirOutOfFlag = 15,
    BackoffDistanceinMm = 16,
    BottomFindSpeed = 17,

    LoadcellFullRange = 18,
    LoadcellKillSwitchThreshold = 19,
    LoadcellVoltsPerPound = 20,

    LoadcellDelta = 21,

    ZAxisWastePosition = 22,
    ZAxisVentPosition = 23,
    ZAxisRinsePosition = 24,
    ZAxisRetractPosition = 25,
    ZAxisSalvationPosition = 26,
    ZAxisBottomFindStartPosition = 27,

    // calibration related
    ZAxisCalibratedBottom = 28,
    ZAxisCalibratedTravel = 29,
    ZAxisCalibratedPlateSurface = 30,

    NeedleX = 31,
    NeedleY = 32,

    StageCalibrated = 33,

    /// <summary>
    /// Nominal values 34 to 36 follow the same order as the calibrated values 28 to 30: bottom,
    /// travel, plate surface.
    /// </summary>
    ZAxisNominalBottom = 34,
    ZAxisNominalTravel = 35,
    ZAxisNominalPlateSurface = 36,

    /// <summary>
    /// These load cell settings take 37 and 38 rather than sitting beside the others at 18 to 21,
    /// which leaves every earlier ID unchanged.
    /// </summary>
    LoadcellZeroAt5VCal       = 37,
    LoadcellSpanAt5VCal       = 38,
    
    MAX_ENUM_ID = 38,
}

// event list for DRStage

public enum DRStageEvents
{
    /// <summary>
    /// Events run 0 to 7 without gaps.
    /// </summary>
    StageHomed = 0,
    StageSettled = 1,
    StageRaised = 2,
    StageError = 3,
    StageNotCalibrated = 4,
    AtWellBottom = 5,
    NeedleTouchedTheStge = 6,
    MotionLimitReached = 7,

    // internal
    MAX_ENUM_ID = 7,
}

// log id mapping for DRStage

public enum DRStageLogs
{

    // internal
    MAX_ENUM_ID = 0,
}

// error id mapping for DRStage

public enum DRStageErrors
{
    
    // internal
    MAX_ENUM_ID = 0,
}
