/*
 * Selector valve ports are numbered from 1, not 0, so a cast zero matches no named position; 7
 * marks an unknown position.
 */
namespace Dna2CSharp
{
    public enum DGSelectorValvePositions_e : int
    {
        DG_SELECTOR_VALVE_POS_CLOSED = 1,
        DG_SELECTOR_VALVE_POS_PROBES_1 = 2,
        DG_SELECTOR_VALVE_POS_PROBES_2 = 3,
        DG_SELECTOR_VALVE_POS_VENT = 4,
        DG_SELECTOR_VALVE_POS_UNUSED_PORT_5 = 5,
        DG_SELECTOR_VALVE_POS_UNUSED_PORT_6 = 6,
        DG_SELECTOR_VALVE_POS_UNKNOWN = 7,
    }
}
