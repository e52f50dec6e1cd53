/*
 * Six chip positions, numbered 0 to 5 in declaration order.
 */
namespace Dna2Components.DG {
    public enum ChipPosition {
        CHIP1,
        CHIP2,
        CHIP3,
        CHIP4,
        CHIP5,
        CHIP6
    };
}
