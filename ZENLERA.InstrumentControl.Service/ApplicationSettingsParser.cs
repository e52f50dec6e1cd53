/*
 * Loads the general settings into an ApplicationSettingsData held by one shared parser instance,
 * reading a JSON file next to the executable or, when that file is absent, an embedded default
 * JSON. ReadData is the entry point: it reads the file into a JObject, FromJObject finds
 * Settings.General, and ParseGenericSettingsData is called for each option. That callback records
 * the option, converts its value and builds derived folder and file paths, creating the folders as
 * it goes. Several paths are built from values set by earlier options, so option order matters.
 * Some values are also passed to ApplicationSettingsSupport, and a DataIsInitialized flag is set
 * there once the General section parses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PriviNor.ddPCR.Application.Model;
using PriviNor.ddPCR.DataDefinitions;
using PriviNor.Shared;
using Newtonsoft.Json.Linq;

namespace ZENLERA.InstrumentControl.Service
{
    public class ApplicationSettingsParser
    {
        private const string c_Version = "Version";
        private const string c_Settings = "Settings";
        private const string c_General = "General";

        /// <summary>
        /// The file is looked up as Settings then ApplicationSettings.json relative to the
        /// executable folder, with Path.Combine inserting the platform's separator.
        /// </summary>
        private const string c_ApplicationSettingsConfigFileName = @"ApplicationSettings.json";
        private static readonly string c_ApplicationSettingsConfigFilePath = Path.Combine("Settings", c_ApplicationSettingsConfigFileName);

        /// <summary>
        /// Full path to the settings file, fixed once when the single instance is constructed.
        /// </summary>
        private string m_JsonFileName;

        private static ApplicationSettingsParser m_Instance;


        /// <summary>
        /// Created on first read and reused afterwards; the constructor is private, so this is the
        /// only way to obtain a parser.
        /// </summary>
        public static ApplicationSettingsParser Instance
        {
            get
            {
                if(m_Instance == null)
                {
                    m_Instance = new ApplicationSettingsParser();
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// True only when the settings file was found and read into JSON without error; it is not
        /// changed when the defaults are used because the file is missing.
        /// </summary>
        public bool IsApplicationSettingsFileValid { get; private set; }

        /// <summary>
        /// Null after a failed file read; after a parse error it may hold a partly filled object,
        /// since FromJObject creates it before checking the sections.
        /// </summary>
        public ApplicationSettingsData AppSettingsData { get; private set; }

        /// <summary>
        /// Read from the Version field but not used by the shown code.
        /// </summary>
        private int m_SerializationVersion;

        private static string m_ApplicationExePath = null;
        /// <summary>
        /// Resolved lazily from the application's base folder and cached. Assigning it only takes effect
        /// if done before Instance is first read, because the constructor captures the path once.
        /// </summary>
        public static string ApplicationExecutableFolder
        {
            get
            {
                if(string.IsNullOrEmpty(m_ApplicationExePath))
                {
                    // The process main module is the runtime, not the exe, under Mono.
                    m_ApplicationExePath = AppDomain.CurrentDomain.BaseDirectory;
                }
                return m_ApplicationExePath;
            }
            set
            {
                m_ApplicationExePath = value;
            }
        }

        private ApplicationSettingsParser()
        {
            m_JsonFileName = Path.Combine(ApplicationExecutableFolder, c_ApplicationSettingsConfigFilePath);
        }

        /// <summary>
        /// Records each option name accepted so far and is used to reject a name that appears a
        /// second time.
        /// </summary>
        private Dictionary<ApplicationSettingsData.GeneralApplicationSettings, string> m_GeneralSettings = new Dictionary<ApplicationSettingsData.GeneralApplicationSettings, string>();

        /// <summary>
        /// Returns NoError on success. With no file, it returns the result of parsing the embedded
        /// defaults; otherwise it returns the file-read error, a General-section parse error, or
        /// ApplicationSettingTemperatureCyclerParseError for any exception thrown while parsing.
        /// </summary>
        public ReturnCodes ReadData()
        {
            string jsonFilePath = m_JsonFileName;
            if(!File.Exists(jsonFilePath))
            {
                return SimulateDefaults();
            }

            // Cleared here, so a file that fails to read leaves AppSettingsData null rather than
            // holding earlier settings.
            AppSettingsData = null;
            ReturnCodes retValue;

            var jObject = JObjectUtils.JsonFileToJObject(jsonFilePath, out retValue);
            IsApplicationSettingsFileValid = retValue == ReturnCodes.NoError;
            if(!IsApplicationSettingsFileValid)
            {
                return retValue;
            }
            // Exceptions from parsing, such as a missing Version or a Settings value that is not
            // an object, are logged and turned into an error code instead of reaching the caller.
            try
            {
                retValue = FromJObject(jObject);
            }
            catch(Exception ex)
            {
                StdTraceAndError.WriteExceptionToTempLogFile(ex);
                retValue = ReturnCodes.ApplicationSettingTemperatureCyclerParseError;
            }

            return retValue;
        }

        /// <summary>
        /// Builds a fresh ApplicationSettingsData and fills it from the Settings.General object; a
        /// missing section or a failed General parse yields
        /// ApplicationSettingGeneralSettingsParseError.
        /// </summary>
        private ReturnCodes FromJObject(JObject jObj)
        {
            AppSettingsData = new ApplicationSettingsData();
            var retValue = ReturnCodes.NoError;

            // The explicit int conversion throws when Version is missing or not numeric, and the
            // caller's catch turns that into an error code.
            m_SerializationVersion = (int)jObj[c_Version]; // for now version is unused in this file

            JToken settings;
            if(jObj.TryGetValue(c_Settings, out settings))
            {
                JToken general;
                // The cast to JObject throws InvalidCastException if Settings is not a JSON
                // object, which the caller also catches.
                if(((JObject)settings).TryGetValue(c_General, out general))
                {
                    // ParseGenericSettingsData is supplied as the per-option callback; if
                    // ParseJsonData returns false, the whole section counts as failed.
                    if(!JObjectUtils.ParseJsonData<ApplicationSettingsData.GeneralApplicationSettings>((JObject)general, ApplicationSettingsData.GeneralApplicationSettings.Unassigned, ParseGenericSettingsData))
                    {
                        return ReturnCodes.ApplicationSettingGeneralSettingsParseError;
                    }
                }
                else
                {
                    StdTraceAndError.WriteToTempLogFile("Error: Unable to parse out General section");
                    return ReturnCodes.ApplicationSettingGeneralSettingsParseError;
                }
            }
            else
            {
                StdTraceAndError.WriteToTempLogFile("Error: Unable to parse out Settings section");
                return ReturnCodes.ApplicationSettingGeneralSettingsParseError;
            }

            // Reached only when the General section parsed, so DataIsInitialized is set only on
            // success. The static s_IsForWCFService flag is set true around the call and reset
            // afterwards, the same bracket used for each SetPropertyForWCFService call below.
            ApplicationSettingsSupport.s_IsForWCFService = true;
            ApplicationSettingsSupport.Instance.SetPropertyForWCFService("DataIsInitialized", true);
            ApplicationSettingsSupport.s_IsForWCFService = false;

            return retValue;
        }

        /// <summary>
        /// Callback for one option: it returns true to continue and false to reject. Unknown names
        /// return true and are ignored, while a repeated name, a value that fails to convert, or a
        /// folder that cannot be ensured returns false.
        /// </summary>
        private bool ParseGenericSettingsData(string optionName, string optionValue)
        {
            bool isValid = false;
            ApplicationSettingsData.GeneralApplicationSettings name = ApplicationSettingsData.GeneralApplicationSettings.Unassigned;
            if(!EnumUtils.GetEnumFromString(optionName, ref name))
            {
                return true;
            }

            if(m_GeneralSettings.ContainsKey(name))
            {
                StdTraceAndError.WriteToTempLogFile(String.Format("Error: Generic settings already contains value for: {0}",name.ToString()));
                return false;
            }

            // Added before the value is checked, so a name whose value is then rejected still
            // counts as seen.
            m_GeneralSettings.Add(name, optionValue);

            switch(name)
            {
                // ae starts as a fallback but is stored only when the string names an
                // ApplicationEditions member; otherwise the option is rejected.
                case ApplicationSettingsData.GeneralApplicationSettings.ApplicationEdition:
                    var ae = ApplicationEditions.ZenleRaResearchBuild;
                    if(EnumUtils.GetEnumFromString(optionValue, ref ae))
                    {
                        AppSettingsData.ApplicationEdition = ae;
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case ApplicationSettingsData.GeneralApplicationSettings.IsReadyForReleaseBuild:
                    if(ConvertFrom.Convert<bool>(optionValue, ref isValid))
                    {
                        AppSettingsData.IsReadyForReleaseBuild = isValid;
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case ApplicationSettingsData.GeneralApplicationSettings.ProductName:
                    AppSettingsData.ProductName = optionValue;
                    break;
                case ApplicationSettingsData.GeneralApplicationSettings.ProductNameShort:
                    AppSettingsData.ProductNameShort = optionValue;
                    break;
                // The private data folder is CommonApplicationData joined with this folder name.
                // The public and temp folders below also use ApplicationFolder, so this option
                // must come before them; if ApplicationFolder is still null at that point,
                // Path.Combine throws.
                case ApplicationSettingsData.GeneralApplicationSettings.ApplicationFolderName:
                    AppSettingsData.ApplicationFolder = optionValue;
                    AppSettingsData.ApplicationPrivateDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppSettingsData.ApplicationFolder);
                    if(!Utils.EnsurePathExists(AppSettingsData.ApplicationPrivateDataFolder))
                    {
                        return false;
                    }
                    break;
                case ApplicationSettingsData.GeneralApplicationSettings.ApplicationPublicDataFolderName:
                    // With the embedded defaults this is CommonDocuments, then the application
                    // folder name, then AppData, and the logs path below is built inside it.
                    AppSettingsData.ApplicationPublicDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), AppSettingsData.ApplicationFolder, optionValue);
                    if(!Utils.EnsurePathExists(AppSettingsData.ApplicationPublicDataFolder))
                    {
                        return false;
                    }
                    break;
                // SettingsFolder is the executable folder joined with this name; MasterDyeFileName
                // below builds on it, so this option must appear earlier.
                case ApplicationSettingsData.GeneralApplicationSettings.SettingsFolderName:
                    AppSettingsData.SettingsFolder = Path.Combine(ApplicationExecutableFolder, optionValue);
                    AppSettingsData.SettingsFolderName = optionValue;
                    ApplicationSettingsSupport.s_IsForWCFService = true;
                    ApplicationSettingsSupport.Instance.SetPropertyForWCFService("SettingsFolderName", optionValue);
                    ApplicationSettingsSupport.Instance.SetPropertyForWCFService("SettingsFolder", AppSettingsData.SettingsFolder);
                    ApplicationSettingsSupport.s_IsForWCFService = false;
                    if(!Utils.EnsurePathExists(AppSettingsData.SettingsFolder))
                    {
                        return false;
                    }
                    break;
                // Needs ApplicationPublicDataFolder from an earlier option. The history and debug
                // log file names are combined with this path, so it must precede them; with the
                // defaults it yields the public data folder plus Logs.
                case ApplicationSettingsData.GeneralApplicationSettings.LogsFolderName:
                    AppSettingsData.LogsFolderName = Path.Combine(AppSettingsData.ApplicationPublicDataFolder, optionValue);
                    ApplicationSettingsSupport.s_IsForWCFService = true;
                    ApplicationSettingsSupport.Instance.SetPropertyForWCFService("LogsFolderName", AppSettingsData.LogsFolderName);
                    ApplicationSettingsSupport.s_IsForWCFService = false;
                    if(!Utils.EnsurePathExists(AppSettingsData.LogsFolderName))
                    {
                        return false;
                    }
                    break;
                case ApplicationSettingsData.GeneralApplicationSettings.ApplicationTempFolderName:
                    AppSettingsData.ApplicationTempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppSettingsData.ApplicationFolder, optionValue);
                    if(!Utils.EnsurePathExists(AppSettingsData.ApplicationTempFolder))
                    {
                        return false;
                    }
                    break;
                case ApplicationSettingsData.GeneralApplicationSettings.HistoryLogFileName:
                    AppSettingsData.HistoryLogFileName = Path.Combine(AppSettingsData.LogsFolderName, optionValue);
                    break;
                case ApplicationSettingsData.GeneralApplicationSettings.DebugLogFileName:
                    AppSettingsData.DebugLogFileName = Path.Combine(AppSettingsData.LogsFolderName, optionValue);
                    break;
                // Splits on commas and drops empty entries, then trims each part and keeps only
                // those that name a SystemTypes member. For example, "A, B,,C" becomes A, B and C
                // before lookup, and any part that fails to parse is left out without rejecting
                // the option.
                case ApplicationSettingsData.GeneralApplicationSettings.SupportedSystems:
                    AppSettingsData.SupportedSystems = optionValue.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                                            .Select(s =>
                                                            {
                                                                var st = SystemTypes.Unknown;
                                                                if(EnumUtils.GetEnumFromString(s.Trim(), ref st))
                                                                {
                                                                    return st as SystemTypes?;
                                                                }
                                                                return null;
                                                            })
                                                            .Where(s => s != null)
                                                            .Select(s => s.Value)
                                                            .ToArray();
                    break;
                // The value must convert to an int, or the option is rejected and the port keeps
                // its previous value.
                case ApplicationSettingsData.GeneralApplicationSettings.InstrumentControlServicePort:
                    int port = 0;
                    if(!ConvertFrom.Convert<int>(optionValue, ref port))
                    {
                        return false;
                    }
                    AppSettingsData.InstrumentControlServicePort = port;
                    break;
                case ApplicationSettingsData.GeneralApplicationSettings.SecureKey:
                    AppSettingsData.SecureKey = optionValue;
                    break;
                // MasterDyeFile is SettingsFolder joined with this name; unlike the folder
                // options, nothing is created or checked on disk here.
                case ApplicationSettingsData.GeneralApplicationSettings.MasterDyeFileName:
                    AppSettingsData.MasterDyeFile = Path.Combine(AppSettingsData.SettingsFolder, optionValue);
                    AppSettingsData.MasterDyeFileName = optionValue;
                    ApplicationSettingsSupport.s_IsForWCFService = true;
                    ApplicationSettingsSupport.Instance.SetPropertyForWCFService("MasterDyeFile", AppSettingsData.MasterDyeFile);
                    ApplicationSettingsSupport.s_IsForWCFService = false;
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Parses a fixed default configuration through the same FromJObject path used for a real
        /// file, so the same folder-creation steps run. Exceptions are logged and reported as
        /// ApplicationSettingTemperatureCyclerParseError.
        /// </summary>
        private ReturnCodes SimulateDefaults()
        {
            string jsonSettings = @"
				{
					""Version"": 1,
					""Settings"": {
						""General"": {
							""ApplicationEdition"": ""ResearchEmbedded"",
							""IsReadyForReleaseBuild"": ""False"",
							""ProductName"": ""QX ONE Software 1.0 Standard Edition"",
							""ProductNameShort"": ""QX ONE Software"",
							""ApplicationFolderName"": ""Fabrikam\\ZENLERAStandard"",
							""ApplicationPublicDataFolderName"": ""AppData"",
							""SettingsFolderName"": ""Settings"",
							""LogsFolderName"": ""Logs"",
							""ApplicationTempFolderName"": ""Temp"",
							""HistoryLogFileName"": ""ZENLERAStandardInstrument.History.log"",
							""DebugLogFileName"": ""ZENLERAStandardInstrument.Debug.log"",
							""SupportedSystems"": ""DNA2"",
							""InstrumentControlServicePort"": ""8733"",
							""SecureKey"": ""SECURE_KEY_PLACEHOLDER"",
							""MasterDyeFileName"": ""MasterDyeList.json""
						}
					}
				}";

            ReturnCodes retValue = ReturnCodes.NoError;

            try
            {
                retValue = FromJObject(JObject.Parse(jsonSettings));
            }
            catch(Exception ex)
            {
                StdTraceAndError.WriteExceptionToTempLogFile(ex);
                retValue = ReturnCodes.ApplicationSettingTemperatureCyclerParseError;
            }
            return retValue;
        }
    }
}
