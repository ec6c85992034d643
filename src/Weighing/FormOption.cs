using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// The options form of the main program as GarmeRenAIShiBie reads it: the video path
    /// setting (SysOptions.VideoPath), shown in a box. Written from that caller, which only reads
    /// VideoPath.
    /// </summary>
    public class FormOption : Form
    {
        private readonly TextBox txtVideoPath;

        public FormOption()
        {
            txtVideoPath = new TextBox { Dock = DockStyle.Top, Text = SysOptions.Instance.VideoPath };
            Controls.Add(txtVideoPath);
            Controls.Add(new Label { Dock = DockStyle.Top, Text = "视频路径：" });
            StartPosition = FormStartPosition.CenterScreen;
            Text = "选项";
        }

        /// <summary>
        /// 视频路径
        /// </summary>
        public string VideoPath => txtVideoPath.Text;
    }
}
