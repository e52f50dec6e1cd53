/*
 * Commands to get or set a plate tag, then config access.
 */
namespace Dna2CSharp
{
    public  enum RfidPlateServiceCommandIds : int
    {
        GetPlateTag = 0,
        SetPlateTag = 1,
        ConfigGet = 2,
        ConfigSet = 3,
        UNKNOWN_ID = 255,
    }
}
