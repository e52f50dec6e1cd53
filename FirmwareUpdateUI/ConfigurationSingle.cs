/*
 * Wraps Configuration in the library's SingletonBase, and the private constructor blocks direct
 * creation.
 */
namespace FirmwareUpdateUI
{
    public class ConfigurationSingle : DotNet.Utils.SingletonBase<Configuration>
    {
        private ConfigurationSingle()
        { }
    }

}
