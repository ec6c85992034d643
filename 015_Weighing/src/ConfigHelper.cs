using System.Configuration;

namespace Weighing
{
    /// <summary>
    /// 读取程序配置文件（appSettings）；没有该键时为 null
    /// </summary>
    public static class ConfigHelper
    {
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
