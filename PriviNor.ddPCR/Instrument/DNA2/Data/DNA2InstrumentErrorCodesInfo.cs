using PriviNor.ddPCR.DataDefinitions;

namespace PriviNor.ddPCR.Instrument.DNA2.Data
{
    /// <summary>
    /// What the error-code table says of one instrument error code.
    /// </summary>
    public class DNA2InstrumentErrorCodesInfo
    {
        public global::Instrument.InstrumentErrorCodes ErrorCode { get; set; }

        public InstrumentModules Module { get; set; }

        public InstrumentErrorType ErrorType { get; set; }
    }
}
