/// <summary>
/// Configuration ids of the front door service, in the order its callers name them; the native
/// numbering is not known here.
/// </summary>
public enum FrontDoorServiceConfigurationIds
{
FrontDoorMotorPulleyTeeth,
FrontDoorMotorPulleyPitch,
FrontDoorMotorGearRatio,
FrontDoorMotorCountsPerRev,
FrontDoorMotionSpeedMilliMetersPerSecond,
EntryDoorIsEncoderReversed,
ExitDoorIsEncoderReversed,
MAX_ENUM_ID = ExitDoorIsEncoderReversed,
}
