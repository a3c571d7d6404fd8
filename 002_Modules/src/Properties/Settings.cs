using System.Configuration;

namespace HDDLED.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("Dark")]
        public string theme
        {
            get { return (string)this["theme"]; }
            set { this["theme"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("https://updates.example/static/resources/updates/HDDLed.xml")]
        public string updateFeed
        {
            get { return (string)this["updateFeed"]; }
            set { this["updateFeed"] = value; }
        }
    }
}
