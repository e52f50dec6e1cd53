/*
 * Six rotator valve positions with explicit values 1 to 6, so default(RotatorValvePosition), which
 * is 0, names none of them.
 */
namespace Dna2Components.DR {
    public enum RotatorValvePosition {
        COAX = 1,
        UNUSED = 2,
        RESERVOIR = 3,
        AMBIENT_OIL = 4,
        SAMPLE = 5,
        OIL_LINE = 6
    }
}
