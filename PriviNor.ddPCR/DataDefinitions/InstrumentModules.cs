namespace PriviNor.ddPCR.DataDefinitions
{
    /// <summary>
    /// Modules of the instrument an error can belong to.
    /// </summary>
    public enum InstrumentModules
    {
        IM_DG,
        IM_TC,
        IM_DR,
        Handler
    }
}
