/*
 * Exit code comes from the validation result, and any exception from construction or validation
 * becomes FAIL (-1).
 */
using System.Linq;

namespace BootloaderVersionValidator
{
    public class Program
    {
        static int Main(string[] args)
        {
            try
            {
                var validator = new Validator(args.ToList());
                return validator.ValidateBootloaderVersion();
            }
            catch (System.Exception)
            {
                return ValidationResults.FAIL;
            }
        }
    }
}
