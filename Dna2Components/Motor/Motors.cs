/*
 * Motor identifiers with explicit values 1 to 15, so default(Motors), which is 0, matches no
 * motor.
 */
namespace Dna2Components.Motor
{
    public enum Motors
    {
        DGAxis = 1,

        TCLid = 2,

        TCEjector = 3,

        HandlerXAxis_Extend_Stepper = 4,

        HandlerYAxis = 5,

        HandlerZAxis = 6,

        DRXAxis = 7,

        DRYAxis = 8,

        DRZAxis = 9,

        PistonPump1 = 10,

        PistonPump2 = 11,

        HandlerXAxis_Extend_DC = 12,

        HandlerXAxis_Fingers_DC = 13,

        FrontDoor_Entry_DC = 14,

        FrontDoor_Exit_DC = 15
    }
}
