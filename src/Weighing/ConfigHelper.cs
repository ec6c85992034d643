using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Weighing
{
    /// <summary>
    /// 读取程序配置文件（appSettings）；没有该键时为 null
    /// </summary>
    public class ConfigHelper
    {
        public static readonly ConfigHelper Instance = new ConfigHelper();

        /// <summary>
        /// 字段目录表名（appSettings 的一项；其键名未显示，为隐藏字符串）
        /// </summary>
        public string tablesName => GetAppConfig(Weighing.Comm.Extensions.JoinStr());

        /// <summary>
        /// 程序要求的数据库版本（appSettings 的一项；其键名未显示，为隐藏字符串）
        /// </summary>
        public string DatabaseVer => GetAppConfig(Weighing.Comm.Extensions.JoinStr());

        /// <summary>
        /// 全部 appSettings 键值
        /// </summary>
        public Dictionary<string, string> getConfig => ConfigurationManager.AppSettings.AllKeys.ToDictionary(k => k, k => ConfigurationManager.AppSettings[k]);

        public static string GetAppConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        public static string GetStringValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Sets an appSettings value in the program's config file (adding the key when missing) and
        /// reloads the section, so later reads see it.
        /// </summary>
        public static void SetConfigValue(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
