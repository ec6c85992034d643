using System.IO;
using System.Linq;

namespace SydaDor.Common
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// 获取目录下指定扩展名的文件 (full paths; an absent directory gives none)
        /// </summary>
        public static string[] GetFileNames(string directoryPath, string extension, bool isSearchChild)
        {
            if (!Directory.Exists(directoryPath)) return new string[0];
            return Directory.GetFiles(directoryPath, "*" + extension, isSearchChild ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// 获取目录下匹配的文件 (an absent directory gives none)
        /// </summary>
        public static string[] GetFiles(string directoryPath, string searchPattern, SearchOption searchOption)
        {
            if (!Directory.Exists(directoryPath)) return new string[0];
            return Directory.GetFiles(directoryPath, searchPattern, searchOption);
        }
    }
}
