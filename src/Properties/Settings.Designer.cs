namespace GreekEjReadUI.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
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
        public global::System.Collections.Specialized.StringCollection Paths
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["Paths"]));
            }
            set
            {
                this["Paths"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastPath
        {
            get
            {
                return ((int)(this["LastPath"]));
            }
            set
            {
                this["LastPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GsisUrl
        {
            get
            {
                return ((string)(this["GsisUrl"]));
            }
            set
            {
                this["GsisUrl"] = value;
            }
        }
    }
}
