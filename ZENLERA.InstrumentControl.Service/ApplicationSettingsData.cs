/*
 * Holds the general application settings as typed values, filled in by the settings parser.
 * Setters are internal, so only code in this assembly can assign them, and the nested enum lists
 * the option names that the parser accepts from the General section.
 */
using PriviNor.ddPCR.DataDefinitions;

namespace ZENLERA.InstrumentControl.Service
{
    public class ApplicationSettingsData
    {
        public bool IsReadyForReleaseBuild { get; internal set; }
        public ApplicationEditions ApplicationEdition { get; internal set; }

        public string ApplicationFolder { get; internal set; }
        public string ApplicationPrivateDataFolder { get; internal set; }
        public string ApplicationPublicDataFolder { get; internal set; }
        public string ApplicationTempFolder { get; internal set; }

        /// <summary>
        /// SettingsFolder holds the full path under the executable folder, while SettingsFolderName
        /// keeps the bare name from the settings.
        /// </summary>
        public string SettingsFolder { get; internal set; }
        public string SettingsFolderName { get; internal set; }
        public string HistoryLogFileName { get; internal set; }

        /// <summary>
        /// Despite its name, LogsFolderName is assigned the full logs path under the public data
        /// folder, and the two log file properties are full paths inside it.
        /// </summary>
        public string LogsFolderName { get; internal set; }
        public string DebugLogFileName { get; internal set; }

        public SystemTypes[] SupportedSystems { get; internal set; }

        /// <summary>
        /// TCP port on 127.0.0.1 of the host's net.tcp endpoint.
        /// </summary>
        public int InstrumentControlServicePort { get; internal set; }

        public string SecureKey { get; internal set; }

        public string ProductName { get; internal set; }
	    public string ProductNameShort { get; internal set; }

        public string MasterDyeFile { get; internal set; }

        public string MasterDyeFileName { get; internal set; }

	    /// <summary>
	    /// Unassigned is the value 0 that the parser starts from; option names in the settings that
	    /// match no member here are skipped.
	    /// </summary>
	    public enum GeneralApplicationSettings
        {
            Unassigned = 0,
            ApplicationEdition,
            IsReadyForReleaseBuild,
            ProductName,
            ProductNameShort,
            ApplicationFolderName,
            ApplicationPublicDataFolderName,
            SettingsFolderName,
            LogsFolderName,
            ApplicationTempFolderName,
            HistoryLogFileName,
            DebugLogFileName,
            SupportedSystems,
            InstrumentControlServicePort,
            SecureKey,
            MasterDyeFileName
        }        

    }
}
