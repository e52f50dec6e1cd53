/*
 * Connection kinds, implicitly numbered: None 0, CanBus 1, Rs232 2, Ethernet 3.
 */
namespace FirmwareUpgrade
{
  public enum InstrumentConnections
  {
    None,
    CanBus,
    Rs232,
    Ethernet
  }
}
