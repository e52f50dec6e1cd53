/*
 * Channel on/off state, with DISABLED as zero.
 */
namespace Dna2CSharp
{
    public enum DetectorChannelState_e : int
    {
        DISABLED = 0,
        ENABLED = 1,
    }
}
