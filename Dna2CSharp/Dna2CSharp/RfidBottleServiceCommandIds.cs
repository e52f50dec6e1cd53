/*
 * Commands to read DR or probes bottle tags, then config access.
 */
namespace Dna2CSharp
{
    public  enum RfidBottleServiceCommandIds : int
    {
        GetBottleTagDR = 0,
        GetBottleTagProbes = 1,
        ConfigGet = 2,
        ConfigSet = 3,
        UNKNOWN_ID = 255,
    }
}
