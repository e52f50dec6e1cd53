namespace PriviNor.ddPCR.DataDefinitions
{
    /// <summary>
    /// Instrument systems named in the SupportedSystems setting.
    /// </summary>
    public enum SystemTypes
    {
        Unknown,
        DNA2
    }
}
