using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PriviNor.ddPCR.Shared.Model;

namespace PriviNor.ddPCR.Instrument.DNA2.Data
{
    /// <summary>
    /// The DNA2 instrument's error-code table, read from a JSON file: an array of entries
    /// { "ErrorCode": name, "Module": name, "ErrorType": name }, names as in the enums.
    /// </summary>
    public class DNA2InstrumentErrorHandler
    {
        public DNA2InstrumentErrorHandler(IApplicationFiles applicationFiles, string errorCodesFile)
        {
            var entries = JsonConvert.DeserializeObject<List<DNA2InstrumentErrorCodesInfo>>(
                applicationFiles.ReadAllText(errorCodesFile), new StringEnumConverter());
            AllErrorCodesInfo = entries.ToDictionary(e => e.ErrorCode);
        }

        public Dictionary<global::Instrument.InstrumentErrorCodes, DNA2InstrumentErrorCodesInfo> AllErrorCodesInfo { get; }
    }
}
