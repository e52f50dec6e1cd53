namespace PriviNor.ddPCR.DataDefinitions
{
    /// <summary>
    /// Result codes shared by the ddPCR libraries. The success names are one value under the
    /// names the callers use (NoError, OPERATION_SUCCEEDED, SUCCESS, ITS_COMMAND_COMPLETED_OK).
    /// </summary>
    public enum ReturnCodes
    {
        NoError = 0,
        OPERATION_SUCCEEDED = NoError,
        SUCCESS = NoError,
        ITS_COMMAND_COMPLETED_OK = NoError,

        IRS_COMMAND_ABORTED_BY_USER,

        FileReadError,
        JsonParseError,

        ApplicationSettingGeneralSettingsParseError,
        ApplicationSettingTemperatureCyclerParseError,

        ThermalProtocolParseError
    }
}
