/*
 * Reads and writes appSettings entries in the running executable's configuration file through
 * System.Configuration. A write saves the file and refreshes the cached section, so a later
 * GetValue returns the new value.
 */
using System;
using System.Configuration;


namespace SydaDor.Common
{
    /// <summary>
    /// config文件操作类
    /// </summary>
    public class Config
    {
       /// <summary>
       /// 获得app.config里的appKey元素值(Value)
       /// </summary>
       /// <param name="key"></param>
       /// <returns></returns>
       public static string GetValue(string key)
       {
           // The key must exist: for a missing key the indexer returns null and ToString throws.
           // The value comes back trimmed.
           return ConfigurationManager.AppSettings[key].ToString().Trim();
       }

       /// <summary>
       /// 设置app.config里的appKey元素值(Value)
       /// </summary>
       /// <param name="key"></param>
       /// <param name="value"></param>
       public static bool SetValue(string key, string value)
       {
           try
           {
               // Opens the executable's own shared config file, not a per-user one.
               Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
               if (config.AppSettings.Settings[key] != null)
               {
                   config.AppSettings.Settings[key].Value = value;
               }
               else
               {
                   config.AppSettings.Settings.Add(key, value);
               }
               // Modified mode writes only changed settings; RefreshSection drops the cached
               // appSettings so GetValue reads the saved value and not the one loaded at startup.
               config.Save(ConfigurationSaveMode.Modified);
               ConfigurationManager.RefreshSection("appSettings");
               return true;
           }
           catch
           {
               // Any exception during open or save is turned into a false result.
               return false;
           }
       }

    }
}
