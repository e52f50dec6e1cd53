/*
 * Reads a JSON document from a stream and pulls out only the DataFilesLocation value, raising
 * DataFilesPathEvent with it as a string. The read and the event call go through the base class's
 * HandleKey; its result is returned if it reports an error, else a NoErrorResult.
 */
using System;
using Newtonsoft.Json.Linq;
using System.IO;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using System.Runtime;
using Newtonsoft.Json;

namespace ZENLERA.InstrumentControl.Simulator.Model
{
    public class JSONInstrumentConfigParserDataPathOnly : JSONInstrumentConfigParser
    {
        public event Action<string> DataFilesPathEvent;

        public JSONInstrumentConfigParserDataPathOnly(ILogger logger)
     : base(logger)
        {

        }

        public override IErrorResult Parse(StreamReader streamReader)
        {
            using (var r = new JsonTextReader(streamReader))
            {
                // The cast throws InvalidCastException if the root token is not a JSON object,
                // such as an array.
                var jObj = (JObject)JToken.ReadFrom(r);

                var colourEnumHandlerResult = HandleKey(() =>
                    Read(jObj, "DataFilesLocation",
                        (t) => (string)t),
                (p) => DataFilesPathEvent?.Invoke(p));

                if (colourEnumHandlerResult.Error)
                    return colourEnumHandlerResult;
            }

            return new NoErrorResult();
        }
    }
}
