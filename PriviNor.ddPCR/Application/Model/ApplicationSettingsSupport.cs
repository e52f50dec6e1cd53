using System.Reflection;

namespace PriviNor.ddPCR.Application.Model
{
    /// <summary>
    /// Process-wide application settings. The WCF service has no application shell to fill them,
    /// so its settings parser sets them by name through SetPropertyForWCFService, which only
    /// works while s_IsForWCFService is raised.
    /// </summary>
    public class ApplicationSettingsSupport
    {
        public static bool s_IsForWCFService = false;

        private static readonly ApplicationSettingsSupport s_Instance = new ApplicationSettingsSupport();

        public static ApplicationSettingsSupport Instance
        {
            get { return s_Instance; }
        }

        private ApplicationSettingsSupport()
        {
        }

        public bool DataIsInitialized { get; private set; }
        public string SettingsFolderName { get; private set; }
        public string SettingsFolder { get; private set; }
        public string LogsFolderName { get; private set; }
        public string MasterDyeFile { get; private set; }

        /// <summary>
        /// Sets the named property while s_IsForWCFService is true; otherwise, or for an unknown
        /// name, nothing changes.
        /// </summary>
        public void SetPropertyForWCFService(string propertyName, object value)
        {
            if (!s_IsForWCFService)
            {
                return;
            }

            PropertyInfo property = GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            property?.SetValue(this, value);
        }
    }
}
