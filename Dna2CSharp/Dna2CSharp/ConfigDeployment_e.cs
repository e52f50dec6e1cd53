/*
 * Whether a configuration is present, with NOT_PRESENT as zero.
 */
namespace Dna2CSharp
{
    public  enum ConfigDeployment_e : int
    {
        NOT_PRESENT = 0,
        PRESENT = 1,
    }
}
