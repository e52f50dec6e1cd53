/*
 * One callback signature that passes a single status string.
 */
namespace Dna2Components.DR {
    public delegate void UpdateTelescopeAlignmentStatusDelegate(string status);
}
