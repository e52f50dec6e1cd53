/*
 * Confirmation result with SUCCESS as zero.
 */
namespace Dna2CSharp
{
    public enum ConfirmationStatus_e : int
    {
        SUCCESS = 0,
        /// <summary>
        /// FAILURE has no explicit value, so it takes the next integer, 1.
        /// </summary>
        FAILURE , 
    }
}
