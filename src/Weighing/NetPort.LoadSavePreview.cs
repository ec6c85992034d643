/*
 * Lets the user edit, save and preview the settings of 24 camera slots: slots 1–8 are car number
 * recognition cameras and slots 9–24 are snapshot cameras. On load, each slot's controls are found
 * by name prefix plus slot number and filled from the NetPort table rows in order. Each save
 * button writes its slot back with an UPDATE keyed on the slot number. A preview button lays a
 * black picture box over its group box and passes the slot's handle array entries by ref to
 * Main.Preview; the close icon and form closing release those handles and reset them to their
 * empty values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NLog;

namespace Weighing
{
    public partial class NetPort : Form
    {
        /// <summary>
        /// Bounds of each slot's group box, saved just before a double-click maximizes it and
        /// indexed by slot number minus one. They are restored on the next double-click or when the
        /// preview is closed.
        /// </summary>
        public Size[] ControlSize = new Size[24];
        public Point[] ControlLocation = new Point[24];
        /// <summary>
        /// Play handle per slot, where -1 means no preview is running. Load sets every entry to -1,
        /// and both close paths test for &gt; -1 before stopping.
        /// </summary>
        public int[] PreviewID = new int[24];
        /// <summary>
        /// Login handle per slot, -1 when not logged in. It is logged out only after the matching
        /// play handle has been stopped.
        /// </summary>
        public int[] m_lUserID = new int[24];
        //华夏智信的会话id
        public IntPtr[] pUid = new IntPtr[24];

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public NetPort()
        {
            InitializeComponent();
        }

        private void NetPort_Load(object sender, EventArgs e)
        {
            Main Main = new Main();

            // The two camera-type captions are fetched once and reused for the group box and tab
            // page labels below.
            string Str_CarNumberRecognitionCamera = Main.Translation("CarNumberRecognitionCamera",Main.LanguageCode);
            string Str_SnapshotCamera = Main.Translation("SnapshotCamera", Main.LanguageCode);
            //查询数据
            string SqlStr = "SELECT * FROM NetPort";
            DataSet data = Main.DatabaseCmd(SqlStr, Main.DatabasePath,false);
            // An Error table carries three cells that are joined into one log line; no slot
            // controls are filled in that case.
            if (data.Tables.Contains("Error"))
            {
                Logger loggerError = LogManager.GetLogger("Error_Nlog");
                loggerError.Error(data.Tables["Error"].Rows[0][0].ToString() + data.Tables["Error"].Rows[0][1].ToString() + data.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                // With no rows, the form logs and returns before any slot or handle entry is
                // touched.
                if(data.Tables["data"].Rows.Count < 1)
                {
                    Logger loggerError = LogManager.GetLogger("Error_Nlog");
                    loggerError.Error("未查询到相关数据|" + this.param[5]);
                    return;
                }
                // Slots run from 1 to 24 because control names carry the 1-based number, while the
                // arrays and rows use i - 1. Rows are read by position, so the table's row order
                // must match slot order.
                for (int i = 1; i < 25; i++)
                {
                    // Marks the slot as having no play handle, no login and no session before any
                    // preview can start.
                    PreviewID[i - 1] = -1;
                    m_lUserID[i - 1] = -1;
                    pUid[i - 1] = IntPtr.Zero;
                    //设备端口号
                    this.Controls.Find("Txt_DeviceID" + i.ToString(), true)[0].Text = data.Tables[0].Rows[i - 1]["DeviceID"].ToString();
                    //设备型号
                    this.Controls.Find("Cmb_Model" + i.ToString(), true)[0].Text  = data.Tables[0].Rows[i-1]["Model"].ToString();
                    //IP地址
                    this.Controls.Find("Txt_IP" + i.ToString(), true)[0].Text = data.Tables[0].Rows[i - 1]["IP"].ToString();
                    //端口号
                    this.Controls.Find("Txt_Port" + i.ToString(), true)[0].Text = data.Tables[0].Rows[i - 1]["Port"].ToString();
                    //用户名
                    this.Controls.Find("Txt_UserName" + i.ToString(), true)[0].Text = data.Tables[0].Rows[i - 1]["UserName"].ToString();
                    //用户密码
                    this.Controls.Find("Txt_UserPassWord" + i.ToString(), true)[0].Text = data.Tables[0].Rows[i - 1]["UserPassWord"].ToString();
                    //绑定
                    this.Controls.Find("Cmb_Binding" + i.ToString(), true)[0].Text = data.Tables[0].Rows[i - 1]["Binding"].ToString();
                    //最小录像时长
                    this.Controls.Find("Txt_MinRecordDuration" + i.ToString(), true)[0].Text = data.Tables[0].Rows[i - 1]["MinRecordDuration"].ToString();
                    //最大录像时长
                    this.Controls.Find("Txt_MaxRecordDuration" + i.ToString(), true)[0].Text = data.Tables[0].Rows[i - 1]["MaxRecordDuration"].ToString();

                    //启用 是否启用
                    CheckBox checkBox = (CheckBox)this.Controls.Find("Chk_Enble" + i.ToString(), true)[0];
                    // Enble is stored as text such as True or False, which Convert.ToBoolean
                    // parses back; this matches what Btn_Save_Click writes.
                    checkBox.Checked = Convert.ToBoolean(data.Tables[0].Rows[i - 1]["Enble"]);

                    // Only slots 9–24 have an IsRecord box. Their captions restart at 1, so slot 9
                    // shows snapshot camera 1 and slot 24 shows snapshot camera 16.
                    if (i > 8)
                    {
                        checkBox = (CheckBox)this.Controls.Find("Chk_IsRecord" + i.ToString(), true)[0];
                        checkBox.Checked = Convert.ToBoolean(data.Tables[0].Rows[i - 1]["IsRecord"].ToString());
                        this.Controls.Find("Grp" + i.ToString(), true)[0].Text = Str_SnapshotCamera + (i - 8).ToString();
                    }
                    else
                    {
                        this.Controls.Find("Grp" + i.ToString(), true)[0].Text = Str_CarNumberRecognitionCamera + i.ToString();
                    }
                    this.Controls.Find("Btn_Save" + i.ToString(), true)[0].Text = Main.Translation("Save", Main.LanguageCode);
                    this.Controls.Find("Btn_Preview" + i.ToString(), true)[0].Text = Main.Translation("Preview", Main.LanguageCode);
                    
                }
                // Each tab page holds four slots and is labelled with a range in its camera type's
                // own numbering.
                TP1.Text = Str_CarNumberRecognitionCamera + "1-4";
                TP2.Text = Str_CarNumberRecognitionCamera + "5-8";

                TP3.Text = Str_SnapshotCamera + "1-4";
                TP4.Text = Str_SnapshotCamera + "5-8";
                TP5.Text = Str_SnapshotCamera + "9-12";
                TP6.Text = Str_SnapshotCamera + "13-16";
            }
            
        }

        //转义SQL字符串中的单引号
        private static string SqlText(string value)
        {
            // Doubles every single quote, so O'Neil becomes O''Neil inside the quoted SQL literal;
            // null passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        //保存设置
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // The slot number comes from the button name: Btn_Save12 gives 12, which selects the
            // sibling controls and the row whose id is 12.
            string Num = btn.Name.Replace("Btn_Save","");
            bool ok = false;


            Main Main = new Main();
            //启用 是否启用
            CheckBox checkBox = (CheckBox)btn.Parent.Controls.Find("Chk_Enble" + Num, false)[0];
            // Find with searchAllChildren false sees only the button's siblings, so all of a
            // slot's controls must share its parent. Slots 1–8 have no IsRecord box and therefore
            // save IsRecord as False.
            if (btn.Parent.Controls.Find("Chk_IsRecord" + Num, false).Length != 0)
            {
                ok = ((CheckBox)btn.Parent.Controls.Find("Chk_IsRecord" + Num, false)[0]).Checked;
            }

            // Booleans are written as True/False text, and every text field goes through SqlText
            // so that quotes in a name or password keep the statement well formed.
            string SqlStr = "update NetPort set DeviceID='" + SqlText(btn.Parent.Controls.Find("Txt_DeviceID" + Num, false)[0].Text)+
                            "', Model='" + SqlText(btn.Parent.Controls.Find("Cmb_Model" + Num, false)[0].Text) +
                            "', IP='" + SqlText(btn.Parent.Controls.Find("Txt_IP" + Num, false)[0].Text) +
                            "', Port='" + SqlText(btn.Parent.Controls.Find("Txt_Port" + Num, false)[0].Text) +
                            "', UserName='" + SqlText(btn.Parent.Controls.Find("Txt_UserName" + Num, false)[0].Text) +
                            "', UserPassWord='" + SqlText(btn.Parent.Controls.Find("Txt_UserPassWord" + Num, false)[0].Text) +
                            "', Binding='" + SqlText(btn.Parent.Controls.Find("Cmb_Binding" + Num, false)[0].Text) +
                            "', MinRecordDuration='" + SqlText(btn.Parent.Controls.Find("Txt_MinRecordDuration" + Num, false)[0].Text) +
                            "', MaxRecordDuration='" + SqlText(btn.Parent.Controls.Find("Txt_MaxRecordDuration" + Num, false)[0].Text) +
                            "', Enble='" + checkBox.Checked.ToString() +
                            "', IsRecord='" + ok.ToString()+
                            "' where id='" + SqlText(Num) + "'";
            int result = 0;
            DataSet data = Main.DatabaseCmd(SqlStr, Main.DatabasePath, false);
            if(data.Tables.Contains("Error"))
            {
                Logger loggerError = LogManager.GetLogger("Error_Nlog");
                loggerError.Error(data.Tables["Error"].Rows[0][0].ToString() + data.Tables["Error"].Rows[0][1].ToString() + data.Tables["Error"].Rows[0][2].ToString());
                // Main is disposed on both branches once the update has been handled.
                Main.Dispose();
            }
            else
            {
                // The first cell of the data table is read as the number of rows changed. Only a
                // positive count is added to result, so zero reports failure.
                if (Convert.ToInt32(data.Tables["data"].Rows[0][0]) > 0)
                {
                    result += Convert.ToInt32(data.Tables["data"].Rows[0][0]); 
                }

                if (result > 0)
                {
                    MessageBox.Show("保存成功");
                }
                else
                {
                    MessageBox.Show("保存失败");
                }
                Main.Dispose();
            }
        }

        //预览
        private void Btn_Preview_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            GroupBox groupBox = (GroupBox)btn.Parent;

            Main Main = new Main();

            // The overlay covers the whole group box from its top-left corner and hides the
            // settings controls until it is closed.
            PictureBox pictureBox = new PictureBox();
            pictureBox.Name = "Pic_PreviewPic";
            pictureBox.Size = groupBox.Size;
            pictureBox.Location = new Point(0, 0);
            pictureBox.BackColor = Color.Black;
            pictureBox.DoubleClick += new EventHandler(Pic_PreviewPic_DoubleClick);
            groupBox.Controls.Add(pictureBox);
            pictureBox.BringToFront();

            PictureBox pictureBox1 = new PictureBox();
            // The close icon is a square one tenth of the overlay height, placed top-right and 3
            // pixels down. For a 300-pixel-high box it is 30 by 30 at x = width − 30.
            pictureBox1.Size = new Size(pictureBox.Height / 10, pictureBox.Height / 10);
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.ImageLocation = "..\\..\\ICO\\Close.png";
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.Location = new Point(pictureBox.Width - pictureBox1.Width, 3);
            pictureBox1.Click += new EventHandler(Pic_Close_Click);
            pictureBox1.MouseEnter += new EventHandler(Pic_Close_MouseEnter);
            pictureBox1.MouseLeave += new EventHandler(Pic_Close_MouseLeave);
            pictureBox.Controls.Add(pictureBox1);
            pictureBox1.BringToFront();

            // The slot number comes from the group box name, so Grp3 gives 3; Controls[name] looks
            // only among the box's direct children.
            string Num = groupBox.Name.Replace("Grp", "");
            string Str_Model = groupBox.Controls["Cmb_Model"+ Num].Text;
            string Str_IP = groupBox.Controls["Txt_IP" + Num].Text;
            string Str_Port = groupBox.Controls["Txt_Port" + Num].Text;
            string Str_UserName = groupBox.Controls["Txt_UserName" + Num].Text;
            string Str_UserPassWord = groupBox.Controls["Txt_UserPassWord" + Num].Text;

            // The model text picks the path. One path passes the login and play handles by ref so
            // the slot's array entries receive them; the other passes the slot's session pointer.
            // Any other model gets the black overlay with no call at all.
            if (Str_Model == "海康威视")
            {
                Main.Preview(ref m_lUserID[Convert.ToInt32(Num) - 1], ref PreviewID[Convert.ToInt32(Num) - 1], Str_IP, Str_Port, Str_UserName, Str_UserPassWord, pictureBox.Handle);
            }
            if(Str_Model == "华夏智信")
            {
                Main.Preview(ref pUid[Convert.ToInt32(Num)-1], Str_IP, pictureBox.Handle);
            }
            Main.Dispose();
        }
        //双击屏幕最大化
        private void Pic_PreviewPic_DoubleClick(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            // The sender is the overlay and its parent is the group box, so Grp5 maps to index 4.
            int Num = Convert.ToInt32(pictureBox.Parent.Name.Replace("Grp", "")) - 1;
            // Matching the container's size is the only marker of the maximized state. If the
            // sizes differ, the bounds are saved and the box fills the container; otherwise the
            // saved bounds are put back.
            if (pictureBox.Parent.Size != pictureBox.Parent.Parent.Size)
            {
                ControlSize[Num] = pictureBox.Parent.Size;
                ControlLocation[Num] = pictureBox.Parent.Location;
                pictureBox.Parent.Size = pictureBox.Parent.Parent.Size;
                pictureBox.Parent.Location = new Point(0, 0);
            }
            else
            {
                pictureBox.Parent.Size = ControlSize[Num];
                pictureBox.Parent.Location = ControlLocation[Num];
            }
            // The overlay follows the group box's new size and is raised so it hides the
            // neighbouring groups.
            pictureBox.Size = pictureBox.Parent.Size;
            pictureBox.Parent.BringToFront();
            pictureBox.BringToFront();

            // The close icon is resized by the same one-tenth rule so it stays in the top-right
            // corner after each toggle.
            foreach (Control item in pictureBox.Controls)
            {
                item.Size = new Size(pictureBox.Height / 10, pictureBox.Height / 10);
                item.Location = new Point(pictureBox.Width - item.Width, 3);
            }
        }

        //关闭视频图片
        private void Pic_Close_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            // The sender is the close icon: its parent is the overlay, and its grandparent is the
            // group box whose name gives the slot index.
            int Num = Convert.ToInt32(pictureBox.Parent.Parent.Name.Replace("Grp", "")) - 1;
            // A maximized box is restored to its saved bounds before the overlay is removed.
            if (pictureBox.Parent.Parent.Size == pictureBox.Parent.Parent.Parent.Size)
            {
                pictureBox.Parent.Parent.Size = ControlSize[Num];
                pictureBox.Parent.Parent.Location = ControlLocation[Num];
            }
            if (pictureBox.Parent.Parent.Controls["Cmb_Model" + (Num + 1).ToString()].Text == "华夏智信")
            {
                if (pUid[Num] != IntPtr.Zero)
                {

                    ipcsdk.ICE_IPCSDK_Close(pUid[Num]);
                    pUid[Num] = IntPtr.Zero;
                }
            }
            if (pictureBox.Parent.Parent.Controls["Cmb_Model" + (Num + 1).ToString()].Text == "海康威视")
            {
                // Play must be stopped before logout. If the stop fails, the error code is logged
                // and shown and the method returns, leaving the overlay and both handles as they
                // are.
                if (PreviewID[Num] > -1)
                {
                    //停止预览
                    if (!CHCNetSDK.NET_DVR_StopRealPlay(PreviewID[Num]))
                    {
                        uint iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        string str = "NET_DVR_StopRealPlay failed, error code= " + iLastErr;
                        Logger loggerError = LogManager.GetLogger("Error_Nlog");
                        loggerError.Error("海康威视停止预览失败" + str);
                        MessageBox.Show("海康威视停止预览失败" + str);
                        return;
                    }
                    PreviewID[Num] = -1;
                    if (m_lUserID[Num] > -1)
                    {
                        CHCNetSDK.NET_DVR_Logout(m_lUserID[Num]);
                        m_lUserID[Num] = -1;
                    }
                }
            }
            // Removes the overlay from the group box; disposing the overlay also disposes the
            // close icon it holds.
            pictureBox.Parent.Parent.Controls.Remove(pictureBox.Parent);
            pictureBox.Parent.Dispose();
        }
        //鼠标进入效果
        private void Pic_Close_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            // Grows the icon by 3 pixels and shifts it 3 up and left. MouseLeave undoes exactly
            // these amounts, so the pair must stay matched or the icon drifts.
            pictureBox.Location = new Point(pictureBox.Location.X - 3, pictureBox.Location.Y - 3);
            pictureBox.Size = new Size(pictureBox.Size.Width + 3, pictureBox.Size.Height + 3);
        }
        //鼠标离开效果
        private void Pic_Close_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            pictureBox.Location = new Point(pictureBox.Location.X + 3, pictureBox.Location.Y + 3);
            pictureBox.Size = new Size(pictureBox.Size.Width - 3, pictureBox.Size.Height - 3);
        }

        private void NetPort_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Walks every slot and releases both kinds of handle whatever the model text says. A
            // failed stop logs, shows the error and returns at once, so later slots are not
            // visited.
            for (int i = 0; i < PreviewID.Length; i++)
            {
                if (PreviewID[i] > -1)
                {
                    //停止预览
                    if (!CHCNetSDK.NET_DVR_StopRealPlay(PreviewID[i]))
                    {
                        uint iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        string str = "NET_DVR_StopRealPlay failed, error code= " + iLastErr;
                        Logger loggerError = LogManager.GetLogger("Error_Nlog");
                        loggerError.Error("海康威视停止预览失败" + str);
                        MessageBox.Show("海康威视停止预览失败" + str);
                        return;
                    }
                    PreviewID[i] = -1;
                    if (m_lUserID[i] > -1)
                    {
                        CHCNetSDK.NET_DVR_Logout(m_lUserID[i]);
                        m_lUserID[i] = -1;
                    }
                }

                // Session pointers are closed independently of the play handles and reset to
                // IntPtr.Zero.
                if (pUid[i] != IntPtr.Zero)
                {

                    ipcsdk.ICE_IPCSDK_Close(pUid[i]);
                    pUid[i] = IntPtr.Zero;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
