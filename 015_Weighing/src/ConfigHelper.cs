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
    }
}
