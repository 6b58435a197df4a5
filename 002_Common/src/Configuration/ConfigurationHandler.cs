using System.Configuration;

namespace Common.Configuration
{
    /// <summary>
    /// Keeps settings in the appSettings of the program's configuration file, so that they last
    /// from one run to the next.
    /// </summary>
    public static class ConfigurationHandler
    {
        /// <summary>
        /// Adds the key or replaces its value, saves the file, and reloads the section so that
        /// the next read sees the new value.
        /// </summary>
        public static void SaveConfigValue(string key, string value)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var settings = config.AppSettings.Settings;
            if (settings[key] == null)
            {
                settings.Add(key, value);
            }
            else
            {
                settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
