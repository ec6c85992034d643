/*
 * Finds picture and video files for a record, either by its serial number or by the time around
 * which they were written. The serial lookups build a three-level folder path from the first 4, 6
 * and 8 characters of the serial. That path goes under a root folder read from the shared
 * SysOptions instance. FileHelper is then asked for the file named after the whole serial with a
 * fixed extension. The time lookup instead scans the Photo folder under the current directory.
 * Errors are logged through LogHelper; GetFileListBySerial then returns an empty list, and the
 * other lookups return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using System.IO;


namespace Customize
{
    /// <summary>
    /// 图片管理类
    /// </summary>
    public static class PictureManager
    {

        /// <summary>
        /// The SysOptions instance is read once, when the type is first used, and supplies the
        /// picture and video root folders.
        /// </summary>
        private static readonly SysOptions sysOpt = SysOptions.Instance;

        /// <summary>
        /// 根据id流水号、图片存储目前、系统選項裏面的图片路径获取对应目录下的图片名称列表
        /// </summary>
        /// <param name="serial"></param>
        /// <param name="dir"></param>
        public static IEnumerable<string> GetFileListBySerial(string serial, string dir)
        {
            string[] fileNameList = new string[0];

            // The serial needs at least nine characters, because the folder path uses its first
            // eight. A null serial also skips the search.
            if (serial?.Length > 8)
            {
                try
                {
                    // For example, the serial "123456789" gives the sub-folder
                    // "1234\123456\12345678".
                    string subDir = serial.Substring(0, 4) + "\\" + serial.Substring(0, 6) + "\\" + serial.Substring(0, 8);
                    // Only the top folder is searched, for a file named after the whole serial
                    // with ".jpg" added.
                    fileNameList = FileHelper.GetFiles(Path.GetFullPath(dir + "\\" + subDir), serial + ".jpg", SearchOption.TopDirectoryOnly);
                }
                catch (Exception e)
                {
                    LogHelper.Error("图片搜索异常：" + e.Message);
                }
            }

            // The result is an empty array both when the serial is too short and when the search
            // throws.
            return fileNameList;
        }
        /// <summary>
        /// This does the same search as GetFileListBySerial with the root taken from
        /// sysOpt.PicturePath, but returns null when an error occurs.
        /// </summary>
        public static string[] GetPicturesBySerialNumber(string serialNumber)
        {
            try
            {
                string[] fileNames = new string[0];

                if (!string.IsNullOrWhiteSpace(serialNumber) && serialNumber.Length > 8)
                {
                    string root = sysOpt.PicturePath;
                    string subDir = serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8);
                    fileNames = FileHelper.GetFiles(Path.GetFullPath(root + "\\" + subDir), serialNumber + ".jpg", SearchOption.TopDirectoryOnly);
                }

                return fileNames;
            }
            catch (Exception e)
            {
                LogHelper.Error("根据流水号：" + serialNumber + " 获取图片异常：" + e.Message);
                return null;
            }

        }


        /// <summary>
        /// 根据出入库时间获取USB摄像头图片
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string[] GetPicturesByDateTime(DateTime time)
        {
            try
            {
                List<string> result = new List<string>();
                // The default DateTime.MinValue counts as no time and gives an empty result.
                if (time>DateTime.MinValue)
                {
                    // The Photo folder is taken relative to the current working directory. If that
                    // folder is missing, the call throws and the method returns null.
                    DirectoryInfo di = new DirectoryInfo(Path.GetFullPath(Directory.GetCurrentDirectory() + "\\" + "Photo"));
                    foreach (var f in di.GetFiles())
                    {
                        // The check allows 10 seconds of slack before the given time. For a time
                        // of 12:00:00, a file last written at 11:59:52 is kept, one at 11:59:49 is
                        // not, and all later files are kept.
                        if (f.LastWriteTime.AddSeconds(10)>= time)
                        {
                            string s = f.FullName;
                            // The test is on the full path, so a folder name containing "USB" also
                            // matches.
                            if (s.Contains("USB"))
                            {
                                result.Add(s);
                            }
                        }
                    }
                }

                return result.ToArray();
            }
            catch (Exception e)
            {
                LogHelper.Error(string.Format("根据时间：{0} 获取图片异常：{1}", time, e.Message));
                return null;
            }
        }

        /// <summary>
        /// This uses the same serial-folder lookup as GetPicturesBySerialNumber, but under
        /// PicturePath_taoyi and for ".png" files.
        /// </summary>
        public static string[] GetTaoyiPictresBySerialNumber(string serialNumber)
        {
            try
            {
                string[] fileNames = new string[0];

                if (!string.IsNullOrWhiteSpace(serialNumber) && serialNumber.Length > 8)
                {
                    string root = sysOpt.PicturePath_taoyi;
                    string subDir = serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8);
                    fileNames = FileHelper.GetFiles(Path.GetFullPath(root + "\\" + subDir), serialNumber + ".png", SearchOption.TopDirectoryOnly);
                }

                return fileNames;
            }
            catch (Exception e)
            {
                LogHelper.Error("根据流水号：" + serialNumber + " 获取Taoyi图片异常：" + e.Message);
                return null;
            }

        }

        /// <summary>
        /// This uses the same serial-folder lookup, but under VideoPath_taoyi and for ".mp4" files.
        /// </summary>
        public static string[] GetTaoyiVideoBySerialNumber(string serialNumber)
        {
            try
            {
                string[] fileNames = new string[0];

                if (!string.IsNullOrWhiteSpace(serialNumber) && serialNumber.Length > 8)
                {
                    string root = sysOpt.VideoPath_taoyi;
                    string subDir = serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8);
                    fileNames = FileHelper.GetFiles(Path.GetFullPath(root + "\\" + subDir), serialNumber + ".mp4", SearchOption.TopDirectoryOnly);
                }

                return fileNames;
            }
            catch (Exception e)
            {
                LogHelper.Error("根据流水号：" + serialNumber + " 获取Taoyi视频异常：" + e.Message);
                return null;
            }

        }

        /// <summary>
        /// Mark in the file name of a picture taken by the middle camera (norrenia's
        /// GdDomesticContainer sends those). Not shown in the code: a hidden string.
        /// </summary>
        public static readonly string FromMid = az.sf(0);

        /// <summary>
        /// Marks in a picture's file name telling which side of the truck it shows (misatec's
        /// TorsaFen names its uploads by them). The texts are not shown in the code: they are read
        /// through the hidden-string table.
        /// </summary>
        public static class PictureSpcae
        {
            public static readonly string Front = az.sf(0);
            public static readonly string Back = az.sf(0);
            public static readonly string Side = az.sf(0);
        }
    }
}
