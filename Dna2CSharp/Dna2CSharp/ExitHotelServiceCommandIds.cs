/*
 * Exit hotel commands to mark a bottle as waste, then config access.
 */
namespace Dna2CSharp
{
    public  enum ExitHotelServiceCommandIds : int
    {
        SetBottleAsWaste = 0,
        ConfigGet = 1,
        ConfigSet = 2,
        UNKNOWN_ID = 255,
    }
}
