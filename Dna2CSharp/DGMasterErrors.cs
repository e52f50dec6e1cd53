/// <summary>
/// Three error codes are numbered 0 to 2 by position, and MAX_ENUM_ID repeats 2.
/// </summary>
public enum DGMasterErrors
{
    FailedToReleaseProbesOil,
    FailedToReleaseEvaGreen,
    FailedToReleaseWaste,
    MAX_ENUM_ID = FailedToReleaseWaste,
}
