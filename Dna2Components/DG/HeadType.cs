/*
 * Two head kinds: DG is 0 and HEAT_STAKER is 1.
 */
namespace Dna2Components.DG
{
    public enum HeadType
    {
        DG,
        HEAT_STAKER
    }
}
