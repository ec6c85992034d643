using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace Weighing.util
{
    /// <summary>
    /// Keeps the program's download folder (beside the program; its name is a hidden string) in step with the files the
    /// server lists: the list (a JSON array of file names) and each file come from the server's file
    /// addresses; a file already there is replaced.
    /// </summary>
    public class FileDownload
    {
        /// <summary>The server's file list address.</summary>
        private static readonly string ListUrl = Weighing.Comm.Extensions.JoinStr();

        /// <summary>The server's file address (the file name is appended).</summary>
        private static readonly string FileUrl = Weighing.Comm.Extensions.JoinStr();

        public void DowngradeFiles()
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Weighing.Comm.Extensions.JoinStr());
                Directory.CreateDirectory(folder);
                using (var client = new WebClient())
                {
                    var names = JsonConvert.DeserializeObject<List<string>>(client.DownloadString(ListUrl)) ?? new List<string>();
                    foreach (string name in names)
                    {
                        client.DownloadFile(FileUrl + name, Path.Combine(folder, Path.GetFileName(name)));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(Weighing.Comm.Extensions.JoinStr(), ex);
            }
        }
    }
}
