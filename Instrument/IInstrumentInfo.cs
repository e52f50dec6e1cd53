/*
 * Describes an instrument: firmware version, serial number, hotel slot count, per-node details in
 * Nodes, and presence flags for each module. The presence flags and ConfigModified are held as
 * bytes rather than bool, and every member is settable.
 */
namespace Instrument {
public interface IInstrumentInfo {
  byte                        ConfigModified            { get; set; }
  string                      InstrumentFwVersion       { get; set; }
  string                      SerialNumber              { get; set; }
  int                         NumOfSlotsInHotel         { get; set; }
  byte                        IsDrPresent               { get; set; }
  byte                        IsDgPresent               { get; set; }
  byte                        IsTcPresent               { get; set; }
  byte                        IsPhPresent               { get; set; }
  System.Collections.Generic.List<INodeInfo>      Nodes               { get; set; }
}

}
