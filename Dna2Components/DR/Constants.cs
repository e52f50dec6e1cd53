/*
 * Holds a single internal timeout constant of 300000 for this namespace.
 */
namespace Dna2Components.DR {
    internal static class Constants {
        public const uint DRInitializedTimeout = 300000;
    }
}
