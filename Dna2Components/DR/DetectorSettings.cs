/*
 * Two callback signatures, each passing one integer counts value.
 */
namespace Dna2Components.DR {
    public delegate void SetFirstChannelCountsDelegate(int counts);
    public delegate void SetSecondChannelCountsDelegate(int counts);
}
