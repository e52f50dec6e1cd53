/*
 * Four RFID module indexes, contiguous from 0 to 3.
 */
namespace Dna2CSharp
{
    public enum RfidModuleIndex_e : int
    {
        RFID_INDEX_P1_W1_PLATE = 0,
        RFID_INDEX_P2_W2 = 1,
        RFID_INDEX_D1 = 2,
        RFID_INDEX_D2 = 3,
    }
}
