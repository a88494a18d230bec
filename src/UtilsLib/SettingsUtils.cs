#region using

using NLog;

using System;
using System.Configuration;

#endregion using

namespace UtilsLib
{
    /// <summary>
    /// Keeps each setting as an appSettings entry (key: its name, value: its text) in the running
    /// program's configuration file. A key that is not there gives the default.
    /// </summary>
    public static class SettingsUtils
    {
        public static string ReadSetting(string key, string defaultValue)
        {
            return OpenConfiguration().AppSettings.Settings[key]?.Value ?? defaultValue;
        }

        public static bool ReadSetting(string key, bool defaultValue)
        {
            return bool.Parse(ReadSetting(key, defaultValue.ToString()));
        }

        public static int ReadSetting(string key, int defaultValue)
        {
            return int.Parse(ReadSetting(key, defaultValue.ToString()));
        }

        public static LogLevel ReadSetting(string key, LogLevel defaultValue)
        {
            return LogLevel.FromString(ReadSetting(key, defaultValue.Name));
        }

        /// <summary>
        /// Adds or replaces the entry and saves the file, so that later reads see the new value.
        /// </summary>
        public static void SaveSetting(string key, string value)
        {
            var config = OpenConfiguration();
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
        }

        public static void SaveSetting(string key, bool value)
        {
            SaveSetting(key, value.ToString());
        }

        public static void SaveSetting(string key, int value)
        {
            SaveSetting(key, value.ToString());
        }

        /// <summary>
        /// Opened anew on every call, so each read sees what was saved before it.
        /// </summary>
        private static Configuration OpenConfiguration()
        {
            var map = new ExeConfigurationFileMap
            {
                ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }
    }
}
