/*
 * Finds video files for a serial number by nesting folders named from its first 4, 6 and 8
 * characters under the configured video path.
 */
using System.IO;

namespace Weighing.BLL.Managers
{
    public class VideoManager
    {
        public VideoManager()
        {
        }

        public static string[] GetVideoBySerialNumber(string serialNumber)
        {
            string[] files = new string[0];
            if (!string.IsNullOrWhiteSpace(serialNumber) && serialNumber.Length > 8)
            {
                string videoBasePath = SysOptions.Instance.VideoPath;

                // For "ABCDEFGHIJ" this gives ABCD/ABCDEF/ABCDEFGH, and only files starting with
                // the full serial are matched; serials of 8 characters or fewer return an empty
                // array.
                string path = $"{serialNumber.Substring(0, 4)}/{serialNumber.Substring(0, 6)}/{serialNumber.Substring(0, 8)}";
                files = FileHelper.GetFiles(Path.GetFullPath($"{videoBasePath}/{path}"), $"{serialNumber}*", SearchOption.TopDirectoryOnly);
            }
            return files;
        }
    }
}
