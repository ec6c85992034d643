/*
 * Lets a user browse, edit and preview up to six network cameras whose port names start with SZ or
 * CC, listing them in a side menu keyed by database id. Choosing a menu node copies that camera's
 * stored settings into the edit controls. Saving writes the controls back to the database row,
 * registers the device with the hardware manager as online or disabled, and reloads the list.
 * Preview and close use the shared CameraMonitor singleton, whose per-camera arrays are indexed by
 * camera id minus one, so id 1 uses slot 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using SydaDor.Plugin;
using StringEx = SydaDor.Common.Extensions;
using DeviceStatus = Weighing.Entity.DeviceStatusEnum;

namespace Weighing
{
    public class CameraForm : PluginForm
    {
        /// <summary>
        /// Camera rows loaded by loadData; setData reads from it, so it must be filled before any
        /// menu node is clicked.
        /// </summary>
        List<NetPortEntity> cameraList;

		/// <summary>
		/// Shared singleton whose arrays hold each camera's login and preview handles between the
		/// preview and close handlers.
		/// </summary>
		CameraMonitor view = CameraMonitor.Instance;

        public CameraForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills leftMenu, which must already exist.
            InitControl();
        }

        private void InitControl()
        {
            
            loadData();

            string strMenuName;
            // Node key is the camera id, later parsed back by setData, btnViewer_Click and
            // btnSave_Click; for example "SZ1" becomes "输入1" and "CC2" becomes "出库2".
            foreach (NetPortEntity camera in cameraList)
            {
                // Any name containing SZ anywhere gets the 输入 label; every other name has CC
                // stripped and gets 出库.
                if (camera.PortName.Contains("SZ"))
                {
                    strMenuName = camera.PortName.Replace("SZ", string.Empty);
                    this.leftMenu.Nodes.Add( camera.id.ToString(),"输入"+ strMenuName);
                }              
                else
                {
                    strMenuName = camera.PortName.Replace("CC", string.Empty);
                    this.leftMenu.Nodes.Add(camera.id.ToString(), "出库" + strMenuName);
                }
            }
            leftMenu.SelectFirst();
        }

        private void btnViewer_Click(object sender, EventArgs e)
        {
            // Without a chosen model there is nothing to dispatch on, so no panel is created.
            if (cbModel.SelectedItem == null)
            {
                return;
            }

            // 窗体上创建一个 Panel 作为视频监控画面
            PictureBox panelPlay = new PictureBox
            {
                Name = "预览",
                Size = group1.Size,
                Location = new Point(0, 0),
                BackColor = Color.Black
            };
            // The black panel takes group1's full size at the origin and is brought to front,
            // covering the edit controls until it is closed.
            group1.Controls.Add(panelPlay);
            panelPlay.BringToFront();

            // Close icon is a square one tenth of the panel height; with group1 at 785x836 it is
            // 83x83, placed at x 702, y 3.
            PictureBox pic = new PictureBox()
            {
                Size = new Size(panelPlay.Height / 10, panelPlay.Height / 10),
                BackColor = System.Drawing.Color.Transparent,
                ImageLocation = "Icon_Close.png",
                SizeMode = PictureBoxSizeMode.StretchImage,
            };
            pic.Location = new Point(panelPlay.Width - pic.Width, 3);
            pic.Click += PicClose_Click;
            panelPlay.Controls.Add(pic);
            pic.BringToFront();

            int index = StringEx.ToInt(leftMenu.SelectedNode.Name);
            // The camera slot travels on the icon's Tag so PicClose_Click can find the handles to
            // release.
            pic.Tag = index;

            string model = cbModel.SelectedItem.ToString();
            string ip = txtIp.Text;
            string port = txtPort.Text;
            string user = txtUserName.Text;
            string pwd = txtPassword.Text;

            // Only HIKVISION and DAHUA start a stream; other listed models get an empty black
            // panel.
            switch (model)
            {
                case "HIKVISION":
                    // Array elements are passed by ref so CameraMonitor stores the login and
                    // preview handles directly in its slot for this camera.
                    view.Preview(model, ref view.m_lUserID[index - 1], ref view.PreviewID[index - 1], ip, port, user, pwd, panelPlay.Handle);
                    break;

                case "DAHUA":

                    view.Preview(ref view.pUid[index-1], ip, panelPlay.Handle);

                    break;
            }
        }

        private void PicClose_Click(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            int index = (int)pic.Tag;

            // On failure the error is logged and shown, and the panel is still removed, but the
            // slot's preview and login handles keep their values.
            if (!CHCNetSDK.NET_DVR_StopRealPlay(view.PreviewID[index - 1] ))
            {
                uint iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                string strErr = "NET_DVR_StopRealPlay error, " + iLastErr.ToString();
                LogHelper.Error("关闭预览出错: " + strErr);
                MessageBox.Show("关闭预览出错: " + strErr);
                //清空
                group1.Controls.Remove(pic.Parent);
                pic.Parent.Dispose();
                return;
            }
            //预览只有一个窗口
            view.PreviewID[index - 1] = -1;
            // -1 marks a slot with no login, so logout is called only for a live session and the
            // slot is then reset.
            if (view.m_lUserID[index - 1] > -1)
            {
                CHCNetSDK.NET_DVR_Logout(view.m_lUserID[index - 1]);
                view.m_lUserID[index - 1] = -1;
            }
            //清空
            group1.Controls.Remove(pic.Parent);
            pic.Parent.Dispose();
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected node's key is the camera id assigned in InitControl.
                int id =  StringEx.ToInt(leftMenu.SelectedNode.Name);

                NetPortEntity model = NetPortBLL.Instance.Select.Where(a => a.id == id).ToOne();
                if (model == null)
                {
                    App.ErrorTip("设备编号不存在!");
                    return;
                }
                model.Enble = cbEnable.Checked;
                model.IsRecord = cbVideo.Checked;
                model.DeviceID = txtDevice.Text;
                model.Model = cbModel.SelectedItem.ToString();
                model.IP = txtIp.Text;
                model.Port = txtPort.Text;
                model.UserName = txtUserName.Text;
                model.UserPassWord = txtPassword.Text;
                model.Binding = cbWeightBridge.SelectedItem.ToString();

                // Update succeeds only if at least one row changed; zero affected rows is reported
                // as a save failure.
                if (NetPortBLL.Instance.Update.SetDto(model).Where(a => a.id == id).ExecuteAffrows() > 0)
                {
                    if (model.Enble)
                    {
                        // An enabled camera is registered with both IP and device id and marked
                        // online; a disabled one is registered by IP only and marked disabled.
                        HwDeviceManager.HwManage.AddDevice(model.IP, model.DeviceID);
                        HwDeviceManager.HwManage.UpdateDeviceStatus(model.DeviceID, DeviceStatus.Online, "设备使能");
                    }
                    else
                    {
                        HwDeviceManager.HwManage.AddDevice(model.IP);
                        HwDeviceManager.HwManage.UpdateDeviceStatus(model.DeviceID, DeviceStatus.Disabled, "设备禁用");
                    }
                    App.ShowInfoWindows("保存成功");
                    // Refreshes cameraList so later setData calls see the saved values; menu nodes
                    // are not rebuilt here.
                    loadData();
                }
                else
                {
                    App.ErrorTip("保存失败");
                }
            }
            catch (Exception ex)
            {
                // Any exception from lookup, control reads or update is logged and shown as a
                // generic save failure.
                LogHelper.Error("保存数据库错误", ex);
                App.ErrorTip("保存失败");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void leftMenu_MenuItemClick(TreeNode node, NavMenuItem item, int pageIndex)
        {
            group1.Text = node.Text;
            setData(node.Name);
        }



        #region 辅助方法
        private void loadData()
        {
            if (cameraList != null)
            {
                // Empties the old list before the reference is replaced by the new query result.
                cameraList.Clear();
            }
            
            // Only ports whose names start with SZ or CC are loaded, at most six.
            cameraList = NetPortBLL.Instance.Select.Where(a => a.PortName.StartsWith("SZ") || a.PortName.StartsWith("CC")).Limit(6).ToList();
         
        }
        private void setData(string keyValue)
        {
            // keyValue is parsed once per element inside the lambda; a non-numeric key throws, and
            // an unknown id leaves the controls unchanged.
            NetPortEntity model = cameraList.FirstOrDefault(a => a.id == int.Parse(keyValue));
            if (model != null)
            {
                this.cbEnable.Checked = model.Enble;
                this.cbVideo.Checked = model.IsRecord;
                this.txtDevice.Text = model.DeviceID;
                // SelectedItem is matched against cbModel's fixed item list, so a stored model not
                // in that list leaves the selection unchanged.
                this.cbModel.SelectedItem = model.Model;
                this.txtIp.Text = model.IP;
                this.txtPort.Text = model.Port;
                this.txtUserName.Text = model.UserName;
                this.txtPassword.Text = model.UserPassWord;
                // Same matching applies against cbWeightBridge's fixed list of bindings.
                this.cbWeightBridge.SelectedItem = model.Binding;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes designer components only on explicit disposal before the base form
                // releases its own resources.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
         private void InitializeComponent()
        {
            this.group1 = new Sunny.UI.UIGroupBox();
            this.cbModel = new Sunny.UI.UIComboBox();
            this.cbWeightBridge = new Sunny.UI.UIComboBox();
            this.btnSave = new Sunny.UI.UIButton();
            this.btnViewer = new Sunny.UI.UIButton();
            this.txtUserName = new Sunny.UI.UITextBox();
            this.txtIp = new Sunny.UI.UITextBox();
            this.txtPassword = new Sunny.UI.UITextBox();
            this.txtPort = new Sunny.UI.UITextBox();
            this.txtDevice = new Sunny.UI.UITextBox();
            this.lblWeightBridge = new Sunny.UI.UILabel();
            this.lblUserName = new Sunny.UI.UILabel();
            this.lblIp = new Sunny.UI.UILabel();
            this.lblPassword = new Sunny.UI.UILabel();
            this.lblPort = new Sunny.UI.UILabel();
            this.lblModel = new Sunny.UI.UILabel();
            this.lblDevice = new Sunny.UI.UILabel();
            this.cbVideo = new Sunny.UI.UICheckBox();
            this.cbEnable = new Sunny.UI.UICheckBox();
            this.leftMenu = new Sunny.UI.UINavMenu();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // group1
            // 
            this.group1.Controls.Add(this.cbModel);
            this.group1.Controls.Add(this.cbWeightBridge);
            this.group1.Controls.Add(this.btnSave);
            this.group1.Controls.Add(this.btnViewer);
            this.group1.Controls.Add(this.txtUserName);
            this.group1.Controls.Add(this.txtIp);
            this.group1.Controls.Add(this.txtPassword);
            this.group1.Controls.Add(this.txtPort);
            this.group1.Controls.Add(this.txtDevice);
            this.group1.Controls.Add(this.lblWeightBridge);
            this.group1.Controls.Add(this.lblUserName);
            this.group1.Controls.Add(this.lblIp);
            this.group1.Controls.Add(this.lblPassword);
            this.group1.Controls.Add(this.lblPort);
            this.group1.Controls.Add(this.lblModel);
            this.group1.Controls.Add(this.lblDevice);
            this.group1.Controls.Add(this.cbVideo);
            this.group1.Controls.Add(this.cbEnable);
            this.group1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.group1.Location = new System.Drawing.Point(252, 12);
            this.group1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.group1.MinimumSize = new System.Drawing.Size(1, 1);
            this.group1.Name = "group1";
            this.group1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.group1.Size = new System.Drawing.Size(785, 836);
            this.group1.TabIndex = 0;
            this.group1.Text = "输入";
            this.group1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.group1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbModel
            // 
            this.cbModel.DataSource = null;
            this.cbModel.FillColor = System.Drawing.Color.White;
            this.cbModel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbModel.Items.AddRange(new object[] {
            "HIKVISION",
            "DAHUA",
            "YUSHI",
            "DH3760",
            "DH3762"});
            this.cbModel.Location = new System.Drawing.Point(477, 77);
            this.cbModel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbModel.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbModel.Name = "cbModel";
            this.cbModel.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbModel.Size = new System.Drawing.Size(150, 29);
            this.cbModel.TabIndex = 4;
            this.cbModel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbModel.Watermark = "";
            this.cbModel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbWeightBridge
            // 
            this.cbWeightBridge.DataSource = null;
            this.cbWeightBridge.FillColor = System.Drawing.Color.White;
            this.cbWeightBridge.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbWeightBridge.Items.AddRange(new object[] {
            "WE20041",
            "WE20042",
            "WE2003",
            "WE2005"});
            this.cbWeightBridge.Location = new System.Drawing.Point(142, 211);
            this.cbWeightBridge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbWeightBridge.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbWeightBridge.Name = "cbWeightBridge";
            this.cbWeightBridge.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbWeightBridge.Size = new System.Drawing.Size(150, 29);
            this.cbWeightBridge.TabIndex = 4;
            this.cbWeightBridge.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbWeightBridge.Watermark = "";
            this.cbWeightBridge.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSave.Location = new System.Drawing.Point(142, 269);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnViewer
            // 
            this.btnViewer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewer.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnViewer.Location = new System.Drawing.Point(264, 269);
            this.btnViewer.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnViewer.Name = "btnViewer";
            this.btnViewer.Size = new System.Drawing.Size(100, 35);
            this.btnViewer.TabIndex = 3;
            this.btnViewer.Text = "预览";
            this.btnViewer.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnViewer.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnViewer.Click += new System.EventHandler(this.btnViewer_Click);
            // 
            // txtUserName
            // 
            this.txtUserName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUserName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtUserName.Location = new System.Drawing.Point(142, 165);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUserName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ShowText = false;
            this.txtUserName.Size = new System.Drawing.Size(150, 29);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUserName.Watermark = "";
            this.txtUserName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtIp
            // 
            this.txtIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIp.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtIp.Location = new System.Drawing.Point(142, 120);
            this.txtIp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIp.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtIp.Name = "txtIp";
            this.txtIp.ShowText = false;
            this.txtIp.Size = new System.Drawing.Size(150, 29);
            this.txtIp.TabIndex = 2;
            this.txtIp.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIp.Watermark = "";
            this.txtIp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtPassword
            // 
            this.txtPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPassword.Location = new System.Drawing.Point(477, 165);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPassword.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ShowText = false;
            this.txtPassword.Size = new System.Drawing.Size(150, 29);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPassword.Watermark = "";
            this.txtPassword.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtPort
            // 
            this.txtPort.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPort.Location = new System.Drawing.Point(477, 121);
            this.txtPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPort.Name = "txtPort";
            this.txtPort.ShowText = false;
            this.txtPort.Size = new System.Drawing.Size(150, 29);
            this.txtPort.TabIndex = 2;
            this.txtPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPort.Watermark = "";
            this.txtPort.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtDevice
            // 
            this.txtDevice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDevice.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtDevice.Location = new System.Drawing.Point(142, 77);
            this.txtDevice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDevice.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.ShowText = false;
            this.txtDevice.Size = new System.Drawing.Size(150, 29);
            this.txtDevice.TabIndex = 2;
            this.txtDevice.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDevice.Watermark = "";
            this.txtDevice.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblWeightBridge
            // 
            this.lblWeightBridge.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblWeightBridge.Location = new System.Drawing.Point(35, 211);
            this.lblWeightBridge.Name = "lblWeightBridge";
            this.lblWeightBridge.Size = new System.Drawing.Size(100, 23);
            this.lblWeightBridge.TabIndex = 1;
            this.lblWeightBridge.Text = "绑定仪表";
            this.lblWeightBridge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWeightBridge.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUserName.Location = new System.Drawing.Point(35, 165);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(100, 23);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "用户名";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUserName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblIp
            // 
            this.lblIp.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIp.Location = new System.Drawing.Point(35, 120);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(100, 23);
            this.lblIp.TabIndex = 1;
            this.lblIp.Text = "IP";
            this.lblIp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPassword.Location = new System.Drawing.Point(370, 165);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 23);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "密码";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPassword.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPort.Location = new System.Drawing.Point(370, 120);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(100, 23);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "端口";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPort.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblModel.Location = new System.Drawing.Point(370, 77);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(100, 23);
            this.lblModel.TabIndex = 1;
            this.lblModel.Text = "摄像机类型";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblDevice
            // 
            this.lblDevice.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDevice.Location = new System.Drawing.Point(35, 77);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(100, 23);
            this.lblDevice.TabIndex = 1;
            this.lblDevice.Text = "设备编号";
            this.lblDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDevice.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbVideo
            // 
            this.cbVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbVideo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbVideo.Location = new System.Drawing.Point(108, 34);
            this.cbVideo.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbVideo.Name = "cbVideo";
            this.cbVideo.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbVideo.Size = new System.Drawing.Size(76, 29);
            this.cbVideo.TabIndex = 0;
            this.cbVideo.Text = "记录视频";
            this.cbVideo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbEnable
            // 
            this.cbEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnable.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbEnable.Location = new System.Drawing.Point(26, 34);
            this.cbEnable.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbEnable.Size = new System.Drawing.Size(76, 29);
            this.cbEnable.TabIndex = 0;
            this.cbEnable.Text = "启动";
            this.cbEnable.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // leftMenu
            // 
            this.leftMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.leftMenu.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.leftMenu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.leftMenu.FullRowSelect = true;
            this.leftMenu.ItemHeight = 50;
            this.leftMenu.Location = new System.Drawing.Point(12, 12);
            this.leftMenu.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.leftMenu.Name = "leftMenu";
            this.leftMenu.ShowLines = false;
            this.leftMenu.Size = new System.Drawing.Size(220, 836);
            this.leftMenu.Style = Sunny.UI.UIStyle.Custom;
            this.leftMenu.StyleCustomMode = true;
            this.leftMenu.TabIndex = 2;
            this.leftMenu.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.leftMenu.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.leftMenu.MenuItemClick += new Sunny.UI.UINavMenu.OnMenuItemClick(this.leftMenu_MenuItemClick);
            // 
            // CameraForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 860);
            this.Controls.Add(this.leftMenu);
            this.Controls.Add(this.group1);
            this.Name = "CameraForm";
            this.Text = "摄像机配置";
            this.group1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private UIGroupBox group1;
        private UIButton btnSave;
        private UIButton btnViewer;
        private UITextBox txtUserName;
        private UITextBox txtIp;
        private UITextBox txtPassword;
        private UITextBox txtPort;
        private UITextBox txtDevice;
        private UILabel lblWeightBridge;
        private UILabel lblUserName;
        private UILabel lblIp;
        private UILabel lblPassword;
        private UILabel lblPort;
        private UILabel lblModel;
        private UILabel lblDevice;
        private UIComboBox cbModel;
        private UICheckBox cbVideo;
        private UICheckBox cbEnable;
        private UIComboBox cbWeightBridge;
        private UINavMenu leftMenu;

    }
}
