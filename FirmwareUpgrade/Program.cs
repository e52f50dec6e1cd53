/*
 * Declares the process entry point, whose body is empty.
 */
namespace FirmwareUpgrade
{
    internal class Program
    {
        private static void Main(string[] args)
        {
        }
    }
}
