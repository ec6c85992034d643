using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Weighing
{
    /// <summary>
    /// File and folder helpers that tolerate missing paths: listing a missing folder gives no
    /// files, and deleting or measuring a missing file does nothing.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// Files of path matching searchPattern; several patterns can be joined with '|', e.g.
        /// "*.jpg|*.mp4". A missing folder gives an empty array.
        /// </summary>
        public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                return new string[0];
            List<string> files = new List<string>();
            foreach (string pattern in searchPattern.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                files.AddRange(Directory.GetFiles(path, pattern.Trim(), searchOption));
            return files.Distinct().ToArray();
        }

        /// <summary>Creates the folder (and its parents) when it does not exist yet.</summary>
        public static void CreateDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>Deletes the file; true when it existed and was deleted.</summary>
        public static bool DeleteFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return false;
                File.Delete(path);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除文件失败：" + path + " " + ex.Message);
                return false;
            }
        }

        /// <summary>Length of the file in bytes; 0 when it does not exist.</summary>
        public static long FileLen(string path)
        {
            return File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        /// <summary>Reads the whole file, also while another process has it open for writing.</summary>
        public static byte[] ReadAllBytes(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] buffer = new byte[fs.Length];
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = fs.Read(buffer, read, buffer.Length - read);
                    if (n <= 0)
                        break;
                    read += n;
                }
                return buffer;
            }
        }

        /// <summary>Reads count bytes from offset (fewer at the end of the file).</summary>
        public static byte[] ReadBytes(string path, long offset, int count)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Seek(offset, SeekOrigin.Begin);
                byte[] buffer = new byte[count];
                int read = fs.Read(buffer, 0, count);
                if (read < count)
                    Array.Resize(ref buffer, read);
                return buffer;
            }
        }

        /// <summary>
        /// Moves a file that failed processing to destFile (creating its folder), so it is kept for
        /// later tracing. A missing source does nothing; an existing destination is replaced only
        /// when overwrite is true.
        /// </summary>
        public static void FailMove(string sourceFile, string destFile, bool overwrite)
        {
            try
            {
                if (!File.Exists(sourceFile))
                    return;
                CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destFile)));
                if (File.Exists(destFile))
                {
                    if (!overwrite)
                        return;
                    File.Delete(destFile);
                }
                File.Move(sourceFile, destFile);
            }
            catch (Exception ex)
            {
                LogHelper.Error("移动文件失败：" + sourceFile + " " + ex.Message);
            }
        }
    }
}
