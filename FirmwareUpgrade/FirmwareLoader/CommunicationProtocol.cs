/*
 * Three protocol choices, numbered implicitly from zero: Can 0, Ethernet 1, Serial 2.
 */
namespace FirmwareUpgrade.FirmwareLoader
{
  public enum CommunicationProtocol
  {
    Can,
    Ethernet,
    Serial
  }
}
