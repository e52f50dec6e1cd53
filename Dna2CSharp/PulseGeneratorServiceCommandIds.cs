/// <summary>
/// GeneratePulseTrain is 0. ApiVersion through ConfigSet are 27 to 30, and MAX_ENUM_ID equals 30.
/// </summary>
public enum PulseGeneratorServiceCommandIds
{
    GeneratePulseTrain,
    ApiVersion = 27,
    SaveConfig,
    ConfigGet,
    ConfigSet,
    MAX_ENUM_ID = 30
}
