using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// The recorded videos of a weighing (QueryForm's 视频 button): the files under the video folder
    /// (SysOptions.VideoPath) whose path holds the given key; a double-click plays one with the
    /// program the system opens it with.
    /// </summary>
    public class VideoForm : Form
    {
        private readonly ListBox lstVideos = new ListBox();

        public VideoForm(string key)
        {
            ClientSize = new System.Drawing.Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            lstVideos.Dock = DockStyle.Fill;
            lstVideos.DoubleClick += LstVideos_DoubleClick;
            Controls.Add(lstVideos);

            string folder = OptionsHelper.Options.VideoPath;
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder) && !string.IsNullOrEmpty(key))
            {
                lstVideos.Items.AddRange(Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories)
                    .Where(f => f.Contains(key)).Cast<object>().ToArray());
            }
        }

        private void LstVideos_DoubleClick(object sender, EventArgs e)
        {
            if (lstVideos.SelectedItem is string file && File.Exists(file))
            {
                Process.Start(file);
            }
        }
    }
}
