/*
 * Reports the free space on the drive that holds a path, and removes old captured .jpg and .mp4
 * files in the background. GetDiskSpace reduces a path to its root, and GetHardDiskFreeSpace
 * matches that root against the system's drive list. DeleteFileSync hands a folder to DeleteFile
 * on a thread-pool task. DeleteFile scans the folder tree twice: once to find the oldest creation
 * time, and once to delete files older than a cutoff derived from it. It then removes empty direct
 * subfolders.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Weighing.Comm
{
    /// <summary>
    /// 硬盘剩余可用空间检测桶
    /// </summary>
    public class DiskHelper
    {
        /// <summary>
        /// 取得某一分区的剩余空间  单位 G
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static long GetDiskSpace(string path)
        {
            // Path.GetPathRoot turns a path such as D:\images\a.jpg into D:\, the same form as
            // DriveInfo.Name, which the exact string match below relies on.
            return GetHardDiskFreeSpace(Path.GetPathRoot(path));
        }

        /// <summary>
        /// 取得某一分区的剩余空间  单位 G
        /// </summary>
        /// <param name="HardDiskName">磁盘分区名，是string类型</param>
        /// <returns></returns>
        public static long GetHardDiskFreeSpace(string HardDiskName)
        {
            long freeSpace = 0;
            foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
            {
                if (drive.Name == HardDiskName)
                {
                    // Integer division truncates to whole gibibytes, so 5.9 GiB free reads as 5. A
                    // root that matches no drive leaves the result at 0.
                    freeSpace = drive.TotalFreeSpace / 1024 / 1024 / 1024;
                }
            }
            return freeSpace;
        }

        /// <summary>
        /// 异步删除图片文件
        /// </summary>
        /// <param name="path"></param>
        public static void DeleteFileSync(string path)
        {
            // The caller returns at once and cannot observe completion; any failure is only logged
            // inside DeleteFile.
            Task.Run(() => DeleteFile(path));
        }

        /// <summary>
        /// 删除图片文件
        /// </summary>
        /// <param name="path"></param>
        private static void DeleteFile(string path)
        {
            try
            {
                DateTime minTime = DateTime.Now;
                // The first pass finds the oldest creation time among .jpg and .mp4 files whose
                // full path does not contain "photo". With no such files, minTime stays at the
                // current time.
                foreach (var filePath in FileHelper.GetFiles(path, "*.jpg|*.mp4", SearchOption.AllDirectories).Where(m => m != null && !m.Contains("photo")))
                {
                    if (DateTime.Compare(minTime, File.GetCreationTime(filePath)) > 0)
                    {
                        minTime = File.GetCreationTime(filePath);
                    }
                }
                // 最多缓存60天内的文件
                if (DateTime.Compare(DateTime.Now.AddDays(-60), minTime) > 0)
                {
                    // When the oldest file is more than 60 days old, the cutoff becomes the last
                    // instant of that file's day. For example, an oldest file from day 30 at 08:00
                    // gives a cutoff of day 30 at 23:59:59.999, so one call removes only that
                    // day's files and files from day 31 remain for later calls.
                    minTime = minTime.Date.Add(new TimeSpan(0, 23, 59, 59, 999));
                }
                else
                {
                    // Otherwise the cutoff sits exactly 60 days back, which keeps every file
                    // inside the 60-day window.
                    minTime = DateTime.Now.AddDays(-60);
                }
                foreach (var file in FileHelper.GetFiles(path, "*.jpg|*.mp4", SearchOption.AllDirectories).Where(m => m != null && !m.Contains("photo")))
                {
                    if (DateTime.Compare(minTime, File.GetCreationTime(file)) > 0)
                    {
                        File.Delete(file);
                        LogHelper.Debug("删除文件：" + file);
                    }
                }
                // Only direct subfolders of path are examined, and only those left with no entries
                // after the deletions are removed.
                foreach (var dir in Directory.GetDirectories(path).Where(m => m != null && !m.Contains("photo")))
                {
                    if (Directory.GetFileSystemEntries(dir).Length == 0)
                    {
                        Directory.Delete(dir);
                        LogHelper.Debug("删除空文件夹：" + dir);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("异步删除图片文件出现异常：", ex);
            }

        }
    }
}
