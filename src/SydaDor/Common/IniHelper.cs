/*
 * Reads and writes single key values in an INI file through the Win32 profile-string functions in
 * kernel32. Both methods use GlobalVars.IniFilePath when no path is given, and both first check
 * that the file exists. Neither method creates a missing file: in that case Read returns the
 * default value and Write returns false.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;


namespace SydaDor.Common
{
    public class IniHelper
    {
        #region 导入系统类库
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")] //返回取得字符串缓冲区的长度
        private static extern long GetPrivateProfileString(string section, string key, string defVal, StringBuilder retVal, int size, string filePath);
        #endregion

        #region 读写INI文件（公共接口）

        /// <summary>  
        ///   
        /// 读INI文件  
        ///   
        /// </summary>  
        /// <param name="section">INI的段落名</param>  
        /// <param name="key">段落下的键</param>  
        /// <param name="defVal">要获取的键的缺省值</param>  
        /// <param name="iniFile">INI文件的路径</param>  
        /// <returns>返回段落下键的键值</returns>  
        public static string Read(string section, string key, string defVal, string iniFile="")
        {
            // Callers that leave out the path get the shared path from GlobalVars.
            if (iniFile.IsEmpty())
            {
                iniFile = GlobalVars.IniFilePath;
            }
            if (File.Exists(iniFile))
            {
                StringBuilder temp = new StringBuilder(1024);
                // The buffer holds 1024 characters, so longer values come back truncated. The API
                // copies defVal into the buffer when the section or key is absent.
                GetPrivateProfileString(section, key, defVal, temp, 1024, iniFile);
                return temp.ToString();
            }
            else
                return defVal;
        }

        /// <summary>  
        ///   
        ///  写INI文件（通过指定文件路径）  
        ///   
        /// </summary>  
        /// <param name="section">INI的段落名</param>  
        /// <param name="key">段落下的键</param>  
        /// <param name="value">段落下键的值</param>  
        /// <param name="iniFile">INI文件的路径</param>  
        /// <returns>是否写入成功结果</returns>  
        public static bool Write(string section, string key, string value,string iniFile)
        {
            if (iniFile.IsEmpty())
            {
                iniFile = GlobalVars.IniFilePath;
            }
            // Checking existence first matters because WritePrivateProfileString would otherwise
            // create the file. A nonzero return from the API means the write succeeded.
            if (File.Exists(iniFile) && (int)WritePrivateProfileString(section, key, value, iniFile) != 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
