using System;
using System.IO;

namespace Weighing.BLL.Managers
{
    /// <summary>
    /// 称重图片查找：图片存于 root\yyyy\yyyyMM\yyyyMMdd，文件名含流水号
    /// </summary>
    public static class PictureManager
    {
        /// <summary>
        /// 按流水号取图片文件；流水号为空或不足 9 位时返回空数组
        /// </summary>
        public static string[] GetPicturesBySerialNumber(string serialNumber, string root)
        {
            string[] fileNames = new string[0];
            try
            {
                if (!string.IsNullOrWhiteSpace(serialNumber) && serialNumber.Length > 8)
                {
                    string subDir = serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8);
                    fileNames = FileHelper.GetFiles(Path.GetFullPath(root + "\\" + subDir), "*" + serialNumber + "*.jpg", SearchOption.TopDirectoryOnly);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("根据流水号：" + serialNumber + " 获取图片异常：" + e.Message);
            }
            return fileNames;
        }
    }
}
