/// <summary>
/// Configuration ids count up from 0 with no gaps, so the 41 members take 0 to 40 and MAX_ENUM_ID
/// equals 40. Every value after the first comes from its position alone. For example,
/// IsCalibrationValid is 31 only because 31 members come before it, so inserting a member shifts
/// all later ids by one.
/// </summary>
public enum DGMasterConfigurationIds 
{
    OilTrimmingGenerationPressure = 0,
    OilWettingPressure,
    OilDripPressure,
    DripTime,
    VetningTime,
    WettingTime,
    GenerationTime,
    PidSettleTime,
    HeatStakerTime,
    EncoderStepsPerRevolution,
    MotionMillimeterPerStep,
    MotionMicroStepsPerStep,
    MotionMaxTravelMilliMeters,
    MotionDirectionOutOfFlag,
    PressureVacuumTimeoutSeconds,
    HeaterTimeoutSeconds,
    MotionTimeoutSeconds,
    MotionHomingSpeed,
    MotionStandardSpeed,
    DGHeadPositionMilliMeters,
    HeatStakerPositionMilliMeters,
    ChipWidth,
    DgVacuumCurveM,
    DgVacuumCurveB,
    MotionOilPassthroughPositionOffsetMilliMeters,
    EmptyTankTimeSeconds,
    EmptyTankPressure,
    FillTankPressure,
    FillTankMaxTimeSeconds,
    OilSwitchPressure,
    OilSwitchVentTime,
    IsCalibrationValid,
    OilTankVolumeMicroLiters,
    WasteTankVolumeMicroLiters,
    EmptyWasteRateSecPerMicroLiter,
    MinWastePumpTimeSeconds,
    OilSwitchWaitTimeMs,
    OilSwitchFlushRepeatCnt,
    OilRetryTimeoutSec,
    StartVacuumPidTimeoutSec,
    StopVacuumPidTimeoutSec,
    MAX_ENUM_ID = StopVacuumPidTimeoutSec,
}
