/// <summary>
/// Its one configuration id is 0, and MAX_ENUM_ID repeats that value.
/// </summary>
public enum BottleAndFanControllerConfigurationIds
{
IsDualSensorWasteOverflowTankInstalled,
MAX_ENUM_ID = IsDualSensorWasteOverflowTankInstalled,
}
