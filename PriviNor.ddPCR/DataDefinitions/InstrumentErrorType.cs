namespace PriviNor.ddPCR.DataDefinitions
{
    /// <summary>
    /// How severe an instrument error is. The values are those of the instrument's own error
    /// types (warning 1, assistance needed 2, service call 3), so one casts to the other; a stop
    /// error halts its module.
    /// </summary>
    public enum InstrumentErrorType
    {
        EtWarning = 1,
        EtAssistanceNeeded = 2,
        EtStop = 3
    }
}
