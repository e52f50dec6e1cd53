/*
 * Fans numbered DR, TC, DG, unlike the DG, DR, TC order in BfcServiceEvents.
 */
namespace Dna2CSharp
{
    public enum FanIdentifier_e : int
    {
        FAN_ID_DR = 0,
        FAN_ID_TC = 1,
        FAN_ID_DG = 2,
    }
}
