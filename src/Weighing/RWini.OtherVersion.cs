/*
 * Reads and writes INI file values through the Win32 profile-string functions in kernel32. Both
 * methods are static and keep no state; a read falls back to the given default when the file is
 * absent, and a write reports success from the API's return value.
 */
using System.Text;
using System.Runtime.InteropServices;
//名称空间添加System.Runtime.InteropServices，因为其中含有DllImport方法       
using System.IO;//名称空间添加System.IO,因为读写文本文件是基于流的基础上的
namespace Weighing
{
    public class RWini
    {
        [DllImport("kernel32")] //dll入口      
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);
        /*WritePrivateProfileString()函数用来写ini文件，
         * 函数中各个参数的含义如下：
         * section：[]中的参数；
         * key    ：是一个section中的键；
         * val    ：是键值；
         * filepath: INI文件路径
         * */

        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retval, int size, string filePath);
        /*GetPrivateProfileString()函数用来从INI文件中读取指定配置项，
         * 函数中各个参数的含义如下：
         * section：[]中的参数；
         * key    ：是一个section中的键；
         * def    ：当从INI文件无法获取指定键值时，该函数将返回该值；
         * retval ：从INI文件中获取的键值，无返回NULL；
         * size   ：长度，一般填写retval的长度；
         * filepath: INI文件路径
         * */


        /// <summary>      
        /// 读取ini文件      
        /// </summary>    
        //注：上面的读写格式是遵循ini文件的格式规范，对比ini文件看函数格式！！
        public static string ReadIniData(string Section, string Key, string defVal, string iniFilePath)
        {

            if (File.Exists(iniFilePath))//判断文件是否存在
            {
                StringBuilder stringBuilder = new StringBuilder(1024);//实例化字符串 
                // A value longer than the 1024-character buffer comes back cut to fit it.
                GetPrivateProfileString(Section, Key, defVal, stringBuilder, 1024, iniFilePath); //读ini
                return stringBuilder.ToString();
            }
            return defVal;


        }
        /// <summary>
        ///写Ini      
        /// </summary>   
        public static bool WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            long OpStation = WritePrivateProfileString(Section, Key, Value, iniFilePath); //写ini     
            // WritePrivateProfileString returns zero on failure, so zero maps to false and any
            // other value to true.
            if (OpStation == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        
        
    }
}
