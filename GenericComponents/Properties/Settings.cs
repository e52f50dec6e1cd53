namespace GenericComponents.Properties
{
    /// <summary>
    /// User settings of the generic steps: the base directory of all test output and the result
    /// directory of the unit under test (read by SequenceRunner).
    /// </summary>
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BaseDirectory
        {
            get
            {
                return ((string)(this["BaseDirectory"]));
            }
            set
            {
                this["BaseDirectory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ResultDirectory
        {
            get
            {
                return ((string)(this["ResultDirectory"]));
            }
            set
            {
                this["ResultDirectory"] = value;
            }
        }
    }
}
