/*
 * Static helpers that read and write INI-file values through the Windows profile-string functions,
 * and do nothing when the file does not exist.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Weighing
{
    class RWini//此类为读写ini文件的类
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);//这是写ini文件的类函数
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);//这是读ini文件的类函数

        /// <summary>
        /// Returns an empty string when the file is missing. Otherwise it returns the value read
        /// into a 1024-character buffer, or NoText when the section or key is absent, and longer
        /// values are cut to fit the buffer.
        /// </summary>
        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {//读取ini文件
            if (System.IO.File.Exists(iniFilePath))
            {
                StringBuilder temp = new StringBuilder(1024);
                GetPrivateProfileString(Section, Key, NoText, temp, 1024, iniFilePath);
                return temp.ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns false when the file is missing or the Windows call returns zero, so this method
        /// never creates a new INI file.
        /// </summary>
        public static bool WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            if (System.IO.File.Exists(iniFilePath))
            {
                long OpStation = WritePrivateProfileString(Section, Key, Value, iniFilePath);
                if (OpStation == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
