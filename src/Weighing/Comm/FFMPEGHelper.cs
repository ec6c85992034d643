using System;
using System.Diagnostics;
using System.IO;

namespace Weighing.Comm
{
    /// <summary>
    /// 调用 ffmpeg.exe（程序目录或 PATH 中）把录像转码为 H.264
    /// </summary>
    public static class FFMPEGHelper
    {
        /// <summary>
        /// 转码到 targetPath；成功返回 true
        /// </summary>
        public static bool TransCodeToH264(string sourcePath, string targetPath)
        {
            try
            {
                using (Process p = new Process())
                {
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.Arguments = "-y -i \"" + sourcePath + "\" -vcodec h264 \"" + targetPath + "\"";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.Start();
                    // ffmpeg 的进度写在 stderr，异步读走以免管道写满阻塞
                    p.BeginErrorReadLine();
                    p.WaitForExit();
                    return p.ExitCode == 0 && File.Exists(targetPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("视频转码失败|" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 原地转码：先转到临时文件，成功后替换原文件
        /// </summary>
        public static bool TransCodeToH264(string path)
        {
            string tempPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Guid.NewGuid().ToString("N") + Path.GetExtension(path));
            bool ok = TransCodeToH264(path, tempPath);
            try
            {
                if (ok)
                {
                    File.Delete(path);
                    File.Move(tempPath, path);
                }
                else if (File.Exists(tempPath))
                {
                    File.Delete(tempPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("视频转码替换文件失败|" + ex.Message);
                ok = false;
            }
            return ok;
        }
    }
}
