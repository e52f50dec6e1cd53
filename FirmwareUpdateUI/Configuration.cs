/*
 * Describes the settings object that holds the firmware binary path, built on the library's
 * ConfigBase with its own type as the type argument.
 */
namespace FirmwareUpdateUI
{
    using DotNet.Utils.Configuration;

    public class Configuration: ConfigBase<Configuration>
    {
        /// <summary>
        /// Gets/Sets Firmware binary path
        /// </summary>
        public string FirmwarePath { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Configuration()
        {
            this.ConfigurationFileName = "Configuration.xml";
            // Starting as empty means the path is never null.
            this.FirmwarePath = string.Empty;
        }

        protected override Configuration Init(Configuration instance)
        {
            // Hands back the instance unchanged.
            return instance;
        }
    }
}
