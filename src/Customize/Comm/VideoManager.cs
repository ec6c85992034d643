/*
 * Finds video files whose names start with a serial number, inside folders built from its leading
 * characters under the configured video path.
 */
using Weighing;

namespace Customize.Comm;

public class VideoManager
{
    private static readonly SysOptions SysOption = SysOptions.Instance;

    public static string[] GetVideoBySerialNumber(string serialNumber)
    {
        string[] array = new string[0];
        if (!string.IsNullOrWhiteSpace(serialNumber) && serialNumber.Length > 8)
        {
            string videoPath = SysOption.VideoPath;
            // Serial "ABCDEFGHIJ" gives folder ABCD/ABCDEF/ABCDEFGH and pattern "ABCDEFGHIJ*"; a
            // blank serial or one of eight characters or fewer returns the empty array.
            string searchPattern = serialNumber.Substring(0, 4) + "/" + serialNumber.Substring(0, 6) + "/" + serialNumber.Substring(0, 8);
            array = FileHelper.GetFiles(System.IO.Path.GetFullPath(videoPath + "/" + searchPattern), serialNumber + "*", System.IO.SearchOption.TopDirectoryOnly);
        }

        return array;
    }
}
