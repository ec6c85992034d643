using System;
using System.IO;

namespace Weighing
{
    /// <summary>
    /// File helpers of the upload, backup and picture code. A missing folder or file gives an
    /// empty result instead of an exception.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// Files of dir that match pattern. A pattern without * or ? matches names that contain
        /// it (".db", "_123_", "123.jpg").
        /// </summary>
        public static string[] GetFiles(string dir, string pattern, SearchOption option)
        {
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
            {
                return new string[0];
            }
            if (pattern.IndexOf('*') < 0 && pattern.IndexOf('?') < 0)
            {
                pattern = "*" + pattern + "*";
            }
            return Directory.GetFiles(dir, pattern, option);
        }

        public static void CreateDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Moves a file (a failed upload's picture or video) to target, creating its folder;
        /// an existing target is replaced only when overwrite is set. A missing source does
        /// nothing.
        /// </summary>
        public static void FailMove(string source, string target, bool overwrite)
        {
            if (!File.Exists(source))
            {
                return;
            }
            CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
            if (File.Exists(target))
            {
                if (!overwrite)
                {
                    return;
                }
                File.Delete(target);
            }
            File.Move(source, target);
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static long FileLen(string path)
        {
            return File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        public static byte[] ReadAllBytes(string path)
        {
            return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
        }

        /// <summary>
        /// count bytes of the file from offset (fewer at the end of the file).
        /// </summary>
        public static byte[] ReadBytes(string path, long offset, int count)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(offset, SeekOrigin.Begin);
                byte[] buffer = new byte[count];
                int read = stream.Read(buffer, 0, count);
                Array.Resize(ref buffer, read);
                return buffer;
            }
        }

        /// <summary>
        /// True when the file is gone afterwards.
        /// </summary>
        public static bool DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            return !File.Exists(path);
        }
    }
}
