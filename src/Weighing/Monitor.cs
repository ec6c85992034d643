using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// 监控：shows the live picture of every enabled camera bound to the selected weighbridge,
    /// through Main's Preview for Hikvision and ICE cameras.
    /// </summary>
    public class Monitor : Form
    {
        private readonly string System_Code;
        private readonly FlowLayoutPanel Pnl_Video = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public Monitor(string System_Code)
        {
            this.System_Code = System_Code;
            Name = "Monitor";
            Text = "监控 " + System_Code + "#";
            Size = new Size(1000, 640);
            Controls.Add(Pnl_Video);
            Shown += Monitor_Shown;
        }

        private void Monitor_Shown(object sender, EventArgs e)
        {
            Main main = (Main)Owner;
            DataSet ds = main.DatabaseCmd("SELECT * FROM NetPort", main.DatabasePath, false);
            if (ds.Tables.Contains("Error")) return;
            foreach (DataRow row in ds.Tables["data"].Select("Binding='" + System_Code + "' AND Enble='True'"))
            {
                PictureBox video = new PictureBox { Size = new Size(480, 300), BackColor = Color.Black, Margin = new Padding(4) };
                Pnl_Video.Controls.Add(video);
                // A camera whose SDK cannot load or that does not answer keeps a black picture.
                try
                {
                    if (row["Model"].ToString() == "华夏智信")
                    {
                        IntPtr previewID = IntPtr.Zero;
                        main.Preview(ref previewID, row["IP"].ToString(), video.Handle);
                    }
                    else
                    {
                        int userID = -1, previewID = -1;
                        main.Preview(ref userID, ref previewID, row["IP"].ToString(), row["Port"].ToString(), row["UserName"].ToString(), row["UserPassWord"].ToString(), video.Handle);
                    }
                }
                catch (Exception ex)
                {
                    NLog.LogManager.GetLogger("Error_Nlog").Error("监控预览失败|" + row["PortName"] + "|" + ex.Message);
                }
            }
        }
    }
}
