/// <summary>
/// PlateAdded starts at 1, and the plate commands run to 7. ApiVersion through ConfigSet are 27 to
/// 30. No member is 0, so default(SimulatorServiceCommandIds) is unnamed.
/// </summary>
public enum SimulatorServiceCommandIds
{
    PlateAdded = 1,
    PlateRemoved,
    Processing,
    PlateMoved,
    Abort,
    PlateLayoutDefined,
    PlateAddedLayoutDefined,
    ApiVersion = 27,
    SaveConfig,
    ConfigGet,
    ConfigSet,
    MAX_ENUM_ID = 30
}
