/*
 * RFID commands to start or stop scanning and read the module version, then config access.
 */
namespace Dna2CSharp
{
    public  enum RfidServiceCommandIds : int
    {
        StartRfidScan = 0,
        StopRfidScan = 1,
        GetRfidModuleVersion = 2,
        ConfigGet = 3,
        ConfigSet = 4,
        UNKNOWN_ID = 255,
    }
}
