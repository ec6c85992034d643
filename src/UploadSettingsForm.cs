/*
 * Edits and saves upload-related settings on three tabs: weighing call platforms and a cloud
 * platform on the first, an MQTT broker and its device table on the second, and a video recorder
 * and camera on the third. Load copies values from the shared options object into the controls. It
 * then applies the visibility rules for the stored call platform and loads the camera values. Each
 * save button copies its own controls back into that object and calls
 * OptionsHelper.SaveAllOptions. Controls inside the cloud-platform group are built at runtime, so
 * their fields stay null until the matching platform is selected. MQTT device rows go through
 * MqttDeviceBLL, and the chosen camera channel is also kept as a SystemSettingsBLL row that load
 * reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class UploadSettingsForm : Form
{
    #region 全局变量，只读
    /// <summary>
    /// Found among the open forms by the name "frmMain". The as cast gives null if no such form is
    /// open or it has another type. Only the connection-test buttons use it, to probe a service
    /// address.
    /// </summary>
    readonly WeighingMainForm frmMain = System.Windows.Forms.Application.OpenForms["frmMain"] as WeighingMainForm;
    /// <summary>
    /// One options object shared by every tab. The save handlers write into it, and
    /// OptionsHelper.SaveAllOptions then saves the whole object, so each save also stores any
    /// values another tab has already written into it.
    /// </summary>
    readonly SysOptions sysOptions = OptionsHelper.Options;
    #endregion


    /// <summary>
    /// InitializeComponent must run first, because the following calls and every handler work on
    /// the controls it creates.
    /// </summary>
    public UploadSettingsForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        SkinManager.ApplySkin(this, true);
    }

    #region 调用平台设置
    /// <summary>
    /// Everything runs in a single try block, so an exception from any assignment skips all the
    /// steps after it, including the call-platform visibility rules and LoadCameraSettings.
    /// </summary>
    private void SystemSetting_Load(object sender, EventArgs e)
    {
        try
        {
            #region  地磅调用平台选择区域初始化
            // Item order fixes the indices that cobCallPlatform_SelectIndexChanged and its
            // aryToken list test. Inserting or reordering entries here shifts which layout each
            // platform gets.
            cobCallPlatform.Items.AddRange(new object[]
                {
                    "五家渠电铝",
                    "内蒙通威公共服务地磅调用平台",
                    "通用调用平台模式",
                    "兰州有色金属调用平台",
                    "重庆地材中心调用系统(重庆市自然资源和规划局)",
                    "广东远铸物联信息调用系统(广东省远铸物联信息)",
                    "扬州源涵电业有限公司(扬州源涵电业有限公司)",
                    "内蒙古霍煤鸿骏铝电地磅调用平台",
                    "北京科大-西部铝电地磅调用平台",
                    "安徽分能地磅调用平台",
                    "马鞍山APP",
                    "衡器国际调用平台",
                    "公安三所系统（云南）",
                    "公安三所系统（重庆）",
                    "华铭智能-喀什浦华电地磅调用平台",
                    "集团固废地磅调用平台",
                    "博卓地材调用平台(浙江博卓)",
                    "广立无人值守调用平台",
                    "海慧称重调用平台",
                    "中铝/天能地磅调用平台"
                });
            // Assigning SelectedItem to one of the two designer items raises
            // cbCloudPlatform_SelectIndexChanged, which builds that platform's controls and fills
            // them from sysOptions. An empty stored value is replaced by the generic-mode caption
            // before the lookup.
            cbCloudPlatform.SelectedItem = (Weighing.Comm.Extensions.IsEmpty(sysOptions.CloudUploadPlatform) ? "通用调用平台模式" : sysOptions.CloudUploadPlatform);
            cbCloudPlatform.Text = sysOptions.CloudUploadPlatform;
            // Setting Text and then SelectedItem selects the stored call platform. A changed
            // selection raises CobCallPlatform_SelectedIndexChanged, which resets the layout and
            // applies the rules for that index.
            cobCallPlatform.Text = sysOptions.CzUploadPlatform;
            cobCallPlatform.SelectedItem = sysOptions.CzUploadPlatform;
            txtConnURLPath.Text = sysOptions.CzUploadUrl;
            txtStationId.Text = sysOptions.stationid;
            txtStation.Text = sysOptions.StationSite;
            ckbIsUploadData.Checked = sysOptions.IsUpLoadData;
            ckbIsUploadPicture.Checked = sysOptions.IsUpLoadPicture;
            ckbIsUploadVideo.Checked = sysOptions.IsUpLoadVideo;
            txtLaneNum.Text = sysOptions.LaneNum;
            txtPrefixCode.Text = sysOptions.PrefixCode;
            txtAuthorizeId.Text = sysOptions.RALVOLIN_AuthorizeId;
            // The saved mode is the caption of whichever radio button was checked. "ftp" in any
            // case checks rbtFtp, and any other value, for example "文件", checks rbtFile. Each
            // change raises rbtFtp_CheckedChanged, which shows or hides the file upload address.
            rbtFtp.Checked = sysOptions.FileUploadMode.ToLower().Equals("ftp");
            rbtFile.Checked = !rbtFtp.Checked;
            txtFileUploadUrl.Text = sysOptions.FileUploadUrl;
            txtWeighingUrl.Text = sysOptions.WeighingUrl;
            txtOutVehicleUrl.Text = sysOptions.OutVehicleUrl;
            txtSendHeartbeatUrl.Text = sysOptions.SendHeartbeatUrl;
            txtAuthorityId.Text = sysOptions.ZCAuthorizeId;
            txtConnURLPathFile.Text = sysOptions.CzUploadUrlFile;
            txtUserName.Text = sysOptions.UploadUserName;
            txtPassword.Text = sysOptions.UploadPassWord;
            txtLocalPicUrl.Text = sysOptions.CzUploadLocalPicUrl;
            // nudTimeout accepts 0 to 600. A stored value outside that range makes the Value
            // setter throw, and the catch below then reports a failed load.
            nudTimeout.Value = sysOptions.ZcReqTimeout.ToDecimal();
            #endregion
            chkMqttEnable.Checked = sysOptions.MqttEnable;
            txtIp.Text = sysOptions.MqttUrl;
            txtPort.Text = sysOptions.MqttPort.ToString();
            txtMqttUserName.Text = sysOptions.MqttUserName;
            txtMqttPassword.Text = sysOptions.MqttPassword;
            txtPictureUrl.Text = sysOptions.MqttPictureUrl;
            // Shown as text here and parsed back with Trim().ToInt32() by btnPlatSave_Click.
            txtCompanyId.Text = sysOptions.ZcZalbeRoDwId.ToString();

            // Runs after the values are filled in and uses this.Name, which the designer sets to
            // "SystemSetting", so that is the key for the translations.
            MultiLanguage.Translate(this.Name, this, true);

            // The group caption follows the cloud platform text, the same way
            // cbCloudPlatform_SelectIndexChanged sets it on every change.
            groupBox3.Text = cbCloudPlatform.Text;

            //加载模块设置UI控件值
            cobCallPlatform_SelectIndexChanged(cobCallPlatform.SelectedIndex);
            //读取摄像机相关配置
            LoadCameraSettings();
        }
        catch (Exception ex)
        {
            // The user sees a fixed message, and the full exception text goes only to the log.
            MessageBox.Show("系统设置页面加载失败");
            LogHelper.Error("系统设置页面加载错误，异常信息：" + ex.ToString());
        }
    }

    /// <summary>
    /// 切换云平台时重建对应的参数控件
    /// </summary>
    private void cbCloudPlatform_SelectIndexChanged(object sender, EventArgs e)
    {
        // Read before anything is removed. Index 0 builds the Dordador controls, 1 builds the
        // Zhuhai controls, and any other index, such as -1 when nothing matches, leaves only the
        // four designer controls.
        int index = cbCloudPlatform.SelectedIndex;
        groupBox3.Text = cbCloudPlatform.Text;
        // The children are copied into a list first, because removing items from
        // groupBox3.Controls while enumerating that same collection throws
        // InvalidOperationException.
        List<Control> controls = new List<Control>();
        foreach (Control control in groupBox3.Controls)
        {
            controls.Add(control);
        }
        foreach (Control control in controls)
        {
            // These four are designer controls that stay in the group. Everything else was created
            // by CreateDordadorControls or CreateZhuhaiControls and is disposed before the other
            // set is built.
            if (control.Name != "lblCloudPlatform" && control.Name != "cbCloudPlatform" && control.Name != "btnTestConnect" && control.Name != "btnSave")
            {
                // Removing the control and then disposing it releases its handle. The form field
                // keeps pointing at the disposed object until the Create method for that set
                // replaces it.
                groupBox3.Controls.Remove(control);
                control.Dispose();
            }
        }
        switch (index)
        {
            case 0:
                CreateDordadorControls();
                return;
            case 1:
                CreateZhuhaiControls();
                return;
        }
    }
    /// <summary>
    /// 调用平台参数保存（通用模块）
    /// </summary>
    private void btnPlatSave_Click(object sender, EventArgs e)
    {
        // Every call-platform control is saved, visible or not. A field hidden for the current
        // platform is stored again with whatever value it was loaded with or last edited to.
        sysOptions.CzUploadPlatform = cobCallPlatform.Text;
        sysOptions.CzUploadUrl = txtConnURLPath.Text;
        sysOptions.stationid = txtStationId.Text;
        sysOptions.StationSite = txtStation.Text;
        sysOptions.LaneNum = txtLaneNum.Text;
        sysOptions.PrefixCode = txtPrefixCode.Text;
        sysOptions.IsUpLoadData = ckbIsUploadData.Checked;
        sysOptions.IsUpLoadPicture = ckbIsUploadPicture.Checked;
        sysOptions.IsUpLoadVideo = ckbIsUploadVideo.Checked;
        sysOptions.RALVOLIN_AuthorizeId = txtAuthorizeId.Text;
        // Stores the caption of the checked radio button, "ftp" or "文件". Load compares the
        // lowercased value with "ftp", so the pair makes a round trip.
        sysOptions.FileUploadMode = rbtFtp.Checked ? rbtFtp.Text : rbtFile.Text;
        sysOptions.ZCAuthorizeId = txtAuthorityId.Text;
        sysOptions.CzUploadUrlFile = txtConnURLPathFile.Text;
        sysOptions.UploadUserName = txtUserName.Text;
        sysOptions.UploadPassWord = txtPassword.Text;
        sysOptions.CzUploadLocalPicUrl = txtLocalPicUrl.Text;
        sysOptions.FileUploadUrl = txtFileUploadUrl.Text;
        sysOptions.WeighingUrl = txtWeighingUrl.Text;
        sysOptions.OutVehicleUrl = txtOutVehicleUrl.Text;
        sysOptions.SendHeartbeatUrl = txtSendHeartbeatUrl.Text;
        // NumericUpDown keeps the value between 0 and 600, so the stored timeout stays in that
        // range.
        sysOptions.ZcReqTimeout = nudTimeout.Value.ToInt32();
        // Surrounding spaces are trimmed before conversion. What ToInt32 returns for non-numeric
        // text is up to that extension.
        sysOptions.ZcZalbeRoDwId = txtCompanyId.Text.Trim().ToInt32();

        // Saves the whole options object, including values written earlier by the other tabs' save
        // buttons.
        OptionsHelper.SaveAllOptions();
        MessageBox.Show(MultiLanguage.Translate("保存成功！"));
    }



    /// <summary>
    /// 测试远程平台是否连接成功
    /// </summary>
    private void btnPlatTest_Click(object sender, EventArgs e)
    {
        // Platforms are matched by substring of the selected caption, in this order, and the first
        // match returns. Only the first branch and the final fallback contact anything over the
        // network.
        if (cobCallPlatform.Text.Contains("五家渠电铝"))
        {
            string msg = string.Empty;
            UpLoadDgzcData cData = new UpLoadDgzcData();
            // A false result means the login call itself failed. A true result with text in msg
            // means it ran but reported an error.
            if (!cData.LoginRegisterEx(out msg))
            {
                MessageBox.Show(MultiLanguage.Translate("网络连接测试失败！", "请查看日志排查错误！"));
                return;
            }
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(string.Format("{0} 错误信息: {1} !", MultiLanguage.Translate("测试链接五家渠地磅调用平台发生异常"), msg));
                return;
            }
            // Success on this platform ends without any message box.
            return;
        }

        //通用调用平台链接测试
        if (cobCallPlatform.Text.Contains("通用调用平台模式"))
        {
            // The generic mode and the four platforms below report success at once, without
            // contacting a server.
            MessageBox.Show(MultiLanguage.Translate("网络连接测试成功！", "测试链接成功！"));
            return;
        }

        if (cobCallPlatform.Text.Contains("重庆地材中心调用系统"))
        {
            MessageBox.Show("测试链接成功！");
            return;
        }
        if (cobCallPlatform.Text.Contains("广东远铸物联信息调用系统"))
        {
            MessageBox.Show("测试链接成功！");
            return;
        }

        if (cobCallPlatform.Text.Contains("内蒙通威公共服务地磅调用平台"))
        {
            MessageBox.Show("测试链接成功！");
            return;
        }

        if (cobCallPlatform.Text.Contains("集团固废地磅调用平台"))
        {
            MessageBox.Show("测试链接成功！");
            return;
        }

        //其他平台测试服务地址是否可访问
        if (frmMain.IsWebServiceOnline(txtConnURLPath.Text))
        {
            MessageBox.Show(MultiLanguage.Translate("网络连接测试成功！"));
            return;
        }
        MessageBox.Show(MultiLanguage.Translate("网络连接测试失败！"));
    }
    #endregion
    /// <summary>
    /// 调用平台模块设置界面，切换显示相应UI控件
    /// </summary>
    private void cobCallPlatform_SelectIndexChanged(int index)
    {
        // Each case changes only the controls it names. The others keep the state from
        // ResetCallPlatformControls, which the event handler runs just before this method.
        switch (index)
        {
            // Indices 4 and 6 show the user name and password fields and hide the local picture
            // path and authority id.
            case 4:
            case 6:
                lblUserName.Visible = true;
                txtUserName.Visible = true;
                lblPassword.Visible = true;
                txtPassword.Visible = true;
                txtLocalPicUrl.Visible = false;
                lblLocalPicUrl.Visible = false;
                lblAuthorityId.Visible = false;
                txtAuthorityId.Visible = false;
                break;
            // Index 2, the generic mode, shows the local picture path and the authority id instead
            // of the credentials.
            case 2:
                lblUserName.Visible = false;
                txtUserName.Visible = false;
                lblPassword.Visible = false;
                txtPassword.Visible = false;
                txtLocalPicUrl.Visible = true;
                lblLocalPicUrl.Visible = true;
                lblAuthorityId.Visible = true;
                txtAuthorityId.Visible = true;
                break;
            case 12:
            case 14:
                // With no cloud platform text the method returns here. That return also skips the
                // groupBox16 and txtCompanyId lines at the end.
                if (cbCloudPlatform.Text == string.Empty)
                {
                    return;
                }
                // lblStationName exists only after CreateDordadorControls has run, which happens
                // when the cloud platform index is 0. That is why the check comes first.
                if (cbCloudPlatform.SelectedIndex == 0)
                {
                    lblStationName.Visible = false;
                    txtStationName.Visible = false;
                }
                // These platforms keep only the address, the station id and the authority id
                // visible among these fields.
                txtConnURLPathFile.Visible = false;
                lblConnURLPathFile.Visible = false;
                txtStation.Visible = false;
                lblStation.Visible = false;
                txtLaneNum.Visible = false;
                lblLaneNum.Visible = false;
                lblPrefixCode.Visible = false;
                txtPrefixCode.Visible = false;
                txtUserName.Visible = false;
                lblUserName.Visible = false;
                txtPassword.Visible = false;
                lblPassword.Visible = false;
                txtStationId.Visible = true;
                lblStationId.Visible = true;
                lblAuthorityId.Visible = true;
                txtAuthorityId.Visible = true;
                break;
            // Index 16 changes captions only, so visibility stays as the reset left it.
            case 16:
                lblConnURLPathFile.Text = "服务调用地址";
                lblStationId.Text = "档案服务地址";
                lblStation.Text = "电子站号";
                lblLaneNum.Text = "车道编号";
                lblLocalPicUrl.Text = "磅房编号";
                lblUserName.Text = "用户名";
                lblPassword.Text = "车辆称重服务调用地址";
                // A null PasswordChar shows the text in plain form, because this box holds a
                // service address for this platform.
                txtPassword.PasswordChar = '\0';
                lblPrefixCode.Text = "操作密码";
                lblAuthorityId.Text = "服务地址";
                break;
            // Index 13 hides most fields and gives new captions to the prefix, authorize-id,
            // station-id and station boxes. txtCompanyId is hidden here and again by the last line
            // of this method.
            case 13:
                lblUserName.Visible = false;
                txtUserName.Visible = false;
                lblPassword.Visible = false;
                txtPassword.Visible = false;
                txtConnURLPathFile.Visible = false;
                lblLocalPicUrl.Visible = false;
                txtLocalPicUrl.Visible = false;
                txtCompanyId.Visible = false;
                lblConnURLPathFile.Visible = false;
                lblFileUploadUrl.Visible = false;
                txtFileUploadUrl.Visible = false;
                lblAuthorityId.Visible = false;
                txtAuthorityId.Visible = false;
                lblPrefixCode.Text = "档案服务地址";
                lblAuthorizeId.Text = "获取信息地址";
                lblStationId.Text = "站点编号";
                lblStation.Text = "卡片编号";
                break;
            // Index 15 relabels the fields and also hides the timeout and the picture and video
            // upload check boxes.
            case 15:
                lblConnURLPath.Text = "接口地址";
                lblConnURLPathFile.Text = "端口";
                lblStationId.Text = "企业编号";
                lblStation.Text = "磅房名称";
                lblLocalPicUrl.Text = "本地图片地址";
                lblPrefixCode.Text = "地磅名称";
                lblUserName.Visible = false;
                txtUserName.Visible = false;
                lblPassword.Visible = false;
                txtPassword.Visible = false;
                lblAuthorityId.Visible = false;
                txtAuthorityId.Visible = false;
                lblTimeout.Visible = false;
                nudTimeout.Visible = false;
                ckbIsUploadPicture.Visible = false;
                ckbIsUploadVideo.Visible = false;
                break;
            // Index 18 relabels the station as a measuring point and hides the credential,
            // picture-path and authority fields.
            case 18:
                lblStation.Text = "计量点";
                txtUserName.Visible = false;
                lblUserName.Visible = false;
                txtPassword.Visible = false;
                lblPassword.Visible = false;
                txtLocalPicUrl.Visible = false;
                lblLocalPicUrl.Visible = false;
                lblAuthorityId.Visible = false;
                txtAuthorityId.Visible = false;
                break;
            case 19:
                lblConnURLPath.Text = "接口服务地址";
                lblConnURLPathFile.Text = "文件服务地址";
                lblStationId.Text = "单位编号";
                lblStation.Text = "计量点名称";
                txtLaneNum.Visible = false;
                lblLaneNum.Visible = false;
                lblAuthorityId.Text = "令牌";
                // The token field takes the place of the hidden lane-number row by copying that
                // row's positions.
                lblAuthorityId.Location = lblLaneNum.Location;
                txtAuthorityId.Location = txtLaneNum.Location;
                lblLocalPicUrl.Visible = false;
                txtLocalPicUrl.Visible = false;
                lblUserName.Visible = true;
                txtUserName.Visible = true;
                lblPassword.Visible = true;
                txtPassword.Visible = true;
                lblPrefixCode.Text = "客户端ID";
                lblAuthorizeId.Visible = false;
                txtAuthorizeId.Visible = false;
                lblFileUploadMode.Visible = false;
                rbtFtp.Visible = false;
                rbtFile.Visible = false;
                lblFileUploadUrl.Visible = false;
                txtFileUploadUrl.Visible = false;
                lblWeighingUrl.Text = "称重数据地址";
                lblOutVehicleUrl.Text = "出场数据地址";
                lblSendHeartbeatUrl.Text = "心跳数据地址";
                break;
            // Every index without its own case, for example 0 or 1, hides the credentials, the
            // local picture path and the authority id.
            default:
                lblUserName.Visible = false;
                txtUserName.Visible = false;
                lblPassword.Visible = false;
                txtPassword.Visible = false;
                txtLocalPicUrl.Visible = false;
                lblLocalPicUrl.Visible = false;
                lblAuthorityId.Visible = false;
                txtAuthorityId.Visible = false;
                break;
        }
        // groupBox16 is shown only when the index is in this list. For example, index 10 shows it
        // and index 2 hides it.
        int[] aryToken = new int[] { 3, 8, 9, 10, 13, 14, 17, 18, 19, 20 };
        groupBox16.Visible = aryToken.Contains(index);
        // The company id box is shown only for index 10.
        txtCompanyId.Visible = index == 10 ? true : false;
    }

    /// <summary>
    /// 恢复调用平台区域控件的默认显示和标题
    /// </summary>
    private void ResetCallPlatformControls()
    {
        nudTimeout.Visible = true;
        lblTimeout.Visible = true;
        txtPrefixCode.Visible = true;
        lblPrefixCode.Visible = true;
        // This is overwritten right away by the aryToken test at the end of
        // cobCallPlatform_SelectIndexChanged.
        groupBox16.Visible = true;
        txtLocalPicUrl.Visible = true;
        lblLocalPicUrl.Visible = true;
        txtPassword.Visible = true;
        lblPassword.Visible = true;
        txtUserName.Visible = true;
        lblUserName.Visible = true;
        txtConnURLPathFile.Visible = true;
        lblConnURLPathFile.Visible = true;
        txtAuthorityId.Visible = true;
        lblAuthorityId.Visible = true;
        ckbIsUploadVideo.Visible = true;
        ckbIsUploadData.Visible = true;
        ckbIsUploadPicture.Visible = true;
        txtLaneNum.Visible = true;
        lblLaneNum.Visible = true;
        txtStation.Visible = true;
        lblStation.Visible = true;
        txtStationId.Visible = true;
        lblStationId.Visible = true;
        txtConnURLPath.Visible = true;
        lblConnURLPath.Visible = true;
        lblConnURLPath.Text = "URL";
        lblConnURLPathFile.Text = "文件URL";
        lblStationId.Text = "站点ID";
        lblStation.Text = "站点位置";
        lblLaneNum.Text = "车道编号";
        lblPrefixCode.Text = "前缀码";
        lblAuthorizeId.Text = "授权码";
        lblLocalPicUrl.Text = "本地图片路径";
    }


    #region 远程汽车衡管理
    /// <summary>
    /// Replaced on every click of the MQTT test button and handed to the test dialog.
    /// </summary>
    private MqttHelper mqttHelper = null;
    /// <summary>
    /// Id of the device row last clicked in the grid. While it is 0, the edit button refuses to
    /// save.
    /// </summary>
    private int _selectedId = 0;
    /// <summary>
    /// 创建表格列
    /// </summary>
    private void LoadMqttDevices()
    {
        // With auto-generation off, the grid shows only the columns built below and hides any
        // other entity properties.
        deviceGrid.AutoGenerateColumns = false;
        deviceGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        //创建表格列
        List<ColumnModel> lstModel = new List<ColumnModel>();
        lstModel.Add(new ColumnModel { ExcelColumn = "序号", Width = 60, Column = "Id", DataType = typeof(int) });
        lstModel.Add(new ColumnModel { ExcelColumn = "启用", Width = 100, Column = "F_Enable", DataType = typeof(string) });
        lstModel.Add(new ColumnModel { ExcelColumn = "地磅名称", Width = 100, Column = "DeviceName", DataType = typeof(string) });
        lstModel.Add(new ColumnModel { ExcelColumn = "间隔秒数", Width = 100, Column = "Senonds", DataType = typeof(decimal) });
        lstModel.Add(new ColumnModel { ExcelColumn = "监听主题", Width = 150, Column = "Topic", DataType = typeof(string) });
        lstModel.Add(new ColumnModel { ExcelColumn = "主题类型", Width = 150, Column = "TopicType", DataType = typeof(string) });
        lstModel.Add(new ColumnModel { ExcelColumn = "地磅编号", Width = 100, Column = "DeviceId", DataType = typeof(string) });

        // Clearing first matters because this runs on every switch to the MQTT tab, and without it
        // the columns would pile up.
        deviceGrid.Columns.Clear();
        for (int i = 0; i < lstModel.Count; i++)
        {
            DataGridViewTextBoxColumn dgvtbCol = new DataGridViewTextBoxColumn();
            dgvtbCol.Width = lstModel[i].Width;
            dgvtbCol.HeaderText = lstModel[i].ExcelColumn;
            dgvtbCol.DataPropertyName = lstModel[i].Column;
            // Each column's Name equals its property name, so DeviceGrid_CellClick and the delete
            // handler can read the id through Cells["Id"].
            dgvtbCol.Name = lstModel[i].Column;
            dgvtbCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            deviceGrid.Columns.Add(dgvtbCol);
        }
        LoadGridView();
    }

    /// <summary>
    /// 绑定表格数据
    /// </summary>
    private void LoadGridView()
    {
        var bll = MqttDeviceBLL.Instance;
        // The Id > 0 filter returns every stored row with a positive id.
        var lst = bll.GetList(x => x.Id > 0);
        // Binding replaces the previous list, so each call shows the current table contents.
        deviceGrid.DataSource = lst;
    }

    /// <summary>
    /// 启用远程汽车衡功能
    /// </summary>
    private void BtnPlatSave_Click(object sender, EventArgs e)
    {
        // Saves the broker settings only. Device rows are saved separately through SaveMqttDevice.
        sysOptions.MqttEnable = chkMqttEnable.Checked;
        sysOptions.MqttUrl = txtIp.Text;
        sysOptions.MqttPort = txtPort.Text.ToInt32();
        sysOptions.MqttUserName = txtMqttUserName.Text;
        sysOptions.MqttPassword = txtMqttPassword.Text;
        sysOptions.MqttPictureUrl = txtPictureUrl.Text;
        OptionsHelper.SaveAllOptions();
        MessageBox.Show(MultiLanguage.Translate("保存成功！"));

    }
    /// <summary>
    /// 连接远程汽车衡桥
    /// </summary>
    private void BtnPlatTest_Click(object sender, EventArgs e)
    {
        // Built from the current text boxes rather than the saved options, so a connection can be
        // tried before saving.
        mqttHelper = new MqttHelper();
        mqttHelper.Ip = txtIp.Text.Trim();
        // 1883 is passed as the second argument, which is the standard MQTT port.
        mqttHelper.Port = Utils.StrToInt(txtPort.Text.Trim(), 1883);
        mqttHelper.UserName = txtMqttUserName.Text.Trim();
        mqttHelper.Password = txtMqttPassword.Text.Trim();
        // The client id uses the saved lane number, not txtLaneNum. For example, a saved LaneNum
        // of "2" gives "平台地磅_2".
        mqttHelper.ClientId = "平台地磅_" + sysOptions.LaneNum;

        // Shown modally, so this form waits until the test dialog closes.
        var frm = new MqttTestForm(mqttHelper);
        frm.Text = "远程汽车衡列表";
        frm.ShowDialog();
    }

    #region 远程汽车衡
    /// <summary>
    /// 选项卡切换
    /// </summary>
    private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
        var tab = tabControl1.SelectedTab;
        // The tab is matched by its caption, not its index, so the columns and rows are loaded
        // only when that exact text is selected.
        if (tab.Text == "远程汽车衡")
        {
            LoadMqttDevices();
        }
    }
    /// <summary>
    /// 添加记录
    /// </summary>
    private void BtnPlatSave_Click_2(object sender, EventArgs e)
    {
        // Passing 0 adds a new row. The grid is reloaded afterwards even when validation stopped
        // the save.
        SaveMqttDevice(0);
        LoadGridView();
    }
    /// <summary>
    /// 选中当前记录
    /// </summary>
    private void DeviceGrid_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        // No current row means an empty grid or no selection, so the editor fields keep their
        // values.
        if (deviceGrid.CurrentRow == null)
        {
            return;
        }
        var id = deviceGrid.Rows[deviceGrid.CurrentRow.Index].Cells["Id"].Value.ToInt32();
        var bll = MqttDeviceBLL.Instance;
        // The record is read again from the BLL rather than from the grid cells, so the editor
        // shows the stored values.
        var _entity = bll.Get(g => g.Id == id);
        if (_entity != null)
        {
            txtDeviceId.Text = _entity.DeviceId;
            txtDeviceName.Text = _entity.DeviceName;
            txtTopic.Text = _entity.Topic;
            txtTopicType.Text = _entity.TopicType;
            // Comparing with true leaves the box unchecked unless the stored flag is true.
            chkFEnable.Checked = _entity.F_Enable == true;
            txtSenonds.Text = _entity.Senonds;
            // Remembered so that the edit button saves over this row.
            _selectedId = _entity.Id;
        }
    }
    /// <summary>
    /// 删除记录
    /// </summary>
    private void BtnPlatSave_Click_3(object sender, EventArgs e)
    {
        if (deviceGrid.CurrentRow == null)
        {
            return;
        }

        // Cancel aborts. Only OK goes on to delete the current row.
        if (MessageBox.Show(MultiLanguage.Translate("确定删除选中记录", "删除"), "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
        {
            return;
        }

        var id = deviceGrid.Rows[deviceGrid.CurrentRow.Index].Cells["Id"].Value.ToInt32();
        var bll = MqttDeviceBLL.Instance;
        var s = bll.Delete(g => g.Id == id);
        // A positive count means at least one row was deleted, and only then is the grid reloaded.
        if (s > 0)
        {
            LoadGridView();
            MessageBox.Show(MultiLanguage.Translate("删除记录成功", "删除数据"));
        }
        else
        {
            MessageBox.Show(MultiLanguage.Translate("删除记录失败", "删除数据"));
        }
    }
    /// <summary>
    /// 保存到后台
    /// </summary>
    public void SaveMqttDevice(int id)
    {
        // Every field comes from the editor controls. The interval stays text, for example the
        // designer default "5".
        var _entity = new MqttDeviceEntity
        {
            DeviceId = txtDeviceId.Text,
            DeviceName = txtDeviceName.Text,
            Topic = txtTopic.Text,
            TopicType = txtTopicType.Text,
            F_Enable = chkFEnable.Checked,
            Senonds = txtSenonds.Text,
        };
        // At least one of topic or topic type must be filled in. An empty topic with topic type
        // "weight" passes, but two empty boxes stop the save.
        if (_entity.Topic.IsEmpty() && _entity.TopicType.IsEmpty())
        {
            MessageBox.Show("请设置监听主题或主题类型");
            return;
        }

        // The same call serves the add button, which passes 0, and the edit button, which passes
        // _selectedId. Both report the result with the add message.
        if (MqttDeviceBLL.Instance.Save(_entity, id) > 0)
        {
            MessageBox.Show("添加记录成功！");
            return;
        }

        MessageBox.Show("添加记录失败！");
    }
    /// <summary>
    /// 修改记录
    /// </summary>
    private void BtnPlatSave_Click_4(object sender, EventArgs e)
    {
        // Nothing has been picked from the grid since the form opened, so there is no row to
        // update.
        if (_selectedId == 0)
        {
            MessageBox.Show("请选择表格记录");
            return;
        }

        SaveMqttDevice(_selectedId);
    }

    #endregion
    #endregion

    #region 模块设置时，根据不同称重模块切换不同界面
    private void CobCallPlatform_SelectedIndexChanged(object sender, EventArgs e)
    {
        int index = cobCallPlatform.SelectedIndex;
        // The reset must come first, because each case of the next call changes only some controls
        // and relies on the defaults for the rest.
        ResetCallPlatformControls();
        cobCallPlatform_SelectIndexChanged(index);
    }

    #endregion

    #region 其他

    private void btnTestConnect_Click(object sender, EventArgs e)
    {
        string mpd = string.Empty;
        // Index 0 probes txtPath, which exists only after CreateDordadorControls has run. Index 1
        // reports success without a network call, and any other index shows nothing.
        switch (cbCloudPlatform.SelectedIndex)
        {
            case 0:
                mpd = txtPath.Text;
                if (frmMain.IsWebServiceOnline(mpd))
                {
                    MessageBox.Show(MultiLanguage.Translate("网络连接测试成功！"));
                    return;
                }
                MessageBox.Show(MultiLanguage.Translate("网络连接测试失败！"));
                return;
            case 1:
                MessageBox.Show(MultiLanguage.Translate("网络连接测试成功！"));
                return;
        }
    }

    /// <summary>
    /// 保存参数
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        // The platform caption is saved even when no platform is selected. In that case neither
        // case below runs and only the caption changes.
        sysOptions.CloudUploadPlatform = cbCloudPlatform.Text;
        // Each case reads only the controls built for that index, which exist because selecting
        // the index built them.
        switch (cbCloudPlatform.SelectedIndex)
        {
            case 0:
                sysOptions.DordadorEnable = chkDordadorEnable.Checked;
                sysOptions.DordadorReUpload = chkReUpload.Checked;//是否续传
                // Text is converted with the ToInt32 extension. Non-numeric text gives whatever
                // that extension returns for it.
                sysOptions.DordadorReUploadTime = txtReUploadTime.Text.ToInt32(); //续传时间
                sysOptions.StationName = txtStationName.Text;
                sysOptions.DordadorURL = txtPath.Text;
                sysOptions.DordadorImageURL = txtImagesPath.Text;
                sysOptions.DordadorStationId = txtZbh.Text;
                sysOptions.DordadorUserName = txtDordadorUserName.Text;
                sysOptions.DordadorPassword = txtDordadorPassword.Text;
                sysOptions.DordadorUpLoadData = ckbDordadorIsUploadData.Checked;
                sysOptions.DordadorUpLoadPicture = ckbDordadorIsUploadPicture.Checked;
                sysOptions.DordadorUpLoadVideo = ckbDordadorIsUploadVideo.Checked;
                break;
            case 1://珠海地上衡
                sysOptions.ZhuhaiUpdUrl = txtZhuhaiUpdUrl.Text;
                sysOptions.ZhuhaiWeighingUrl = txtZhuhaiWeighingUrl.Text;
                sysOptions.ZhuhaiOutVehicleUrl = txtZhuhaiOutVehicleUrl.Text;
                sysOptions.ZhuhaiSendHeartbeatUrl = txtZhuhaiSendHeartbeatUrl.Text;
                sysOptions.ZhuhaiUpLoadData = ckbZhuhaiIsUploadData.Checked;
                sysOptions.ZhuhaiUpLoadPicture = ckbZhuhaiIsUploadPicture.Checked;
                sysOptions.ZhuhaiUpLoadVideo = ckbZhuhaiIsUploadVideo.Checked;
                break;
        }
        // Saves the whole options object, including the call-platform and camera values held in
        // memory.
        OptionsHelper.SaveAllOptions();
        MessageBox.Show(MultiLanguage.Translate("保存成功！"));
    }

    /// <summary>
    /// 文件上传方式切换时显示或隐藏文件上传地址
    /// </summary>
    private void rbtFtp_CheckedChanged(object sender, EventArgs e)
    {
        // Both radio buttons are wired here, so a single switch runs this twice with the same
        // result. The address box shows only in file mode.
        lblFileUploadUrl.Visible = !rbtFtp.Checked;
        txtFileUploadUrl.Visible = !rbtFtp.Checked;
    }

    /// <summary>
    /// 创建智能地衡参数控件
    /// </summary>
    private void CreateDordadorControls()
    {
        // Every control is created again on each call. cbCloudPlatform_SelectIndexChanged has
        // already removed and disposed the previous set, so the fields now point at fresh
        // controls.
        txtImagesPath = new TextBox();
        lblImagesPath = new Label();
        txtReUploadTime = new TextBox();
        ckbDordadorIsUploadVideo = new CheckBox();
        ckbDordadorIsUploadData = new CheckBox();
        ckbDordadorIsUploadPicture = new CheckBox();
        chkReUpload = new CheckBox();
        chkDordadorEnable = new CheckBox();
        txtDordadorPassword = new TextBox();
        lblDordadorPassword = new Label();
        txtDordadorUserName = new TextBox();
        lblDordadorUserName = new Label();
        txtZbh = new TextBox();
        lblZbh = new Label();
        txtStationName = new TextBox();
        lblStationName = new Label();
        txtPath = new TextBox();
        lblPath = new Label();
        txtImagesPath.Location = new Point(77, 156);
        txtImagesPath.Name = "txtImagesPath";
        txtImagesPath.Size = new Size(267, 21);
        txtImagesPath.TabIndex = 33;
        lblImagesPath.AutoSize = true;
        lblImagesPath.Location = new Point(18, 160);
        lblImagesPath.Name = "lblImagesPath";
        lblImagesPath.Size = new Size(47, 12);
        lblImagesPath.TabIndex = 32;
        lblImagesPath.Text = "图片URL";
        txtReUploadTime.Location = new Point(205, 73);
        txtReUploadTime.Name = "txtReUploadTime";
        txtReUploadTime.Size = new Size(46, 21);
        txtReUploadTime.TabIndex = 31;
        ckbDordadorIsUploadVideo.AutoSize = true;
        ckbDordadorIsUploadVideo.Location = new Point(201, 342);
        // The name differs from the field name, and the Zhuhai set uses the same names. Only one
        // set is in the group at a time, and the removal loop keeps controls by name only for the
        // four designer controls.
        ckbDordadorIsUploadVideo.Name = "chkUploadVideo";
        ckbDordadorIsUploadVideo.Size = new Size(72, 16);
        ckbDordadorIsUploadVideo.TabIndex = 30;
        ckbDordadorIsUploadVideo.Text = "上传视频";
        ckbDordadorIsUploadVideo.UseVisualStyleBackColor = true;
        ckbDordadorIsUploadData.AutoSize = true;
        ckbDordadorIsUploadData.Location = new Point(25, 342);
        ckbDordadorIsUploadData.Name = "ckbDordadorIsUploadData";
        ckbDordadorIsUploadData.Size = new Size(72, 16);
        ckbDordadorIsUploadData.TabIndex = 29;
        ckbDordadorIsUploadData.Text = "上传数据";
        ckbDordadorIsUploadData.UseVisualStyleBackColor = true;
        ckbDordadorIsUploadPicture.AutoSize = true;
        ckbDordadorIsUploadPicture.Location = new Point(113, 342);
        ckbDordadorIsUploadPicture.Name = "chkUploadPicture";
        ckbDordadorIsUploadPicture.Size = new Size(72, 16);
        ckbDordadorIsUploadPicture.TabIndex = 28;
        ckbDordadorIsUploadPicture.Text = "上传图片";
        ckbDordadorIsUploadPicture.UseVisualStyleBackColor = true;
        chkReUpload.AutoSize = true;
        chkReUpload.Location = new Point(86, 78);
        chkReUpload.Margin = new Padding(2);
        chkReUpload.Name = "chkReUpload";
        chkReUpload.Size = new Size(114, 16);
        chkReUpload.TabIndex = 13;
        chkReUpload.Text = "启用续传(分钟)";
        chkReUpload.UseVisualStyleBackColor = true;
        chkDordadorEnable.AutoSize = true;
        chkDordadorEnable.Location = new Point(19, 78);
        chkDordadorEnable.Name = "chkDordadorEnable";
        chkDordadorEnable.Size = new Size(48, 16);
        chkDordadorEnable.TabIndex = 10;
        chkDordadorEnable.Text = "启用";
        chkDordadorEnable.UseVisualStyleBackColor = true;
        txtDordadorPassword.Location = new Point(77, 307);
        txtDordadorPassword.Name = "txtDordadorPassword";
        // The password box masks its input with this character.
        txtDordadorPassword.PasswordChar = '●';
        txtDordadorPassword.Size = new Size(267, 21);
        txtDordadorPassword.TabIndex = 9;
        lblDordadorPassword.AutoSize = true;
        lblDordadorPassword.Location = new Point(32, 311);
        lblDordadorPassword.Name = "lblDordadorPassword";
        lblDordadorPassword.Size = new Size(29, 12);
        lblDordadorPassword.TabIndex = 8;
        lblDordadorPassword.Text = "密码";
        txtDordadorUserName.Location = new Point(77, 268);
        txtDordadorUserName.Name = "txtDordadorUserName";
        txtDordadorUserName.Size = new Size(267, 21);
        txtDordadorUserName.TabIndex = 7;
        lblDordadorUserName.AutoSize = true;
        lblDordadorUserName.Location = new Point(25, 272);
        lblDordadorUserName.Name = "lblDordadorUserName";
        lblDordadorUserName.Size = new Size(41, 12);
        lblDordadorUserName.TabIndex = 6;
        lblDordadorUserName.Text = "用户名";
        txtZbh.Location = new Point(77, 231);
        txtZbh.Name = "txtZbh";
        txtZbh.Size = new Size(267, 21);
        txtZbh.TabIndex = 5;
        lblZbh.AutoSize = true;
        lblZbh.Location = new Point(17, 235);
        lblZbh.Name = "lblZbh";
        lblZbh.Size = new Size(53, 12);
        lblZbh.TabIndex = 4;
        lblZbh.Text = "站点编号";
        txtStationName.Location = new Point(77, 193);
        txtStationName.Name = "txtStationName";
        txtStationName.Size = new Size(267, 21);
        txtStationName.TabIndex = 3;
        lblStationName.AutoSize = true;
        lblStationName.Location = new Point(17, 197);
        lblStationName.Name = "lblStationName";
        lblStationName.Size = new Size(53, 12);
        lblStationName.TabIndex = 2;
        lblStationName.Text = "站点名称";
        txtPath.Location = new Point(77, 118);
        txtPath.Name = "txtPath";
        txtPath.Size = new Size(267, 21);
        txtPath.TabIndex = 1;
        lblPath.AutoSize = true;
        lblPath.Location = new Point(35, 122);
        lblPath.Name = "lblPath";
        lblPath.Size = new Size(23, 12);
        lblPath.TabIndex = 0;
        lblPath.Text = "URL";
        // The controls are added to groupBox3 and stay there until the next cloud platform change
        // removes them.
        groupBox3.Controls.Add(txtImagesPath);
        groupBox3.Controls.Add(lblImagesPath);
        groupBox3.Controls.Add(txtReUploadTime);
        groupBox3.Controls.Add(ckbDordadorIsUploadVideo);
        groupBox3.Controls.Add(ckbDordadorIsUploadData);
        groupBox3.Controls.Add(ckbDordadorIsUploadPicture);
        groupBox3.Controls.Add(chkReUpload);
        groupBox3.Controls.Add(chkDordadorEnable);
        groupBox3.Controls.Add(txtDordadorPassword);
        groupBox3.Controls.Add(lblDordadorPassword);
        groupBox3.Controls.Add(txtDordadorUserName);
        groupBox3.Controls.Add(lblDordadorUserName);
        groupBox3.Controls.Add(txtZbh);
        groupBox3.Controls.Add(lblZbh);
        groupBox3.Controls.Add(txtStationName);
        groupBox3.Controls.Add(lblStationName);
        groupBox3.Controls.Add(txtPath);
        groupBox3.Controls.Add(lblPath);
        // The skin is applied again so the newly added controls get the form's styling.
        SkinManager.ApplySkin(this, true);
        // The values are loaded only after the controls exist and sit in the group, and each saved
        // value is read back from sysOptions.
        chkDordadorEnable.Checked = sysOptions.DordadorEnable;
        chkReUpload.Checked = sysOptions.DordadorReUpload;
        txtPath.Text = sysOptions.DordadorURL;
        txtImagesPath.Text = sysOptions.DordadorImageURL;
        txtDordadorUserName.Text = sysOptions.DordadorUserName;
        txtDordadorPassword.Text = sysOptions.DordadorPassword;
        txtZbh.Text = sysOptions.DordadorStationId;
        txtStationName.Text = sysOptions.StationName;
        // Shown as text and parsed back with ToInt32 by btnSave_Click.
        txtReUploadTime.Text = sysOptions.DordadorReUploadTime.ToString();
        ckbDordadorIsUploadData.Checked = sysOptions.DordadorUpLoadData;
        ckbDordadorIsUploadPicture.Checked = sysOptions.DordadorUpLoadPicture;
        ckbDordadorIsUploadVideo.Checked = sysOptions.DordadorUpLoadVideo;
    }

    /// <summary>
    /// 创建珠海地上衡参数控件
    /// </summary>
    private void CreateZhuhaiControls()
    {
        // Same pattern as the Dordador set: create the controls, lay them out, add them to
        // groupBox3, apply the skin, then fill them from sysOptions.
        txtZhuhaiUpdUrl = new TextBox();
        lblZhuhaiUpdUrl = new Label();
        txtZhuhaiWeighingUrl = new TextBox();
        lblZhuhaiWeighingUrl = new Label();
        txtZhuhaiOutVehicleUrl = new TextBox();
        lblZhuhaiOutVehicleUrl = new Label();
        txtZhuhaiSendHeartbeatUrl = new TextBox();
        lblZhuhaiSendHeartbeatUrl = new Label();
        ckbZhuhaiIsUploadVideo = new CheckBox();
        ckbZhuhaiIsUploadData = new CheckBox();
        ckbZhuhaiIsUploadPicture = new CheckBox();
        txtZhuhaiWeighingUrl.Location = new Point(85, 156);
        txtZhuhaiWeighingUrl.Name = "txtZhuhaiWeighingUrl";
        txtZhuhaiWeighingUrl.Size = new Size(267, 21);
        txtZhuhaiWeighingUrl.TabIndex = 33;
        lblZhuhaiWeighingUrl.AutoSize = true;
        lblZhuhaiWeighingUrl.Location = new Point(10, 160);
        lblZhuhaiWeighingUrl.Name = "lblZhuhaiWeighingUrl";
        lblZhuhaiWeighingUrl.Size = new Size(47, 12);
        lblZhuhaiWeighingUrl.TabIndex = 32;
        lblZhuhaiWeighingUrl.Text = "称重地址";
        ckbZhuhaiIsUploadVideo.AutoSize = true;
        ckbZhuhaiIsUploadVideo.Location = new Point(201, 342);
        ckbZhuhaiIsUploadVideo.Name = "chkUploadVideo";
        ckbZhuhaiIsUploadVideo.Size = new Size(72, 16);
        ckbZhuhaiIsUploadVideo.TabIndex = 30;
        ckbZhuhaiIsUploadVideo.Text = "上传视频";
        ckbZhuhaiIsUploadVideo.UseVisualStyleBackColor = true;
        ckbZhuhaiIsUploadData.AutoSize = true;
        ckbZhuhaiIsUploadData.Location = new Point(25, 342);
        ckbZhuhaiIsUploadData.Name = "ckbZhuhaiIsUploadData";
        ckbZhuhaiIsUploadData.Size = new Size(72, 16);
        ckbZhuhaiIsUploadData.TabIndex = 29;
        ckbZhuhaiIsUploadData.Text = "上传数据";
        ckbZhuhaiIsUploadData.UseVisualStyleBackColor = true;
        ckbZhuhaiIsUploadPicture.AutoSize = true;
        ckbZhuhaiIsUploadPicture.Location = new Point(113, 342);
        ckbZhuhaiIsUploadPicture.Name = "chkUploadPicture";
        ckbZhuhaiIsUploadPicture.Size = new Size(72, 16);
        ckbZhuhaiIsUploadPicture.TabIndex = 28;
        ckbZhuhaiIsUploadPicture.Text = "上传图片";
        ckbZhuhaiIsUploadPicture.UseVisualStyleBackColor = true;
        txtZhuhaiSendHeartbeatUrl.Location = new Point(85, 231);
        txtZhuhaiSendHeartbeatUrl.Name = "txtZhuhaiSendHeartbeatUrl";
        txtZhuhaiSendHeartbeatUrl.Size = new Size(267, 21);
        txtZhuhaiSendHeartbeatUrl.TabIndex = 5;
        lblZhuhaiSendHeartbeatUrl.AutoSize = true;
        lblZhuhaiSendHeartbeatUrl.Location = new Point(10, 235);
        lblZhuhaiSendHeartbeatUrl.Name = "lblZhuhaiSendHeartbeatUrl";
        lblZhuhaiSendHeartbeatUrl.Size = new Size(53, 12);
        lblZhuhaiSendHeartbeatUrl.TabIndex = 4;
        lblZhuhaiSendHeartbeatUrl.Text = "心跳地址";
        txtZhuhaiOutVehicleUrl.Location = new Point(85, 193);
        txtZhuhaiOutVehicleUrl.Name = "txtZhuhaiOutVehicleUrl";
        txtZhuhaiOutVehicleUrl.Size = new Size(267, 21);
        txtZhuhaiOutVehicleUrl.TabIndex = 3;
        lblZhuhaiOutVehicleUrl.AutoSize = true;
        lblZhuhaiOutVehicleUrl.Location = new Point(10, 197);
        lblZhuhaiOutVehicleUrl.Name = "lblZhuhaiOutVehicleUrl";
        lblZhuhaiOutVehicleUrl.Size = new Size(53, 12);
        lblZhuhaiOutVehicleUrl.TabIndex = 2;
        lblZhuhaiOutVehicleUrl.Text = "出场地址";
        txtZhuhaiUpdUrl.Location = new Point(85, 118);
        txtZhuhaiUpdUrl.Name = "txtZhuhaiUpdUrl";
        txtZhuhaiUpdUrl.Size = new Size(267, 21);
        txtZhuhaiUpdUrl.TabIndex = 1;
        lblZhuhaiUpdUrl.AutoSize = true;
        lblZhuhaiUpdUrl.Location = new Point(18, 122);
        lblZhuhaiUpdUrl.Name = "lblZhuhaiUpdUrl";
        lblZhuhaiUpdUrl.Size = new Size(23, 12);
        lblZhuhaiUpdUrl.TabIndex = 0;
        lblZhuhaiUpdUrl.Text = "URL";
        groupBox3.Controls.Add(txtZhuhaiUpdUrl);
        groupBox3.Controls.Add(lblZhuhaiUpdUrl);
        groupBox3.Controls.Add(txtZhuhaiWeighingUrl);
        groupBox3.Controls.Add(lblZhuhaiWeighingUrl);
        groupBox3.Controls.Add(txtZhuhaiOutVehicleUrl);
        groupBox3.Controls.Add(lblZhuhaiOutVehicleUrl);
        groupBox3.Controls.Add(txtZhuhaiSendHeartbeatUrl);
        groupBox3.Controls.Add(lblZhuhaiSendHeartbeatUrl);
        groupBox3.Controls.Add(ckbZhuhaiIsUploadVideo);
        groupBox3.Controls.Add(ckbZhuhaiIsUploadData);
        groupBox3.Controls.Add(ckbZhuhaiIsUploadPicture);
        // The skin is applied again for the new controls, as in CreateDordadorControls.
        SkinManager.ApplySkin(this, true);
        // These are the values btnSave_Click writes back when index 1 is selected.
        txtZhuhaiUpdUrl.Text = sysOptions.ZhuhaiUpdUrl;
        txtZhuhaiWeighingUrl.Text = sysOptions.ZhuhaiWeighingUrl;
        txtZhuhaiOutVehicleUrl.Text = sysOptions.ZhuhaiOutVehicleUrl;
        txtZhuhaiSendHeartbeatUrl.Text = sysOptions.ZhuhaiSendHeartbeatUrl;
        ckbZhuhaiIsUploadData.Checked = sysOptions.ZhuhaiUpLoadData;
        ckbZhuhaiIsUploadPicture.Checked = sysOptions.ZhuhaiUpLoadPicture;
        ckbZhuhaiIsUploadVideo.Checked = sysOptions.ZhuhaiUpLoadVideo;
    }


    #endregion
    #region 摄像机设置
    /// <summary>
    /// 摄像机参数设置
    /// </summary>
    private void LoadCameraSettings()
    {
        try
        {
            // Fills the camera tab from sysOptions. The try block keeps a failure here from ending
            // the form load.
            chkCameraEnabled.Checked = sysOptions.GDZCVideoEnabled;
            txtGDServerIp.Text = sysOptions.GDZCVideoNetIP;
            txtGDServerPort.Text = sysOptions.GDZCVideoNetPort.ToString();
            txtGDPointNo.Text = sysOptions.GDZCVideoPointNo;
            txtGDCardNo.Text = sysOptions.GDZCVideoCardNo;
            txtGDAuthId.Text = sysOptions.GDZCVideoAuthId;

            txtYingShiDeviceIp.Text = sysOptions.GDZCCameraIP;
            // The port is shown as text. btnCameraTestLogin_Click parses it as Int16, and the save
            // handler parses it with Utils.StrToInt.
            txtYingShiCameraIp.Text = sysOptions.GDZCCameraPort.ToString();
            txtYingShiUserName.Text = sysOptions.GDZCCameraLoginId;
            txtYingShiPassword.Text = sysOptions.CameraPwd;

            txtVideoUploadUrl.Text = sysOptions.VideoUploadUrl;

            var bll = SystemSettingsBLL.Instance;
            // Reads the single settings row that btnCameraSave_Click writes under the key
            // "YingShiCameraChannel".
            var lst = bll.Get(q => q.Options == ("YingShiCameraChannel"));
            if (lst != null)
            {
                // Rebuilds the saved choice without contacting the recorder, with Remarks as the
                // displayed key and the channel number as the value. For example, Remarks "通道 33
                // …" and 33 give that text with "33".
                var _cameraChannelModel = new KeyValuePair<string, string>(lst.Remarks, lst.@int.ToString());
                cmbVCNames.Items.Add(_cameraChannelModel);
                // Selects the one restored entry so that saving again without fetching channels
                // keeps it.
                cmbVCNames.SelectedIndex = 0;
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("硬盘录像机界面加载错误" + ex.ToString());
            MessageBox.Show("硬盘录像机界面加载错误");
        }
    }

    /// <summary>
    /// 测试摄像机网络通信
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCameraTestLogin_Click(object sender, EventArgs e)
    {
        try
        {
            // Passing false skips the channel-selection check, since channels are only listed
            // after this login.
            if (!CheckUIValue(false)) { return; }
            int lUserID = -1;
            uint byChanNum;

            //用户参数
            string DVRIPAddress = txtYingShiDeviceIp.Text.Trim();
            // Int16.Parse throws for numbers above 32767. CheckUIValue uses int.TryParse and lets
            // such a port through, so the catch below reports it as a failed login.
            Int16 DVRPortNumber = Int16.Parse(txtYingShiCameraIp.Text.Trim());
            string DVRUserName = txtYingShiUserName.Text.Trim();
            string DVRPassword = txtYingShiPassword.Text.Trim();
            CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
            // A negative user id means the login failed, and the SDK's last error code is shown.
            lUserID = CHCNetSDK.NET_DVR_Login_V30(DVRIPAddress, DVRPortNumber, DVRUserName, DVRPassword, ref DeviceInfo);
            if (lUserID < 0)
            {
                uint iErrCode = CHCNetSDK.NET_DVR_GetLastError();
                System.Windows.Forms.MessageBox.Show("登录摄像机失败, 错误号:" + iErrCode);
                return;
            }

            // The channel count combines a low byte and a high byte. For example, byIPChanNum 8
            // and byHighDChanNum 1 give 8 + 256 = 264, and 4 and 0 give 4.
            byChanNum = (uint)(DeviceInfo.byIPChanNum + DeviceInfo.byHighDChanNum * 256);

            //摄像头列表
            if (byChanNum > 0)
            {
                // Only a positive count fills the channel list, so with zero channels the list
                // keeps its earlier items.
                GetCameras(lUserID, byChanNum);
            }
            // The session is closed once the channel list has been read.
            CHCNetSDK.NET_DVR_Logout(lUserID);
        }
        catch (Exception ex)
        {
            LogHelper.Error("登录摄像机失败" + ex.ToString());
            MessageBox.Show("登录摄像机失败");
        }
    }

    /// <summary>
    /// 确认用户界面数据的有效性
    /// </summary>
    private bool CheckUIValue(bool full)
    {
        // The checks run in order, and the first failure shows a message, focuses that field and
        // returns false.
        if (string.IsNullOrWhiteSpace(txtYingShiDeviceIp.Text))
        {
            MessageBox.Show("请输入地衡系统服务器IP\n地衡系统使用的NVR");
            txtYingShiDeviceIp.Focus();
            return false;
        }
        int camera;
        // The port only has to parse as an int here, which is a wider range than the Int16 parse
        // used at login.
        if (!int.TryParse(txtYingShiCameraIp.Text.Trim(), out camera))
        {
            MessageBox.Show("摄像机端口号不正确，应该是数字");
            txtYingShiCameraIp.Focus();
            txtYingShiCameraIp.SelectAll();
            return false;
        }
        if (string.IsNullOrWhiteSpace(txtYingShiUserName.Text))
        {
            MessageBox.Show("请输入摄像机登录用户名");
            txtYingShiUserName.Focus();
            return false;
        }
        if (string.IsNullOrWhiteSpace(txtYingShiPassword.Text))
        {
            MessageBox.Show("请输入摄像机登录密码");
            txtYingShiPassword.Focus();
            return false;
        }
        // With full set to true, a channel must also be selected in cmbVCNames.
        if (full && this.cmbVCNames.SelectedItem == null)
        {
            MessageBox.Show("请选择一个摄像机通道号");
            return false;
        }
        return true;
    }

    /// <summary>
    /// 将摄像机通道添加到列表框里
    /// </summary>
    private void GetCameras(int lUserID, uint byChanNum)
    {
        // The SDK writes the configuration into unmanaged memory. The struct is copied into a
        // buffer of its own marshaled size, filled by the call, and then read back.
        CHCNetSDK.NET_DVR_IPPARACFG_V40 IPAccessCfg = new CHCNetSDK.NET_DVR_IPPARACFG_V40();

        uint dwSize = (uint)Marshal.SizeOf(IPAccessCfg);
        IntPtr ptrIpInfo = Marshal.AllocHGlobal((Int32)dwSize);
        Marshal.StructureToPtr(IPAccessCfg, ptrIpInfo, false);
        uint dwReturn = 0;
        // On failure the error code is shown and the list keeps its earlier items, because
        // Items.Clear runs only on success.
        if (!CHCNetSDK.NET_DVR_GetDVRConfig(lUserID, CHCNetSDK.NET_DVR_GET_IPPARACFG_V40, 0, ptrIpInfo, dwSize, ref dwReturn))
        {
            uint iErrCode = CHCNetSDK.NET_DVR_GetLastError();
            MessageBox.Show("获取通道列表失败,错误号:" + iErrCode);
        }
        else
        {
            IPAccessCfg = (CHCNetSDK.NET_DVR_IPPARACFG_V40)Marshal.PtrToStructure(ptrIpInfo, typeof(CHCNetSDK.NET_DVR_IPPARACFG_V40));
            int count;
            // At most 64 channels are listed. For example, a count of 264 lists 64 and a count of
            // 4 lists 4.
            uint iDChanNum = 64; //获取设备通道
            if (byChanNum < 64)
            {
                iDChanNum = byChanNum;
            }
            cmbVCNames.Items.Clear();

            for (count = 0; count < iDChanNum; count++)
            {

                // Channel numbers start at dwStartDChan. For example, a start of 33 numbers the
                // first entry 33.
                int dwChannel = count + (int)IPAccessCfg.dwStartDChan;
                byte[] IPInfo = IPAccessCfg.struIPDevInfo[count].struIP.sIpV4;
                // The IPv4 bytes are decoded with the system default encoding and the trailing
                // null padding is trimmed.
                string s1 = Encoding.Default.GetString(IPInfo).Trim('\0');
                string camera = string.Format("通道 {0} {1}", dwChannel, s1);

                // The key holds the displayed text and the value holds the channel number as text,
                // which matches the designer's DisplayMember "Key" and ValueMember "Value".
                KeyValuePair<string, string> cameraChannelModel = new KeyValuePair<string, string>(camera, dwChannel.ToString());
                cmbVCNames.Items.Add(cameraChannelModel);
            }
            // The first listed channel is selected, so saving right after fetching stores it.
            if (iDChanNum > 0)
            {
                cmbVCNames.SelectedIndex = 0;
            }
        }

        // Freed on both paths, because the buffer was allocated before the branch.
        Marshal.FreeHGlobal(ptrIpInfo);

    }

    /// <summary>
    /// 摄像机参数保存
    /// </summary>
    private void btnCameraSave_Click(object sender, EventArgs e)
    {
        try
        {
            sysOptions.GDZCVideoEnabled = chkCameraEnabled.Checked;
            sysOptions.GDZCVideoNetIP = txtGDServerIp.Text.Trim();
            // Utils.StrToInt is given 0 as the second argument for the video server port.
            sysOptions.GDZCVideoNetPort = Utils.StrToInt(txtGDServerPort.Text.Trim(), 0);
            sysOptions.GDZCVideoPointNo = txtGDPointNo.Text.Trim();
            sysOptions.GDZCVideoCardNo = txtGDCardNo.Text.Trim();
            sysOptions.GDZCVideoAuthId = txtGDAuthId.Text.Trim();

            sysOptions.GDZCCameraIP = txtYingShiDeviceIp.Text.Trim();
            // The camera port is saved through Utils.StrToInt with 0 as the second argument, not
            // through the Int16 parse used at login.
            sysOptions.GDZCCameraPort = Utils.StrToInt(txtYingShiCameraIp.Text.Trim(), 0);
            sysOptions.GDZCCameraLoginId = txtYingShiUserName.Text.Trim();
            sysOptions.CameraPwd = txtYingShiPassword.Text.Trim();

            sysOptions.VideoUploadUrl = txtVideoUploadUrl.Text.Trim();

            // Items are KeyValuePair<string, string> with Key as the display text and Value as the channel
            // number. dynamic reads them without a cast.
            dynamic deviceType = cmbVCNames.SelectedItem;
            int channel = 0;
            string updateId = string.Empty;
            if (deviceType != null)
            {
                // If the value does not parse, or nothing is selected, the channel stays 0 and the
                // remark stays empty.
                int.TryParse(deviceType.Value, out channel);
                updateId = deviceType.Key;
            }
            // The channel goes into the options object and also into the settings row below, which
            // LoadCameraSettings uses to rebuild the list entry.
            sysOptions.CameraChannel = channel;


            var entity = new SystemSettingsEntity
            {
                @int = channel,
                Remarks = updateId
            };
            // The key here must match the one LoadCameraSettings queries, or the saved channel
            // will not show on the next load.
            SystemSettingsBLL.Instance.Save(entity, "YingShiCameraChannel");

            OptionsHelper.SaveAllOptions();
            // The message says the settings take effect only after a restart.
            MessageBox.Show("保存设置成功,重启软件后生效！");
        }
        catch (Exception ex)
        {
            LogHelper.Error("硬盘录像机界面保存发生错误" + ex.ToString());
            MessageBox.Show("保存摄像机参数发生异常");
        }
    }
    #endregion

    #region 窗体设计
    /// <summary>
    /// Component container used by the designer pattern. It is disposed together with the form when
    /// it is not null.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Disposes the component container only on an explicit dispose, then lets Form dispose its
    /// child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the three tabs and wires the handlers. btnMqttSave calls BtnPlatSave_Click,
    /// btnMqttTest calls BtnPlatTest_Click, btnAdd calls BtnPlatSave_Click_2, btnDelete calls
    /// BtnPlatSave_Click_3 and btnEdit calls BtnPlatSave_Click_4. groupBox3 starts with only the
    /// four controls that the cloud-platform handler keeps, cbCloudPlatform gets its two items
    /// here, and the form is named "SystemSetting".
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBox3 = new GroupBox();
        this.lblCloudPlatform = new Label();
        this.cbCloudPlatform = new ComboBox();
        this.btnSave = new Button();
        this.btnTestConnect = new Button();
        this.groupBox4 = new GroupBox();
        this.nudTimeout = new NumericUpDown();
        this.lblTimeout = new Label();
        this.txtPrefixCode = new TextBox();
        this.lblPrefixCode = new Label();
        this.groupBox16 = new Panel();
        this.txtCompanyId = new TextBox();
        this.txtSendHeartbeatUrl = new TextBox();
        this.lblSendHeartbeatUrl = new Label();
        this.txtOutVehicleUrl = new TextBox();
        this.lblOutVehicleUrl = new Label();
        this.txtWeighingUrl = new TextBox();
        this.lblWeighingUrl = new Label();
        this.txtAuthorizeId = new TextBox();
        this.lblAuthorizeId = new Label();
        this.txtFileUploadUrl = new TextBox();
        this.lblFileUploadUrl = new Label();
        this.lblFileUploadMode = new Label();
        this.rbtFile = new RadioButton();
        this.rbtFtp = new RadioButton();
        this.txtLocalPicUrl = new TextBox();
        this.lblLocalPicUrl = new Label();
        this.txtPassword = new TextBox();
        this.lblPassword = new Label();
        this.txtUserName = new TextBox();
        this.lblUserName = new Label();
        this.txtConnURLPathFile = new TextBox();
        this.lblConnURLPathFile = new Label();
        this.txtAuthorityId = new TextBox();
        this.lblAuthorityId = new Label();
        this.cobCallPlatform = new ComboBox();
        this.lblCallPlatform = new Label();
        this.ckbIsUploadVideo = new CheckBox();
        this.ckbIsUploadData = new CheckBox();
        this.btnPlatSave = new Button();
        this.btnPlatTest = new Button();
        this.ckbIsUploadPicture = new CheckBox();
        this.txtLaneNum = new TextBox();
        this.lblLaneNum = new Label();
        this.txtStation = new TextBox();
        this.lblStation = new Label();
        this.txtStationId = new TextBox();
        this.lblStationId = new Label();
        this.txtConnURLPath = new TextBox();
        this.lblConnURLPath = new Label();
        this.tabControl1 = new TabControl();
        this.tabPage1 = new TabPage();
        this.tabPage2 = new TabPage();
        this.deviceGrid = new DataGridView();
        this.panelMqtt = new Panel();
        this.btnDelete = new Button();
        this.btnAdd = new Button();
        this.btnEdit = new Button();
        this.txtPictureUrl = new TextBox();
        this.lblPictureUrl = new Label();
        this.chkFEnable = new CheckBox();
        this.chkMqttEnable = new CheckBox();
        this.btnMqttSave = new Button();
        this.btnMqttTest = new Button();
        this.txtSenonds = new TextBox();
        this.txtTopicType = new TextBox();
        this.lblSenonds = new Label();
        this.txtTopic = new TextBox();
        this.lblTopicType = new Label();
        this.txtDeviceName = new TextBox();
        this.lblTopic = new Label();
        this.txtDeviceId = new TextBox();
        this.lblDeviceName = new Label();
        this.txtIp = new TextBox();
        this.lblDeviceId = new Label();
        this.lblIp = new Label();
        this.txtMqttPassword = new TextBox();
        this.lblPort = new Label();
        this.lblMqttPassword = new Label();
        this.txtPort = new TextBox();
        this.txtMqttUserName = new TextBox();
        this.lblMqttUserName = new Label();
        this.tabPage3 = new TabPage();
        this.txtVideoUploadUrl = new TextBox();
        this.lblVideoUploadUrl = new Label();
        this.chkCameraEnabled = new CheckBox();
        this.btnCameraTestLogin = new Button();
        this.btnCameraSave = new Button();
        this.cmbVCNames = new ComboBox();
        this.lblVCNames = new Label();
        this.txtYingShiPassword = new TextBox();
        this.lblYingShiPassword = new Label();
        this.txtYingShiUserName = new TextBox();
        this.lblYingShiUserName = new Label();
        this.txtYingShiCameraIp = new TextBox();
        this.lblYingShiCameraIp = new Label();
        this.txtYingShiDeviceIp = new TextBox();
        this.lblYingShiDeviceIp = new Label();
        this.txtGDAuthId = new TextBox();
        this.lblGDAuthId = new Label();
        this.txtGDCardNo = new TextBox();
        this.lblGDCardNo = new Label();
        this.txtGDPointNo = new TextBox();
        this.lblGDPointNo = new Label();
        this.txtGDServerPort = new TextBox();
        this.lblGDServerPort = new Label();
        this.txtGDServerIp = new TextBox();
        this.lblGDServerIp = new Label();
        this.groupBox3.SuspendLayout();
        this.groupBox4.SuspendLayout();
        ((ISupportInitialize)this.nudTimeout).BeginInit();
        this.groupBox16.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        ((ISupportInitialize)this.deviceGrid).BeginInit();
        this.panelMqtt.SuspendLayout();
        this.tabPage3.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.lblCloudPlatform);
        this.groupBox3.Controls.Add(this.cbCloudPlatform);
        this.groupBox3.Controls.Add(this.btnSave);
        this.groupBox3.Controls.Add(this.btnTestConnect);
        this.groupBox3.ForeColor = Color.White;
        this.groupBox3.Location = new Point(28, 28);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new Size(367, 637);
        this.groupBox3.TabIndex = 0;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "柯大智能地衡";
        // 
        // lblCloudPlatform
        // 
        this.lblCloudPlatform.AutoSize = true;
        this.lblCloudPlatform.ForeColor = SystemColors.ButtonHighlight;
        this.lblCloudPlatform.Location = new Point(14, 40);
        this.lblCloudPlatform.Name = "lblCloudPlatform";
        this.lblCloudPlatform.Size = new Size(53, 12);
        this.lblCloudPlatform.TabIndex = 37;
        this.lblCloudPlatform.Text = "调用平台";
        // 
        // cbCloudPlatform
        // 
        this.cbCloudPlatform.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbCloudPlatform.FormattingEnabled = true;
        this.cbCloudPlatform.Items.AddRange(new object[] { "柯大智能地衡", "珠海地上衡" });
        this.cbCloudPlatform.Location = new Point(85, 37);
        this.cbCloudPlatform.Name = "cbCloudPlatform";
        this.cbCloudPlatform.Size = new Size(265, 20);
        this.cbCloudPlatform.TabIndex = 36;
        this.cbCloudPlatform.SelectedIndexChanged += new EventHandler(this.cbCloudPlatform_SelectIndexChanged);
        // 
        // btnSave
        // 
        this.btnSave.ForeColor = Color.Black;
        this.btnSave.Location = new Point(270, 385);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new Size(75, 23);
        this.btnSave.TabIndex = 12;
        this.btnSave.Text = "保存";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // 
        // btnTestConnect
        // 
        this.btnTestConnect.ForeColor = Color.Black;
        this.btnTestConnect.Location = new Point(177, 385);
        this.btnTestConnect.Name = "btnTestConnect";
        this.btnTestConnect.Size = new Size(75, 23);
        this.btnTestConnect.TabIndex = 11;
        this.btnTestConnect.Text = "测试";
        this.btnTestConnect.UseVisualStyleBackColor = true;
        this.btnTestConnect.Click += new EventHandler(this.btnTestConnect_Click);
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.nudTimeout);
        this.groupBox4.Controls.Add(this.lblTimeout);
        this.groupBox4.Controls.Add(this.txtPrefixCode);
        this.groupBox4.Controls.Add(this.lblPrefixCode);
        this.groupBox4.Controls.Add(this.groupBox16);
        this.groupBox4.Controls.Add(this.txtLocalPicUrl);
        this.groupBox4.Controls.Add(this.lblLocalPicUrl);
        this.groupBox4.Controls.Add(this.txtPassword);
        this.groupBox4.Controls.Add(this.lblPassword);
        this.groupBox4.Controls.Add(this.txtUserName);
        this.groupBox4.Controls.Add(this.lblUserName);
        this.groupBox4.Controls.Add(this.txtConnURLPathFile);
        this.groupBox4.Controls.Add(this.lblConnURLPathFile);
        this.groupBox4.Controls.Add(this.txtAuthorityId);
        this.groupBox4.Controls.Add(this.lblAuthorityId);
        this.groupBox4.Controls.Add(this.cobCallPlatform);
        this.groupBox4.Controls.Add(this.lblCallPlatform);
        this.groupBox4.Controls.Add(this.ckbIsUploadVideo);
        this.groupBox4.Controls.Add(this.ckbIsUploadData);
        this.groupBox4.Controls.Add(this.btnPlatSave);
        this.groupBox4.Controls.Add(this.btnPlatTest);
        this.groupBox4.Controls.Add(this.ckbIsUploadPicture);
        this.groupBox4.Controls.Add(this.txtLaneNum);
        this.groupBox4.Controls.Add(this.lblLaneNum);
        this.groupBox4.Controls.Add(this.txtStation);
        this.groupBox4.Controls.Add(this.lblStation);
        this.groupBox4.Controls.Add(this.txtStationId);
        this.groupBox4.Controls.Add(this.lblStationId);
        this.groupBox4.Controls.Add(this.txtConnURLPath);
        this.groupBox4.Controls.Add(this.lblConnURLPath);
        this.groupBox4.ForeColor = Color.White;
        this.groupBox4.Location = new Point(448, 28);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Size = new Size(367, 637);
        this.groupBox4.TabIndex = 1;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "称重调用平台";
        // 
        // nudTimeout
        // 
        this.nudTimeout.Location = new Point(90, 554);
        this.nudTimeout.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
        this.nudTimeout.Name = "nudTimeout";
        this.nudTimeout.Size = new Size(261, 21);
        this.nudTimeout.TabIndex = 65;
        this.nudTimeout.Value = new decimal(new int[] { 2, 0, 0, 0 });
        // 
        // lblTimeout
        // 
        this.lblTimeout.AutoSize = true;
        this.lblTimeout.Location = new Point(14, 558);
        this.lblTimeout.Name = "lblTimeout";
        this.lblTimeout.Size = new Size(77, 12);
        this.lblTimeout.TabIndex = 64;
        this.lblTimeout.Text = "请求超时(秒)";
        // 
        // txtPrefixCode
        // 
        this.txtPrefixCode.Location = new Point(83, 329);
        this.txtPrefixCode.Name = "txtPrefixCode";
        this.txtPrefixCode.Size = new Size(267, 21);
        this.txtPrefixCode.TabIndex = 52;
        // 
        // lblPrefixCode
        // 
        this.lblPrefixCode.AutoSize = true;
        this.lblPrefixCode.Location = new Point(11, 334);
        this.lblPrefixCode.Name = "lblPrefixCode";
        this.lblPrefixCode.Size = new Size(41, 12);
        this.lblPrefixCode.TabIndex = 51;
        this.lblPrefixCode.Text = "前缀码";
        // 
        // groupBox16
        // 
        this.groupBox16.Controls.Add(this.txtCompanyId);
        this.groupBox16.Controls.Add(this.txtSendHeartbeatUrl);
        this.groupBox16.Controls.Add(this.lblSendHeartbeatUrl);
        this.groupBox16.Controls.Add(this.txtOutVehicleUrl);
        this.groupBox16.Controls.Add(this.lblOutVehicleUrl);
        this.groupBox16.Controls.Add(this.txtWeighingUrl);
        this.groupBox16.Controls.Add(this.lblWeighingUrl);
        this.groupBox16.Controls.Add(this.txtAuthorizeId);
        this.groupBox16.Controls.Add(this.lblAuthorizeId);
        this.groupBox16.Controls.Add(this.txtFileUploadUrl);
        this.groupBox16.Controls.Add(this.lblFileUploadUrl);
        this.groupBox16.Controls.Add(this.lblFileUploadMode);
        this.groupBox16.Controls.Add(this.rbtFile);
        this.groupBox16.Controls.Add(this.rbtFtp);
        this.groupBox16.Location = new Point(10, 362);
        this.groupBox16.Name = "groupBox16";
        this.groupBox16.Size = new Size(351, 185);
        this.groupBox16.TabIndex = 49;
        // 
        // txtCompanyId
        // 
        this.txtCompanyId.Location = new Point(241, 41);
        this.txtCompanyId.Name = "txtCompanyId";
        this.txtCompanyId.Size = new Size(100, 21);
        this.txtCompanyId.TabIndex = 64;
        // 
        // txtSendHeartbeatUrl
        // 
        this.txtSendHeartbeatUrl.Location = new Point(80, 161);
        this.txtSendHeartbeatUrl.Name = "txtSendHeartbeatUrl";
        this.txtSendHeartbeatUrl.Size = new Size(260, 21);
        this.txtSendHeartbeatUrl.TabIndex = 63;
        // 
        // lblSendHeartbeatUrl
        // 
        this.lblSendHeartbeatUrl.AutoSize = true;
        this.lblSendHeartbeatUrl.Location = new Point(3, 165);
        this.lblSendHeartbeatUrl.Name = "lblSendHeartbeatUrl";
        this.lblSendHeartbeatUrl.Size = new Size(77, 12);
        this.lblSendHeartbeatUrl.TabIndex = 62;
        this.lblSendHeartbeatUrl.Text = "心跳地址";
        // 
        // txtOutVehicleUrl
        // 
        this.txtOutVehicleUrl.Location = new Point(80, 131);
        this.txtOutVehicleUrl.Name = "txtOutVehicleUrl";
        this.txtOutVehicleUrl.Size = new Size(261, 21);
        this.txtOutVehicleUrl.TabIndex = 61;
        // 
        // lblOutVehicleUrl
        // 
        this.lblOutVehicleUrl.AutoSize = true;
        this.lblOutVehicleUrl.Location = new Point(4, 135);
        this.lblOutVehicleUrl.Name = "lblOutVehicleUrl";
        this.lblOutVehicleUrl.Size = new Size(77, 12);
        this.lblOutVehicleUrl.TabIndex = 60;
        this.lblOutVehicleUrl.Text = "出场地址";
        // 
        // txtWeighingUrl
        // 
        this.txtWeighingUrl.Location = new Point(80, 99);
        this.txtWeighingUrl.Name = "txtWeighingUrl";
        this.txtWeighingUrl.Size = new Size(261, 21);
        this.txtWeighingUrl.TabIndex = 59;
        // 
        // lblWeighingUrl
        // 
        this.lblWeighingUrl.AutoSize = true;
        this.lblWeighingUrl.Location = new Point(4, 103);
        this.lblWeighingUrl.Name = "lblWeighingUrl";
        this.lblWeighingUrl.Size = new Size(77, 12);
        this.lblWeighingUrl.TabIndex = 58;
        this.lblWeighingUrl.Text = "称重地址";
        // 
        // txtAuthorizeId
        // 
        this.txtAuthorizeId.Location = new Point(73, 10);
        this.txtAuthorizeId.Name = "txtAuthorizeId";
        this.txtAuthorizeId.Size = new Size(269, 21);
        this.txtAuthorizeId.TabIndex = 57;
        // 
        // lblAuthorizeId
        // 
        this.lblAuthorizeId.AutoSize = true;
        this.lblAuthorizeId.Location = new Point(3, 14);
        this.lblAuthorizeId.Name = "lblAuthorizeId";
        this.lblAuthorizeId.Size = new Size(41, 12);
        this.lblAuthorizeId.TabIndex = 56;
        this.lblAuthorizeId.Text = "授权码";
        // 
        // txtFileUploadUrl
        // 
        this.txtFileUploadUrl.Location = new Point(80, 68);
        this.txtFileUploadUrl.Name = "txtFileUploadUrl";
        this.txtFileUploadUrl.Size = new Size(260, 21);
        this.txtFileUploadUrl.TabIndex = 55;
        this.txtFileUploadUrl.Visible = false;
        // 
        // lblFileUploadUrl
        // 
        this.lblFileUploadUrl.AutoSize = true;
        this.lblFileUploadUrl.Location = new Point(3, 72);
        this.lblFileUploadUrl.Name = "lblFileUploadUrl";
        this.lblFileUploadUrl.Size = new Size(71, 12);
        this.lblFileUploadUrl.TabIndex = 54;
        this.lblFileUploadUrl.Text = "文件上传地址";
        this.lblFileUploadUrl.Visible = false;
        // 
        // lblFileUploadMode
        // 
        this.lblFileUploadMode.AutoSize = true;
        this.lblFileUploadMode.Location = new Point(3, 43);
        this.lblFileUploadMode.Name = "lblFileUploadMode";
        this.lblFileUploadMode.Size = new Size(101, 12);
        this.lblFileUploadMode.TabIndex = 53;
        this.lblFileUploadMode.Text = "文件上传方式";
        // 
        // rbtFile
        // 
        this.rbtFile.AutoSize = true;
        this.rbtFile.ForeColor = Color.White;
        this.rbtFile.Location = new Point(191, 41);
        this.rbtFile.Name = "rbtFile";
        this.rbtFile.Size = new Size(41, 16);
        this.rbtFile.TabIndex = 52;
        this.rbtFile.TabStop = true;
        this.rbtFile.Text = "文件";
        this.rbtFile.UseVisualStyleBackColor = true;
        this.rbtFile.CheckedChanged += new EventHandler(this.rbtFtp_CheckedChanged);
        // 
        // rbtFtp
        // 
        this.rbtFtp.AutoSize = true;
        this.rbtFtp.Checked = true;
        this.rbtFtp.ForeColor = Color.White;
        this.rbtFtp.Location = new Point(123, 41);
        this.rbtFtp.Name = "rbtFtp";
        this.rbtFtp.Size = new Size(59, 16);
        this.rbtFtp.TabIndex = 51;
        this.rbtFtp.TabStop = true;
        this.rbtFtp.Text = "ftp";
        this.rbtFtp.UseVisualStyleBackColor = true;
        this.rbtFtp.CheckedChanged += new EventHandler(this.rbtFtp_CheckedChanged);
        // 
        // txtLocalPicUrl
        // 
        this.txtLocalPicUrl.Location = new Point(84, 295);
        this.txtLocalPicUrl.Name = "txtLocalPicUrl";
        this.txtLocalPicUrl.Size = new Size(267, 21);
        this.txtLocalPicUrl.TabIndex = 39;
        this.txtLocalPicUrl.Visible = false;
        // 
        // lblLocalPicUrl
        // 
        this.lblLocalPicUrl.AutoSize = true;
        this.lblLocalPicUrl.Location = new Point(8, 300);
        this.lblLocalPicUrl.Name = "lblLocalPicUrl";
        this.lblLocalPicUrl.Size = new Size(71, 12);
        this.lblLocalPicUrl.TabIndex = 38;
        this.lblLocalPicUrl.Text = "本地图片路径";
        this.lblLocalPicUrl.Visible = false;
        // 
        // txtPassword
        // 
        this.txtPassword.Location = new Point(242, 227);
        this.txtPassword.Name = "txtPassword";
        this.txtPassword.PasswordChar = '*';
        this.txtPassword.Size = new Size(109, 21);
        this.txtPassword.TabIndex = 37;
        this.txtPassword.Visible = false;
        // 
        // lblPassword
        // 
        this.lblPassword.AutoSize = true;
        this.lblPassword.Location = new Point(208, 231);
        this.lblPassword.Name = "lblPassword";
        this.lblPassword.Size = new Size(29, 12);
        this.lblPassword.TabIndex = 36;
        this.lblPassword.Text = "密码";
        this.lblPassword.Visible = false;
        // 
        // txtUserName
        // 
        this.txtUserName.Location = new Point(84, 227);
        this.txtUserName.Name = "txtUserName";
        this.txtUserName.Size = new Size(101, 21);
        this.txtUserName.TabIndex = 35;
        this.txtUserName.Visible = false;
        // 
        // lblUserName
        // 
        this.lblUserName.AutoSize = true;
        this.lblUserName.Location = new Point(14, 232);
        this.lblUserName.Name = "lblUserName";
        this.lblUserName.Size = new Size(41, 12);
        this.lblUserName.TabIndex = 34;
        this.lblUserName.Text = "用户名";
        this.lblUserName.Visible = false;
        // 
        // txtConnURLPathFile
        // 
        this.txtConnURLPathFile.Location = new Point(84, 91);
        this.txtConnURLPathFile.Name = "txtConnURLPathFile";
        this.txtConnURLPathFile.Size = new Size(267, 21);
        this.txtConnURLPathFile.TabIndex = 33;
        // 
        // lblConnURLPathFile
        // 
        this.lblConnURLPathFile.AutoSize = true;
        this.lblConnURLPathFile.Location = new Point(8, 96);
        this.lblConnURLPathFile.Name = "lblConnURLPathFile";
        this.lblConnURLPathFile.Size = new Size(47, 12);
        this.lblConnURLPathFile.TabIndex = 32;
        this.lblConnURLPathFile.Text = "文件URL";
        // 
        // txtAuthorityId
        // 
        this.txtAuthorityId.Location = new Point(84, 261);
        this.txtAuthorityId.Name = "txtAuthorityId";
        this.txtAuthorityId.Size = new Size(267, 21);
        this.txtAuthorityId.TabIndex = 31;
        this.txtAuthorityId.Visible = false;
        // 
        // lblAuthorityId
        // 
        this.lblAuthorityId.AutoSize = true;
        this.lblAuthorityId.Location = new Point(14, 266);
        this.lblAuthorityId.Name = "lblAuthorityId";
        this.lblAuthorityId.Size = new Size(41, 12);
        this.lblAuthorityId.TabIndex = 30;
        this.lblAuthorityId.Text = "授权编号";
        this.lblAuthorityId.Visible = false;
        // 
        // cobCallPlatform
        // 
        this.cobCallPlatform.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cobCallPlatform.FormattingEnabled = true;
        this.cobCallPlatform.Location = new Point(84, 24);
        this.cobCallPlatform.Name = "cobCallPlatform";
        this.cobCallPlatform.Size = new Size(267, 20);
        this.cobCallPlatform.TabIndex = 29;
        this.cobCallPlatform.SelectedIndexChanged += new EventHandler(this.CobCallPlatform_SelectedIndexChanged);
        // 
        // lblCallPlatform
        // 
        this.lblCallPlatform.AutoSize = true;
        this.lblCallPlatform.Location = new Point(8, 28);
        this.lblCallPlatform.Name = "lblCallPlatform";
        this.lblCallPlatform.Size = new Size(53, 12);
        this.lblCallPlatform.TabIndex = 28;
        this.lblCallPlatform.Text = "调用平台";
        // 
        // ckbIsUploadVideo
        // 
        this.ckbIsUploadVideo.AutoSize = true;
        this.ckbIsUploadVideo.Location = new Point(202, 588);
        this.ckbIsUploadVideo.Name = "ckbIsUploadVideo";
        this.ckbIsUploadVideo.Size = new Size(72, 16);
        this.ckbIsUploadVideo.TabIndex = 27;
        this.ckbIsUploadVideo.Text = "上传视频";
        this.ckbIsUploadVideo.UseVisualStyleBackColor = true;
        // 
        // ckbIsUploadData
        // 
        this.ckbIsUploadData.AutoSize = true;
        this.ckbIsUploadData.Location = new Point(26, 588);
        this.ckbIsUploadData.Name = "ckbIsUploadData";
        this.ckbIsUploadData.Size = new Size(72, 16);
        this.ckbIsUploadData.TabIndex = 26;
        this.ckbIsUploadData.Text = "上传数据";
        this.ckbIsUploadData.UseVisualStyleBackColor = true;
        // 
        // btnPlatSave
        // 
        this.btnPlatSave.ForeColor = Color.Black;
        this.btnPlatSave.Location = new Point(268, 608);
        this.btnPlatSave.Name = "btnPlatSave";
        this.btnPlatSave.Size = new Size(75, 23);
        this.btnPlatSave.TabIndex = 25;
        this.btnPlatSave.Text = "保存";
        this.btnPlatSave.UseVisualStyleBackColor = true;
        this.btnPlatSave.Click += new EventHandler(this.btnPlatSave_Click);
        // 
        // btnPlatTest
        // 
        this.btnPlatTest.ForeColor = Color.Black;
        this.btnPlatTest.Location = new Point(175, 608);
        this.btnPlatTest.Name = "btnPlatTest";
        this.btnPlatTest.Size = new Size(75, 23);
        this.btnPlatTest.TabIndex = 24;
        this.btnPlatTest.Text = "测试";
        this.btnPlatTest.UseVisualStyleBackColor = true;
        this.btnPlatTest.Click += new EventHandler(this.btnPlatTest_Click);
        // 
        // ckbIsUploadPicture
        // 
        this.ckbIsUploadPicture.AutoSize = true;
        this.ckbIsUploadPicture.Location = new Point(114, 588);
        this.ckbIsUploadPicture.Name = "ckbIsUploadPicture";
        this.ckbIsUploadPicture.Size = new Size(72, 16);
        this.ckbIsUploadPicture.TabIndex = 23;
        this.ckbIsUploadPicture.Text = "上传图片";
        this.ckbIsUploadPicture.UseVisualStyleBackColor = true;
        // 
        // txtLaneNum
        // 
        this.txtLaneNum.Location = new Point(84, 193);
        this.txtLaneNum.Name = "txtLaneNum";
        this.txtLaneNum.Size = new Size(267, 21);
        this.txtLaneNum.TabIndex = 20;
        // 
        // lblLaneNum
        // 
        this.lblLaneNum.AutoSize = true;
        this.lblLaneNum.Location = new Point(8, 198);
        this.lblLaneNum.Name = "lblLaneNum";
        this.lblLaneNum.Size = new Size(53, 12);
        this.lblLaneNum.TabIndex = 19;
        this.lblLaneNum.Text = "车道编号";
        // 
        // txtStation
        // 
        this.txtStation.Location = new Point(84, 159);
        this.txtStation.Name = "txtStation";
        this.txtStation.Size = new Size(267, 21);
        this.txtStation.TabIndex = 18;
        // 
        // lblStation
        // 
        this.lblStation.AutoSize = true;
        this.lblStation.Location = new Point(8, 164);
        this.lblStation.Name = "lblStation";
        this.lblStation.Size = new Size(65, 12);
        this.lblStation.TabIndex = 17;
        this.lblStation.Text = "站点位置";
        // 
        // txtStationId
        // 
        this.txtStationId.Location = new Point(84, 125);
        this.txtStationId.Name = "txtStationId";
        this.txtStationId.Size = new Size(267, 21);
        this.txtStationId.TabIndex = 16;
        // 
        // lblStationId
        // 
        this.lblStationId.AutoSize = true;
        this.lblStationId.Location = new Point(8, 130);
        this.lblStationId.Name = "lblStationId";
        this.lblStationId.Size = new Size(65, 12);
        this.lblStationId.TabIndex = 15;
        this.lblStationId.Text = "站点ID";
        // 
        // txtConnURLPath
        // 
        this.txtConnURLPath.Location = new Point(84, 57);
        this.txtConnURLPath.Name = "txtConnURLPath";
        this.txtConnURLPath.Size = new Size(267, 21);
        this.txtConnURLPath.TabIndex = 14;
        // 
        // lblConnURLPath
        // 
        this.lblConnURLPath.AutoSize = true;
        this.lblConnURLPath.Location = new Point(8, 62);
        this.lblConnURLPath.Name = "lblConnURLPath";
        this.lblConnURLPath.Size = new Size(23, 12);
        this.lblConnURLPath.TabIndex = 13;
        this.lblConnURLPath.Text = "URL";
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Controls.Add(this.tabPage3);
        this.tabControl1.Dock = DockStyle.Fill;
        this.tabControl1.Location = new Point(0, 0);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new Size(865, 699);
        this.tabControl1.TabIndex = 2;
        this.tabControl1.SelectedIndexChanged += new EventHandler(this.TabControl1_SelectedIndexChanged);
        // 
        // tabPage1
        // 
        this.tabPage1.BackColor = Color.FromArgb(0, 9, 40);
        this.tabPage1.Controls.Add(this.groupBox4);
        this.tabPage1.Controls.Add(this.groupBox3);
        this.tabPage1.Location = new Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new Padding(3);
        this.tabPage1.Size = new Size(857, 673);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "系统设置";
        // 
        // tabPage2
        // 
        this.tabPage2.BackColor = Color.FromArgb(0, 9, 40);
        this.tabPage2.Controls.Add(this.deviceGrid);
        this.tabPage2.Controls.Add(this.panelMqtt);
        this.tabPage2.Location = new Point(4, 22);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new Padding(3);
        this.tabPage2.Size = new Size(857, 673);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "远程汽车衡";
        // 
        // deviceGrid
        // 
        this.deviceGrid.AllowUserToAddRows = false;
        this.deviceGrid.AllowUserToDeleteRows = false;
        this.deviceGrid.BackgroundColor = Color.FromArgb(0, 9, 40);
        this.deviceGrid.ColumnHeadersHeight = 29;
        this.deviceGrid.Dock = DockStyle.Fill;
        this.deviceGrid.Location = new Point(3, 248);
        this.deviceGrid.MultiSelect = false;
        this.deviceGrid.Name = "deviceGrid";
        this.deviceGrid.ReadOnly = true;
        this.deviceGrid.RowHeadersWidth = 51;
        this.deviceGrid.RowTemplate.Height = 23;
        this.deviceGrid.Size = new Size(851, 422);
        this.deviceGrid.TabIndex = 14;
        this.deviceGrid.CellClick += new DataGridViewCellEventHandler(this.DeviceGrid_CellClick);
        // 
        // panelMqtt
        // 
        this.panelMqtt.Controls.Add(this.btnDelete);
        this.panelMqtt.Controls.Add(this.btnAdd);
        this.panelMqtt.Controls.Add(this.btnEdit);
        this.panelMqtt.Controls.Add(this.txtPictureUrl);
        this.panelMqtt.Controls.Add(this.lblPictureUrl);
        this.panelMqtt.Controls.Add(this.chkFEnable);
        this.panelMqtt.Controls.Add(this.chkMqttEnable);
        this.panelMqtt.Controls.Add(this.btnMqttSave);
        this.panelMqtt.Controls.Add(this.btnMqttTest);
        this.panelMqtt.Controls.Add(this.txtSenonds);
        this.panelMqtt.Controls.Add(this.txtTopicType);
        this.panelMqtt.Controls.Add(this.lblSenonds);
        this.panelMqtt.Controls.Add(this.txtTopic);
        this.panelMqtt.Controls.Add(this.lblTopicType);
        this.panelMqtt.Controls.Add(this.txtDeviceName);
        this.panelMqtt.Controls.Add(this.lblTopic);
        this.panelMqtt.Controls.Add(this.txtDeviceId);
        this.panelMqtt.Controls.Add(this.lblDeviceName);
        this.panelMqtt.Controls.Add(this.txtIp);
        this.panelMqtt.Controls.Add(this.lblDeviceId);
        this.panelMqtt.Controls.Add(this.lblIp);
        this.panelMqtt.Controls.Add(this.txtMqttPassword);
        this.panelMqtt.Controls.Add(this.lblPort);
        this.panelMqtt.Controls.Add(this.lblMqttPassword);
        this.panelMqtt.Controls.Add(this.txtPort);
        this.panelMqtt.Controls.Add(this.txtMqttUserName);
        this.panelMqtt.Controls.Add(this.lblMqttUserName);
        this.panelMqtt.Dock = DockStyle.Top;
        this.panelMqtt.Location = new Point(3, 3);
        this.panelMqtt.Name = "panelMqtt";
        this.panelMqtt.Size = new Size(851, 245);
        this.panelMqtt.TabIndex = 15;
        // 
        // btnDelete
        // 
        this.btnDelete.Location = new Point(746, 15);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new Size(64, 23);
        this.btnDelete.TabIndex = 31;
        this.btnDelete.Text = "删除";
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new EventHandler(this.BtnPlatSave_Click_3);
        // 
        // btnAdd
        // 
        this.btnAdd.Location = new Point(606, 15);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new Size(64, 23);
        this.btnAdd.TabIndex = 31;
        this.btnAdd.Text = "添加";
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new EventHandler(this.BtnPlatSave_Click_2);
        // 
        // btnEdit
        // 
        this.btnEdit.Location = new Point(676, 15);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new Size(64, 23);
        this.btnEdit.TabIndex = 31;
        this.btnEdit.Text = "修改";
        this.btnEdit.UseVisualStyleBackColor = true;
        this.btnEdit.Click += new EventHandler(this.BtnPlatSave_Click_4);
        // 
        // txtPictureUrl
        // 
        this.txtPictureUrl.Location = new Point(105, 207);
        this.txtPictureUrl.Name = "txtPictureUrl";
        this.txtPictureUrl.Size = new Size(267, 21);
        this.txtPictureUrl.TabIndex = 30;
        // 
        // lblPictureUrl
        // 
        this.lblPictureUrl.AutoSize = true;
        this.lblPictureUrl.BackColor = Color.FromArgb(0, 9, 40);
        this.lblPictureUrl.ForeColor = Color.White;
        this.lblPictureUrl.Location = new Point(22, 210);
        this.lblPictureUrl.Name = "lblPictureUrl";
        this.lblPictureUrl.Size = new Size(77, 12);
        this.lblPictureUrl.TabIndex = 29;
        this.lblPictureUrl.Text = "图片服务地址";
        // 
        // chkFEnable
        // 
        this.chkFEnable.AutoSize = true;
        this.chkFEnable.ForeColor = Color.White;
        this.chkFEnable.Location = new Point(552, 19);
        this.chkFEnable.Name = "chkFEnable";
        this.chkFEnable.Size = new Size(48, 16);
        this.chkFEnable.TabIndex = 28;
        this.chkFEnable.Text = "启用";
        this.chkFEnable.UseVisualStyleBackColor = true;
        // 
        // chkMqttEnable
        // 
        this.chkMqttEnable.AutoSize = true;
        this.chkMqttEnable.ForeColor = Color.White;
        this.chkMqttEnable.Location = new Point(91, 19);
        this.chkMqttEnable.Name = "chkMqttEnable";
        this.chkMqttEnable.Size = new Size(48, 16);
        this.chkMqttEnable.TabIndex = 28;
        this.chkMqttEnable.Text = "启用";
        this.chkMqttEnable.UseVisualStyleBackColor = true;
        // 
        // btnMqttSave
        // 
        this.btnMqttSave.ForeColor = Color.Black;
        this.btnMqttSave.Location = new Point(391, 89);
        this.btnMqttSave.Name = "btnMqttSave";
        this.btnMqttSave.Size = new Size(75, 23);
        this.btnMqttSave.TabIndex = 26;
        this.btnMqttSave.Text = "保存";
        this.btnMqttSave.UseVisualStyleBackColor = true;
        this.btnMqttSave.Click += new EventHandler(this.BtnPlatSave_Click);
        // 
        // btnMqttTest
        // 
        this.btnMqttTest.ForeColor = Color.Black;
        this.btnMqttTest.Location = new Point(391, 54);
        this.btnMqttTest.Name = "btnMqttTest";
        this.btnMqttTest.Size = new Size(75, 23);
        this.btnMqttTest.TabIndex = 26;
        this.btnMqttTest.Text = "连接测试";
        this.btnMqttTest.UseVisualStyleBackColor = true;
        this.btnMqttTest.Click += new EventHandler(this.BtnPlatTest_Click);
        // 
        // txtSenonds
        // 
        this.txtSenonds.Location = new Point(552, 202);
        this.txtSenonds.Name = "txtSenonds";
        this.txtSenonds.Size = new Size(63, 21);
        this.txtSenonds.TabIndex = 3;
        this.txtSenonds.Text = "5";
        // 
        // txtTopicType
        // 
        this.txtTopicType.Location = new Point(552, 165);
        this.txtTopicType.Name = "txtTopicType";
        this.txtTopicType.Size = new Size(258, 21);
        this.txtTopicType.TabIndex = 3;
        // 
        // lblSenonds
        // 
        this.lblSenonds.AutoSize = true;
        this.lblSenonds.BackColor = Color.FromArgb(0, 9, 40);
        this.lblSenonds.ForeColor = Color.White;
        this.lblSenonds.Location = new Point(507, 205);
        this.lblSenonds.Name = "lblSenonds";
        this.lblSenonds.Size = new Size(29, 12);
        this.lblSenonds.TabIndex = 2;
        this.lblSenonds.Text = "间隔秒数";
        // 
        // txtTopic
        // 
        this.txtTopic.Location = new Point(552, 128);
        this.txtTopic.Name = "txtTopic";
        this.txtTopic.Size = new Size(258, 21);
        this.txtTopic.TabIndex = 3;
        // 
        // lblTopicType
        // 
        this.lblTopicType.AutoSize = true;
        this.lblTopicType.BackColor = Color.FromArgb(0, 9, 40);
        this.lblTopicType.ForeColor = Color.White;
        this.lblTopicType.Location = new Point(483, 168);
        this.lblTopicType.Name = "lblTopicType";
        this.lblTopicType.Size = new Size(53, 12);
        this.lblTopicType.TabIndex = 2;
        this.lblTopicType.Text = "主题类型";
        // 
        // txtDeviceName
        // 
        this.txtDeviceName.Location = new Point(552, 91);
        this.txtDeviceName.Name = "txtDeviceName";
        this.txtDeviceName.Size = new Size(258, 21);
        this.txtDeviceName.TabIndex = 3;
        // 
        // lblTopic
        // 
        this.lblTopic.AutoSize = true;
        this.lblTopic.BackColor = Color.FromArgb(0, 9, 40);
        this.lblTopic.ForeColor = Color.White;
        this.lblTopic.Location = new Point(507, 131);
        this.lblTopic.Name = "lblTopic";
        this.lblTopic.Size = new Size(29, 12);
        this.lblTopic.TabIndex = 2;
        this.lblTopic.Text = "监听主题";
        // 
        // txtDeviceId
        // 
        this.txtDeviceId.Location = new Point(552, 54);
        this.txtDeviceId.Name = "txtDeviceId";
        this.txtDeviceId.Size = new Size(258, 21);
        this.txtDeviceId.TabIndex = 3;
        // 
        // lblDeviceName
        // 
        this.lblDeviceName.AutoSize = true;
        this.lblDeviceName.BackColor = Color.FromArgb(0, 9, 40);
        this.lblDeviceName.ForeColor = Color.White;
        this.lblDeviceName.Location = new Point(483, 94);
        this.lblDeviceName.Name = "lblDeviceName";
        this.lblDeviceName.Size = new Size(53, 12);
        this.lblDeviceName.TabIndex = 2;
        this.lblDeviceName.Text = "地磅名称";
        // 
        // txtIp
        // 
        this.txtIp.Location = new Point(105, 54);
        this.txtIp.Name = "txtIp";
        this.txtIp.Size = new Size(267, 21);
        this.txtIp.TabIndex = 3;
        // 
        // lblDeviceId
        // 
        this.lblDeviceId.AutoSize = true;
        this.lblDeviceId.BackColor = Color.FromArgb(0, 9, 40);
        this.lblDeviceId.ForeColor = Color.White;
        this.lblDeviceId.Location = new Point(483, 57);
        this.lblDeviceId.Name = "lblDeviceId";
        this.lblDeviceId.Size = new Size(53, 12);
        this.lblDeviceId.TabIndex = 2;
        this.lblDeviceId.Text = "地磅编号";
        // 
        // lblIp
        // 
        this.lblIp.AutoSize = true;
        this.lblIp.BackColor = Color.FromArgb(0, 9, 40);
        this.lblIp.ForeColor = Color.White;
        this.lblIp.Location = new Point(46, 58);
        this.lblIp.Name = "lblIp";
        this.lblIp.Size = new Size(53, 12);
        this.lblIp.TabIndex = 2;
        this.lblIp.Text = "MQTT地址";
        // 
        // txtMqttPassword
        // 
        this.txtMqttPassword.Location = new Point(105, 168);
        this.txtMqttPassword.Name = "txtMqttPassword";
        this.txtMqttPassword.PasswordChar = '*';
        this.txtMqttPassword.Size = new Size(267, 21);
        this.txtMqttPassword.TabIndex = 9;
        // 
        // lblPort
        // 
        this.lblPort.AutoSize = true;
        this.lblPort.BackColor = Color.FromArgb(0, 9, 40);
        this.lblPort.ForeColor = Color.White;
        this.lblPort.Location = new Point(46, 94);
        this.lblPort.Name = "lblPort";
        this.lblPort.Size = new Size(53, 12);
        this.lblPort.TabIndex = 4;
        this.lblPort.Text = "MQTT端口";
        // 
        // lblMqttPassword
        // 
        this.lblMqttPassword.AutoSize = true;
        this.lblMqttPassword.BackColor = Color.FromArgb(0, 9, 40);
        this.lblMqttPassword.ForeColor = Color.White;
        this.lblMqttPassword.Location = new Point(46, 171);
        this.lblMqttPassword.Name = "lblMqttPassword";
        this.lblMqttPassword.Size = new Size(53, 12);
        this.lblMqttPassword.TabIndex = 8;
        this.lblMqttPassword.Text = "登录密码";
        // 
        // txtPort
        // 
        this.txtPort.Location = new Point(105, 90);
        this.txtPort.Name = "txtPort";
        this.txtPort.Size = new Size(267, 21);
        this.txtPort.TabIndex = 5;
        // 
        // txtMqttUserName
        // 
        this.txtMqttUserName.Location = new Point(105, 129);
        this.txtMqttUserName.Name = "txtMqttUserName";
        this.txtMqttUserName.Size = new Size(267, 21);
        this.txtMqttUserName.TabIndex = 7;
        // 
        // lblMqttUserName
        // 
        this.lblMqttUserName.AutoSize = true;
        this.lblMqttUserName.BackColor = Color.FromArgb(0, 9, 40);
        this.lblMqttUserName.ForeColor = Color.White;
        this.lblMqttUserName.Location = new Point(46, 132);
        this.lblMqttUserName.Name = "lblMqttUserName";
        this.lblMqttUserName.Size = new Size(53, 12);
        this.lblMqttUserName.TabIndex = 6;
        this.lblMqttUserName.Text = "登录用户";
        // 
        // tabPage3
        // 
        this.tabPage3.BackColor = Color.FromArgb(0, 9, 40);
        this.tabPage3.Controls.Add(this.txtVideoUploadUrl);
        this.tabPage3.Controls.Add(this.lblVideoUploadUrl);
        this.tabPage3.Controls.Add(this.chkCameraEnabled);
        this.tabPage3.Controls.Add(this.btnCameraTestLogin);
        this.tabPage3.Controls.Add(this.btnCameraSave);
        this.tabPage3.Controls.Add(this.cmbVCNames);
        this.tabPage3.Controls.Add(this.lblVCNames);
        this.tabPage3.Controls.Add(this.txtYingShiPassword);
        this.tabPage3.Controls.Add(this.lblYingShiPassword);
        this.tabPage3.Controls.Add(this.txtYingShiUserName);
        this.tabPage3.Controls.Add(this.lblYingShiUserName);
        this.tabPage3.Controls.Add(this.txtYingShiCameraIp);
        this.tabPage3.Controls.Add(this.lblYingShiCameraIp);
        this.tabPage3.Controls.Add(this.txtYingShiDeviceIp);
        this.tabPage3.Controls.Add(this.lblYingShiDeviceIp);
        this.tabPage3.Controls.Add(this.txtGDAuthId);
        this.tabPage3.Controls.Add(this.lblGDAuthId);
        this.tabPage3.Controls.Add(this.txtGDCardNo);
        this.tabPage3.Controls.Add(this.lblGDCardNo);
        this.tabPage3.Controls.Add(this.txtGDPointNo);
        this.tabPage3.Controls.Add(this.lblGDPointNo);
        this.tabPage3.Controls.Add(this.txtGDServerPort);
        this.tabPage3.Controls.Add(this.lblGDServerPort);
        this.tabPage3.Controls.Add(this.txtGDServerIp);
        this.tabPage3.Controls.Add(this.lblGDServerIp);
        this.tabPage3.Location = new Point(4, 22);
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Padding = new Padding(3);
        this.tabPage3.Size = new Size(857, 673);
        this.tabPage3.TabIndex = 2;
        this.tabPage3.Text = "摄像机设置";
        // 
        // txtVideoUploadUrl
        // 
        this.txtVideoUploadUrl.Location = new Point(113, 309);
        this.txtVideoUploadUrl.Name = "txtVideoUploadUrl";
        this.txtVideoUploadUrl.Size = new Size(267, 21);
        this.txtVideoUploadUrl.TabIndex = 41;
        // 
        // lblVideoUploadUrl
        // 
        this.lblVideoUploadUrl.AutoSize = true;
        this.lblVideoUploadUrl.ForeColor = Color.White;
        this.lblVideoUploadUrl.Location = new Point(30, 312);
        this.lblVideoUploadUrl.Name = "lblVideoUploadUrl";
        this.lblVideoUploadUrl.Size = new Size(77, 12);
        this.lblVideoUploadUrl.TabIndex = 40;
        this.lblVideoUploadUrl.Text = "视频上传地址";
        // 
        // chkCameraEnabled
        // 
        this.chkCameraEnabled.AutoSize = true;
        this.chkCameraEnabled.ForeColor = Color.White;
        this.chkCameraEnabled.Location = new Point(113, 22);
        this.chkCameraEnabled.Name = "chkCameraEnabled";
        this.chkCameraEnabled.Size = new Size(48, 16);
        this.chkCameraEnabled.TabIndex = 39;
        this.chkCameraEnabled.Text = "启用";
        this.chkCameraEnabled.UseVisualStyleBackColor = true;
        // 
        // btnCameraTestLogin
        // 
        this.btnCameraTestLogin.Location = new Point(699, 255);
        this.btnCameraTestLogin.Name = "btnCameraTestLogin";
        this.btnCameraTestLogin.Size = new Size(85, 23);
        this.btnCameraTestLogin.TabIndex = 38;
        this.btnCameraTestLogin.Text = "获取通道";
        this.btnCameraTestLogin.UseVisualStyleBackColor = true;
        this.btnCameraTestLogin.Click += new EventHandler(this.btnCameraTestLogin_Click);
        // 
        // btnCameraSave
        // 
        this.btnCameraSave.Location = new Point(358, 401);
        this.btnCameraSave.Name = "btnCameraSave";
        this.btnCameraSave.Size = new Size(75, 30);
        this.btnCameraSave.TabIndex = 37;
        this.btnCameraSave.Text = "保存";
        this.btnCameraSave.UseVisualStyleBackColor = true;
        this.btnCameraSave.Click += new EventHandler(this.btnCameraSave_Click);
        // 
        // cmbVCNames
        // 
        this.cmbVCNames.DisplayMember = "Key";
        this.cmbVCNames.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbVCNames.FormattingEnabled = true;
        this.cmbVCNames.Location = new Point(517, 255);
        this.cmbVCNames.Name = "cmbVCNames";
        this.cmbVCNames.Size = new Size(176, 20);
        this.cmbVCNames.TabIndex = 36;
        this.cmbVCNames.ValueMember = "Value";
        // 
        // lblVCNames
        // 
        this.lblVCNames.AutoSize = true;
        this.lblVCNames.ForeColor = Color.White;
        this.lblVCNames.Location = new Point(461, 258);
        this.lblVCNames.Name = "lblVCNames";
        this.lblVCNames.Size = new Size(41, 12);
        this.lblVCNames.TabIndex = 35;
        this.lblVCNames.Text = "通道号";
        // 
        // txtYingShiPassword
        // 
        this.txtYingShiPassword.Location = new Point(517, 203);
        this.txtYingShiPassword.Name = "txtYingShiPassword";
        this.txtYingShiPassword.PasswordChar = '*';
        this.txtYingShiPassword.Size = new Size(267, 21);
        this.txtYingShiPassword.TabIndex = 34;
        // 
        // lblYingShiPassword
        // 
        this.lblYingShiPassword.AutoSize = true;
        this.lblYingShiPassword.ForeColor = Color.White;
        this.lblYingShiPassword.Location = new Point(449, 206);
        this.lblYingShiPassword.Name = "lblYingShiPassword";
        this.lblYingShiPassword.Size = new Size(65, 12);
        this.lblYingShiPassword.TabIndex = 33;
        this.lblYingShiPassword.Text = "摄像机密码";
        // 
        // txtYingShiUserName
        // 
        this.txtYingShiUserName.Location = new Point(517, 148);
        this.txtYingShiUserName.Name = "txtYingShiUserName";
        this.txtYingShiUserName.Size = new Size(267, 21);
        this.txtYingShiUserName.TabIndex = 32;
        // 
        // lblYingShiUserName
        // 
        this.lblYingShiUserName.AutoSize = true;
        this.lblYingShiUserName.ForeColor = Color.White;
        this.lblYingShiUserName.Location = new Point(449, 151);
        this.lblYingShiUserName.Name = "lblYingShiUserName";
        this.lblYingShiUserName.Size = new Size(65, 12);
        this.lblYingShiUserName.TabIndex = 31;
        this.lblYingShiUserName.Text = "摄像机用户";
        // 
        // txtYingShiCameraIp
        // 
        this.txtYingShiCameraIp.Location = new Point(517, 97);
        this.txtYingShiCameraIp.Name = "txtYingShiCameraIp";
        this.txtYingShiCameraIp.Size = new Size(267, 21);
        this.txtYingShiCameraIp.TabIndex = 30;
        // 
        // lblYingShiCameraIp
        // 
        this.lblYingShiCameraIp.AutoSize = true;
        this.lblYingShiCameraIp.ForeColor = Color.White;
        this.lblYingShiCameraIp.Location = new Point(449, 100);
        this.lblYingShiCameraIp.Name = "lblYingShiCameraIp";
        this.lblYingShiCameraIp.Size = new Size(65, 12);
        this.lblYingShiCameraIp.TabIndex = 29;
        this.lblYingShiCameraIp.Text = "摄像机端口";
        // 
        // txtYingShiDeviceIp
        // 
        this.txtYingShiDeviceIp.Location = new Point(517, 50);
        this.txtYingShiDeviceIp.Name = "txtYingShiDeviceIp";
        this.txtYingShiDeviceIp.Size = new Size(267, 21);
        this.txtYingShiDeviceIp.TabIndex = 28;
        // 
        // lblYingShiDeviceIp
        // 
        this.lblYingShiDeviceIp.AutoSize = true;
        this.lblYingShiDeviceIp.ForeColor = Color.White;
        this.lblYingShiDeviceIp.Location = new Point(449, 53);
        this.lblYingShiDeviceIp.Name = "lblYingShiDeviceIp";
        this.lblYingShiDeviceIp.Size = new Size(53, 12);
        this.lblYingShiDeviceIp.TabIndex = 27;
        this.lblYingShiDeviceIp.Text = "录像机IP";
        // 
        // txtGDAuthId
        // 
        this.txtGDAuthId.Location = new Point(113, 254);
        this.txtGDAuthId.Name = "txtGDAuthId";
        this.txtGDAuthId.Size = new Size(267, 21);
        this.txtGDAuthId.TabIndex = 26;
        // 
        // lblGDAuthId
        // 
        this.lblGDAuthId.AutoSize = true;
        this.lblGDAuthId.ForeColor = Color.White;
        this.lblGDAuthId.Location = new Point(66, 257);
        this.lblGDAuthId.Name = "lblGDAuthId";
        this.lblGDAuthId.Size = new Size(41, 12);
        this.lblGDAuthId.TabIndex = 25;
        this.lblGDAuthId.Text = "授权ID";
        // 
        // txtGDCardNo
        // 
        this.txtGDCardNo.Location = new Point(113, 203);
        this.txtGDCardNo.Name = "txtGDCardNo";
        this.txtGDCardNo.Size = new Size(267, 21);
        this.txtGDCardNo.TabIndex = 24;
        // 
        // lblGDCardNo
        // 
        this.lblGDCardNo.AutoSize = true;
        this.lblGDCardNo.ForeColor = Color.White;
        this.lblGDCardNo.Location = new Point(54, 206);
        this.lblGDCardNo.Name = "lblGDCardNo";
        this.lblGDCardNo.Size = new Size(53, 12);
        this.lblGDCardNo.TabIndex = 23;
        this.lblGDCardNo.Text = "卡片编号";
        // 
        // txtGDPointNo
        // 
        this.txtGDPointNo.Location = new Point(113, 148);
        this.txtGDPointNo.Name = "txtGDPointNo";
        this.txtGDPointNo.Size = new Size(267, 21);
        this.txtGDPointNo.TabIndex = 22;
        // 
        // lblGDPointNo
        // 
        this.lblGDPointNo.AutoSize = true;
        this.lblGDPointNo.ForeColor = Color.White;
        this.lblGDPointNo.Location = new Point(42, 151);
        this.lblGDPointNo.Name = "lblGDPointNo";
        this.lblGDPointNo.Size = new Size(65, 12);
        this.lblGDPointNo.TabIndex = 21;
        this.lblGDPointNo.Text = "监控点编号";
        // 
        // txtGDServerPort
        // 
        this.txtGDServerPort.Location = new Point(113, 97);
        this.txtGDServerPort.Name = "txtGDServerPort";
        this.txtGDServerPort.Size = new Size(267, 21);
        this.txtGDServerPort.TabIndex = 20;
        // 
        // lblGDServerPort
        // 
        this.lblGDServerPort.AutoSize = true;
        this.lblGDServerPort.ForeColor = Color.White;
        this.lblGDServerPort.Location = new Point(66, 100);
        this.lblGDServerPort.Name = "lblGDServerPort";
        this.lblGDServerPort.Size = new Size(29, 12);
        this.lblGDServerPort.TabIndex = 19;
        this.lblGDServerPort.Text = "端口";
        // 
        // txtGDServerIp
        // 
        this.txtGDServerIp.Location = new Point(113, 50);
        this.txtGDServerIp.Name = "txtGDServerIp";
        this.txtGDServerIp.Size = new Size(267, 21);
        this.txtGDServerIp.TabIndex = 18;
        // 
        // lblGDServerIp
        // 
        this.lblGDServerIp.AutoSize = true;
        this.lblGDServerIp.ForeColor = Color.White;
        this.lblGDServerIp.Location = new Point(66, 53);
        this.lblGDServerIp.Name = "lblGDServerIp";
        this.lblGDServerIp.Size = new Size(41, 12);
        this.lblGDServerIp.TabIndex = 17;
        this.lblGDServerIp.Text = "服务IP";
        // 
        // UploadSettingsForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        this.ClientSize = new Size(865, 699);
        this.Controls.Add(this.tabControl1);
        this.KeyPreview = true;
        this.Name = "SystemSetting";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "系统设置";
        this.Load += new EventHandler(this.SystemSetting_Load);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        ((ISupportInitialize)this.nudTimeout).EndInit();
        this.groupBox16.ResumeLayout(false);
        this.groupBox16.PerformLayout();
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        ((ISupportInitialize)this.deviceGrid).EndInit();
        this.panelMqtt.ResumeLayout(false);
        this.panelMqtt.PerformLayout();
        this.tabPage3.ResumeLayout(false);
        this.tabPage3.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Holds the four fixed controls plus whichever cloud-platform set was built last, so its
    /// contents depend on the current selection.
    /// </summary>
    private GroupBox groupBox3;
    private GroupBox groupBox4;
    private Button btnSave;
    private Button btnTestConnect;
    /// <summary>
    /// This field and the Dordador fields after it are assigned only in CreateDordadorControls and
    /// stay null until cloud platform index 0 has been selected.
    /// </summary>
    private CheckBox chkDordadorEnable;
    private TextBox txtDordadorPassword;
    private Label lblDordadorPassword;
    private TextBox txtDordadorUserName;
    private Label lblDordadorUserName;
    private TextBox txtZbh;
    private Label lblZbh;
    private TextBox txtStationName;
    private Label lblStationName;
    private TextBox txtPath;
    private Label lblPath;
    private Button btnPlatSave;
    private Button btnPlatTest;
    private CheckBox ckbIsUploadPicture;
    private TextBox txtLaneNum;
    private Label lblLaneNum;
    private TextBox txtStation;
    private Label lblStation;
    private TextBox txtStationId;
    private Label lblStationId;
    private TextBox txtConnURLPath;
    private Label lblConnURLPath;
    private CheckBox ckbIsUploadVideo;
    private CheckBox ckbIsUploadData;
    private CheckBox chkReUpload;
    private CheckBox ckbDordadorIsUploadVideo;
    private CheckBox ckbDordadorIsUploadData;
    private CheckBox ckbDordadorIsUploadPicture;
    private TextBox txtReUploadTime;
    private Label lblCallPlatform;
    private ComboBox cobCallPlatform;
    private TextBox txtAuthorityId;
    private Label lblAuthorityId;
    private TextBox txtConnURLPathFile;
    private Label lblConnURLPathFile;
    private TextBox txtUserName;
    private Label lblUserName;
    private Label lblPassword;
    private TextBox txtLocalPicUrl;
    private Label lblLocalPicUrl;
    private TextBox txtImagesPath;
    private Label lblImagesPath;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TextBox txtIp;
    private Label lblIp;
    private TextBox txtPort;
    private Label lblPort;
    private TextBox txtMqttPassword;
    private Label lblMqttPassword;
    private TextBox txtMqttUserName;
    private Label lblMqttUserName;
    /// <summary>
    /// Bound to MqttDeviceBLL rows with fixed columns whose names match the entity properties.
    /// </summary>
    public DataGridView deviceGrid;
    private Panel panelMqtt;
    private Button btnMqttTest;
    private CheckBox chkMqttEnable;
    private TextBox txtPassword;
    private TabPage tabPage3;
    private TextBox txtYingShiDeviceIp;
    private Label lblYingShiDeviceIp;
    private TextBox txtGDAuthId;
    private Label lblGDAuthId;
    private TextBox txtGDCardNo;
    private Label lblGDCardNo;
    private TextBox txtGDPointNo;
    private Label lblGDPointNo;
    private TextBox txtGDServerPort;
    private Label lblGDServerPort;
    private TextBox txtGDServerIp;
    private Label lblGDServerIp;
    private Label lblVCNames;
    private TextBox txtYingShiPassword;
    private Label lblYingShiPassword;
    private TextBox txtYingShiUserName;
    private Label lblYingShiUserName;
    private TextBox txtYingShiCameraIp;
    private Label lblYingShiCameraIp;
    /// <summary>
    /// Items are KeyValuePair&lt;string, string&gt;, displayed by key, from either the recorder
    /// query or the saved settings row.
    /// </summary>
    private ComboBox cmbVCNames;
    private Button btnCameraSave;
    private Button btnCameraTestLogin;
    private CheckBox chkCameraEnabled;
    private TextBox txtPictureUrl;
    private Label lblPictureUrl;
    /// <summary>
    /// A Panel that holds the authorize id, the file upload mode and the URL fields. Its visibility
    /// comes from the aryToken list.
    /// </summary>
    private Panel groupBox16;
    private TextBox txtAuthorizeId;
    private Label lblAuthorizeId;
    private TextBox txtFileUploadUrl;
    private Label lblFileUploadUrl;
    private Label lblFileUploadMode;
    private RadioButton rbtFile;
    private RadioButton rbtFtp;
    private TextBox txtPrefixCode;
    private Label lblPrefixCode;
    private TextBox txtSendHeartbeatUrl;
    private Label lblSendHeartbeatUrl;
    private TextBox txtOutVehicleUrl;
    private Label lblOutVehicleUrl;
    private TextBox txtWeighingUrl;
    private Label lblWeighingUrl;
    private TextBox txtVideoUploadUrl;
    private Label lblVideoUploadUrl;
    private Label lblTimeout;
    /// <summary>
    /// Request timeout in seconds, from 0 to 600, saved as ZcReqTimeout.
    /// </summary>
    private NumericUpDown nudTimeout;
    private TextBox txtCompanyId;
    private Label lblCloudPlatform;
    private ComboBox cbCloudPlatform;
    /// <summary>
    /// This field and the Zhuhai fields after it are assigned only in CreateZhuhaiControls, when
    /// cloud platform index 1 is selected.
    /// </summary>
    private TextBox txtZhuhaiUpdUrl;
    private Label lblZhuhaiUpdUrl;
    private TextBox txtZhuhaiWeighingUrl;
    private Label lblZhuhaiWeighingUrl;
    private TextBox txtZhuhaiOutVehicleUrl;
    private Label lblZhuhaiOutVehicleUrl;
    private TextBox txtZhuhaiSendHeartbeatUrl;
    private Label lblZhuhaiSendHeartbeatUrl;
    private CheckBox ckbZhuhaiIsUploadVideo;
    private CheckBox ckbZhuhaiIsUploadData;
    private CheckBox ckbZhuhaiIsUploadPicture;
    private TextBox txtDeviceId;
    private Label lblDeviceId;
    private Button btnMqttSave;
    private CheckBox chkFEnable;
    private TextBox txtSenonds;
    private TextBox txtTopicType;
    private Label lblSenonds;
    private TextBox txtTopic;
    private Label lblTopicType;
    private TextBox txtDeviceName;
    private Label lblTopic;
    private Label lblDeviceName;
    private Button btnEdit;
    private Button btnDelete;
    private Button btnAdd;
    #endregion
}
