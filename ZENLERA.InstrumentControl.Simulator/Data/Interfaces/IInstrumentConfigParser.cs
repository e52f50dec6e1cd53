/*
 * Reads an instrument configuration from a stream: Parse returns an error result, Config exposes
 * the parsed configuration, and OptionalKeys names the keys that may be absent.
 */
using System.Collections.Generic;
using System.IO;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces
{
    public interface IInstrumentConfigParser
    {
        IErrorResult Parse(StreamReader stream);
        IEnumerable<string> OptionalKeys { get; }
        InstrumentControlConfig Config { get; }
    }
}
