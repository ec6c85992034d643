using System;
using System.IO;

namespace SydaDor.Common
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalVars
    {
        /// <summary>
        /// 配置文件路径 (IniHelper's default; the same file as SydaDor.Plugin.IniHelper's Data\config\config.ini)
        /// </summary>
        public static string IniFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "config", "config.ini");
    }
}
