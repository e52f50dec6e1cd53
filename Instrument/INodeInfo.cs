/*
 * Holds version and identity strings for one node, keyed by NodeId; IInstrumentInfo.Nodes collects
 * these per instrument.
 */
namespace Instrument {
public interface INodeInfo {
  NodeIds       NodeId        { get; set; }
  string        BootLoaderVersion       { get; set; }
  string        SerialNumber            { get; set; }
  string        PartNumber              { get; set; }
  string        ModuleNumber            { get; set; }
  string        NvConfigVersion         { get; set; }
  string        FwVersion               { get; set; }
}

}
