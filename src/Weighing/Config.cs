/*
 * Holds the program's settings access. configfile is the INI path next to the executable,
 * alongside its section and key names, while GetValue and SetValue read and write appSettings in
 * the executable's .config file through ConfigurationManager. SetValue updates an existing key or
 * adds a new one, saves only modified entries, then refreshes the cached section so a following
 * GetValue sees the new value. It returns false on any failure.
 */
using System;
using System.Configuration;

namespace Weighing
{
    public static class Config
    {
        // The program's settings file (Main.IniFilePsth) and its [Setup] keys of the local Web API.
        public static readonly string configfile = AppDomain.CurrentDomain.BaseDirectory + "Weighing.ini";
        public const string SectionSetup = "Setup";
        public const string KeyWebApiPort = "WebApiPort";
        public const string KeyWebApiDat = "WebApiDat";
        public const string KeyWebApiIgnoreCase = "WebApiIgnoreCase";

        public static string GetValue(string key)
        {
            // The key must exist in appSettings, since ToString is called directly on the lookup
            // result and a missing key throws.
            return ConfigurationManager.AppSettings[key].ToString().Trim();
        }

        public static bool SetValue(string key, string value)
        {
            try
            {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (config.AppSettings.Settings[key] != null)
                    config.AppSettings.Settings[key].Value = value;
                else
                    config.AppSettings.Settings.Add(key, value);
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
                return true;
            }
            catch
            {
                //文件丢失或读取错误
                return false;
            }
        }
    }
}
