/*
 * Two LED kinds: CYAN is 0 and RED is 1.
 */
namespace Dna2Components.DR {
    public enum LedType {
        CYAN,
        RED
    }
}
