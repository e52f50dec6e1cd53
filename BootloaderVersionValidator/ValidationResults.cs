/*
 * Process exit codes: 0 for pass, -1 for fail.
 */
namespace BootloaderVersionValidator
{
    public class ValidationResults
    {
        public const int PASS = 0;
        public const int FAIL = -1;
    }
}
