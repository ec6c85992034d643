/*
 * Wraps a Sunny.UI IniFile. The parameterless constructor opens Data\config\config.ini under the
 * application base directory; the other opens any given path.
 */
using Sunny.UI;
using System;

namespace SydaDor.Plugin
{
    public class IniHelper
    {
        public IniFile ini;

        private string INIPATH = AppDomain.CurrentDomain.BaseDirectory;

        public IniHelper()
        {
            ini = new IniFile(INIPATH + "Data\\config\\config.ini");
        }

        public IniHelper(string filePath)
        {
            ini = new IniFile(filePath);
        }

        /// <summary>
        /// defVal, empty by default, is passed through as the fallback value.
        /// </summary>
        public string Read(string section, string key, string defVal = "")
        {
            return ini.Read(section, key, defVal);
        }

        public bool Write(string section, string key, string value)
        {
            return ini.Write(section, key, value);
        }
    }
}
