/*
 * Numbers the Bfc service's events 0 to 27 in ordinal alphabetical name order: approved, denied
 * and released outcomes per resource, bottle errors with payload, overflow sensor changes and fan
 * failures.
 */
namespace Dna2CSharp
{
    public enum BfcServiceEvents : int
    {
        EXTERN_DG_BOTTLE_ERROR_WITH_PAYLOAD = 0,
        EXTERN_DG_PROBES_OIL_APPROVED = 1,
        EXTERN_DG_PROBES_OIL_DENIED = 2,
        EXTERN_DG_PROBES_OIL_RELEASED = 3,
        EXTERN_DG_VENT_PROBES_APPROVED = 4,
        EXTERN_DG_VENT_PROBES_DENIED = 5,
        EXTERN_DG_VENT_PROBES_RELEASED = 6,
        EXTERN_DR_BOTTLE_ERROR_WITH_PAYLOAD = 7,
        EXTERN_DR_OIL_APPROVED = 8,
        EXTERN_DR_OIL_DENIED = 9,
        EXTERN_DR_OIL_RELEASED = 10,
        EXTERN_WASTE_BOTTLE_ERROR_WITH_PAYLOAD = 11,
        EXTERN_WASTE_DG_APPROVED = 12,
        EXTERN_WASTE_DG_DENIED = 13,
        EXTERN_WASTE_DG_RELEASED = 14,
        EXTERN_WASTE_DR_APPROVED = 15,
        /// <summary>
        /// Alphabetical order puts the DR coil events 16 to 18 between EXTERN_WASTE_DR_APPROVED
        /// (15) and EXTERN_WASTE_DR_DENIED (19), so the plain DR waste values are not contiguous.
        /// </summary>
        EXTERN_WASTE_DR_COIL_APPROVED = 16,
        EXTERN_WASTE_DR_COIL_DENIED = 17,
        EXTERN_WASTE_DR_COIL_RELEASED = 18,
        EXTERN_WASTE_DR_DENIED = 19,
        EXTERN_WASTE_DR_RELEASED = 20,
        EXTERN_WASTE_OVERFLOW_LOWER_SENSOR_CLEARED = 21,
        EXTERN_WASTE_OVERFLOW_LOWER_SENSOR_DETECTED = 22,
        EXTERN_WASTE_OVERFLOW_TOP_SENSOR_CLEARED = 23,
        EXTERN_WASTE_OVERFLOW_TOP_SENSOR_DETECTED = 24,
        /// <summary>
        /// Fan failures run DG, DR, TC here, while FanIdentifier_e runs DR, TC, DG, so no single
        /// offset maps a fan id to its event: DR 0 becomes 26, but DG 2 becomes 25.
        /// </summary>
        FAN_FAILURE_ERROR_DG = 25,
        FAN_FAILURE_ERROR_DR = 26,
        FAN_FAILURE_ERROR_TC = 27,
    
    }
}
