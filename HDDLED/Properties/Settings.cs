using System.Configuration;

namespace HDDLED.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single shared instance so access to its values is thread-safe.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting, DefaultSettingValue("Dark")]
        public string theme => (string)this["theme"];

        [ApplicationScopedSetting, DefaultSettingValue("https://updates.example/static/resources/updates/HDDLed.xml")]
        public string updateFeed => (string)this["updateFeed"];
    }
}
