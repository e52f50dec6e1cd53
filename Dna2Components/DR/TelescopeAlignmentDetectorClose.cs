/*
 * One callback signature that takes no arguments and returns nothing.
 */
namespace Dna2Components.DR
{
    public delegate void TelescopeAlignmentDetectorCloseDelegate();
}
