using System;
using System.Windows.Forms;

public sealed partial class FaceRecognitionForm
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.PreviewPicture = new System.Windows.Forms.PictureBox();
        this.btnAddFaceDevice = new System.Windows.Forms.Button();
        this.label11 = new System.Windows.Forms.Label();
        this.txtDeviceSN = new System.Windows.Forms.TextBox();
        this.label12 = new System.Windows.Forms.Label();
        this.btnRebootFaceDevice = new System.Windows.Forms.Button();
        this.btnDeleteFaceDevice = new System.Windows.Forms.Button();
        this.btnSearchRegisteredFaceDevice = new System.Windows.Forms.Button();
        this.label13 = new System.Windows.Forms.Label();
        this.txtSearchSN = new System.Windows.Forms.TextBox();
        this.treeViewSearchDevices = new System.Windows.Forms.TreeView();
        this.btnSearchFaceDevice = new System.Windows.Forms.Button();
        this.btnConnectFaceServer = new System.Windows.Forms.Button();
        this.btnTestFaceServer = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.txtFaceToken = new System.Windows.Forms.TextBox();
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.label16 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.txtFaceServerIP = new System.Windows.Forms.TextBox();
        this.txtFaceServerPort = new System.Windows.Forms.TextBox();
        this.txtFaceClientSecret = new System.Windows.Forms.TextBox();
        this.txtFaceClientID = new System.Windows.Forms.TextBox();
        this.label18 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.groupBoxFaceR = new System.Windows.Forms.GroupBox();
        this.groupBoxReceive = new System.Windows.Forms.GroupBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.txtFaceReceiveIP = new System.Windows.Forms.TextBox();
        this.txtFaceReceivePort = new System.Windows.Forms.TextBox();
        this.groupBoxDevice = new System.Windows.Forms.GroupBox();
        this.label20 = new System.Windows.Forms.Label();
        this.btnReRecordFace = new System.Windows.Forms.Button();
        this.groupBoxFaceOption = new System.Windows.Forms.GroupBox();
        this.comFaceTable = new System.Windows.Forms.ComboBox();
        this.labelTable = new System.Windows.Forms.Label();
        this.btnFaceOptionSave = new System.Windows.Forms.Button();
        this.cboxFaceModel = new System.Windows.Forms.ComboBox();
        this.labelModel = new System.Windows.Forms.Label();
        this.checkBoxFaceEnable = new System.Windows.Forms.CheckBox();
        this.groupBox5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).BeginInit();
        this.statusStrip1.SuspendLayout();
        this.groupBoxFaceR.SuspendLayout();
        this.groupBoxReceive.SuspendLayout();
        this.groupBoxDevice.SuspendLayout();
        this.groupBoxFaceOption.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox5
        // 
        this.groupBox5.Controls.Add(this.PreviewPicture);
        this.groupBox5.ForeColor = System.Drawing.Color.White;
        this.groupBox5.Location = new System.Drawing.Point(5, 381);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.Size = new System.Drawing.Size(210, 205);
        this.groupBox5.TabIndex = 51;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = "抓拍照片";
        // 
        // PreviewPicture
        // 
        this.PreviewPicture.Location = new System.Drawing.Point(7, 14);
        this.PreviewPicture.Name = "pictureBoxFace";
        this.PreviewPicture.Size = new System.Drawing.Size(195, 185);
        this.PreviewPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.PreviewPicture.TabIndex = 27;
        this.PreviewPicture.TabStop = false;
        // 
        // btnAddFaceDevice
        // 
        this.btnAddFaceDevice.Enabled = false;
        this.btnAddFaceDevice.ForeColor = System.Drawing.Color.Black;
        this.btnAddFaceDevice.Location = new System.Drawing.Point(11, 131);
        this.btnAddFaceDevice.Name = "btnAddFaceDevice";
        this.btnAddFaceDevice.Size = new System.Drawing.Size(102, 23);
        this.btnAddFaceDevice.TabIndex = 46;
        this.btnAddFaceDevice.Text = "添加设备";
        this.btnAddFaceDevice.UseVisualStyleBackColor = true;
        this.btnAddFaceDevice.Click += new System.EventHandler(this.addDevice_Click);
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.ForeColor = System.Drawing.Color.White;
        this.label11.Location = new System.Drawing.Point(11, 191);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(563, 12);
        this.label11.TabIndex = 44;
        this.label11.Text = "提示：启动服务才能查找设备，单个添加，自行判断是否添加成功！";
        // 
        // txtDeviceSN
        // 
        this.txtDeviceSN.ForeColor = System.Drawing.Color.White;
        this.txtDeviceSN.Location = new System.Drawing.Point(154, 162);
        this.txtDeviceSN.Name = "txtDeviceSN";
        this.txtDeviceSN.Size = new System.Drawing.Size(311, 21);
        this.txtDeviceSN.TabIndex = 43;
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.ForeColor = System.Drawing.Color.White;
        this.label12.Location = new System.Drawing.Point(121, 166);
        this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(23, 12);
        this.label12.TabIndex = 42;
        this.label12.Text = "SN:";
        // 
        // btnRebootFaceDevice
        // 
        this.btnRebootFaceDevice.Enabled = false;
        this.btnRebootFaceDevice.ForeColor = System.Drawing.Color.Black;
        this.btnRebootFaceDevice.Location = new System.Drawing.Point(11, 270);
        this.btnRebootFaceDevice.Name = "btnRebootFaceDevice";
        this.btnRebootFaceDevice.Size = new System.Drawing.Size(102, 23);
        this.btnRebootFaceDevice.TabIndex = 41;
        this.btnRebootFaceDevice.Text = "重启设备";
        this.btnRebootFaceDevice.UseVisualStyleBackColor = true;
        this.btnRebootFaceDevice.Click += new System.EventHandler(this.btnRebootFaceDevice_Click);
        // 
        // btnDeleteFaceDevice
        // 
        this.btnDeleteFaceDevice.Enabled = false;
        this.btnDeleteFaceDevice.ForeColor = System.Drawing.Color.Black;
        this.btnDeleteFaceDevice.Location = new System.Drawing.Point(11, 240);
        this.btnDeleteFaceDevice.Name = "btnDeleteFaceDevice";
        this.btnDeleteFaceDevice.Size = new System.Drawing.Size(102, 23);
        this.btnDeleteFaceDevice.TabIndex = 40;
        this.btnDeleteFaceDevice.Text = "删除设备";
        this.btnDeleteFaceDevice.UseVisualStyleBackColor = true;
        this.btnDeleteFaceDevice.Click += new System.EventHandler(this.btnDeleteFaceDevice_Click);
        // 
        // btnSearchRegisteredFaceDevice
        // 
        this.btnSearchRegisteredFaceDevice.Enabled = false;
        this.btnSearchRegisteredFaceDevice.ForeColor = System.Drawing.Color.Black;
        this.btnSearchRegisteredFaceDevice.Location = new System.Drawing.Point(11, 161);
        this.btnSearchRegisteredFaceDevice.Name = "btnSearchRegisteredFaceDevice";
        this.btnSearchRegisteredFaceDevice.Size = new System.Drawing.Size(102, 23);
        this.btnSearchRegisteredFaceDevice.TabIndex = 39;
        this.btnSearchRegisteredFaceDevice.Text = "已添加设备";
        this.btnSearchRegisteredFaceDevice.UseVisualStyleBackColor = true;
        this.btnSearchRegisteredFaceDevice.Click += new System.EventHandler(this.registeredDeviceList_Click);
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.ForeColor = System.Drawing.Color.White;
        this.label13.Location = new System.Drawing.Point(11, 112);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(287, 12);
        this.label13.TabIndex = 38;
        this.label13.Text = "必须为同一个局域网";
        // 
        // txtSearchSN
        // 
        this.txtSearchSN.ForeColor = System.Drawing.Color.White;
        this.txtSearchSN.Location = new System.Drawing.Point(154, 83);
        this.txtSearchSN.Name = "txtSearchSN";
        this.txtSearchSN.Size = new System.Drawing.Size(311, 21);
        this.txtSearchSN.TabIndex = 36;
        // 
        // treeViewSearchDevices
        // 
        this.treeViewSearchDevices.ForeColor = System.Drawing.Color.Black;
        this.treeViewSearchDevices.Location = new System.Drawing.Point(5, 12);
        this.treeViewSearchDevices.Name = "treeViewSearchDevices";
        this.treeViewSearchDevices.Size = new System.Drawing.Size(210, 363);
        this.treeViewSearchDevices.TabIndex = 35;
        this.treeViewSearchDevices.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSearchDevices_Click);
        // 
        // btnSearchFaceDevice
        // 
        this.btnSearchFaceDevice.Enabled = false;
        this.btnSearchFaceDevice.ForeColor = System.Drawing.Color.Black;
        this.btnSearchFaceDevice.Location = new System.Drawing.Point(11, 82);
        this.btnSearchFaceDevice.Name = "btnSearchFaceDevice";
        this.btnSearchFaceDevice.Size = new System.Drawing.Size(102, 23);
        this.btnSearchFaceDevice.TabIndex = 34;
        this.btnSearchFaceDevice.Text = "精确查找";
        this.btnSearchFaceDevice.UseVisualStyleBackColor = true;
        this.btnSearchFaceDevice.Click += new System.EventHandler(this.searhDevice_Click);
        // 
        // btnConnectFaceServer
        // 
        this.btnConnectFaceServer.Enabled = false;
        this.btnConnectFaceServer.ForeColor = System.Drawing.Color.Black;
        this.btnConnectFaceServer.Location = new System.Drawing.Point(11, 52);
        this.btnConnectFaceServer.Name = "btnConnectFaceServer";
        this.btnConnectFaceServer.Size = new System.Drawing.Size(102, 23);
        this.btnConnectFaceServer.TabIndex = 32;
        this.btnConnectFaceServer.Text = "3.设置推送地址";
        this.btnConnectFaceServer.UseVisualStyleBackColor = true;
        this.btnConnectFaceServer.Click += new System.EventHandler(this.FaceServerConnect_Click);
        // 
        // btnTestFaceServer
        // 
        this.btnTestFaceServer.ForeColor = System.Drawing.Color.Black;
        this.btnTestFaceServer.Location = new System.Drawing.Point(11, 22);
        this.btnTestFaceServer.Margin = new System.Windows.Forms.Padding(2);
        this.btnTestFaceServer.Name = "btnTestFaceServer";
        this.btnTestFaceServer.Size = new System.Drawing.Size(102, 23);
        this.btnTestFaceServer.TabIndex = 31;
        this.btnTestFaceServer.Text = "1.测试服务器";
        this.btnTestFaceServer.UseVisualStyleBackColor = true;
        this.btnTestFaceServer.Click += new System.EventHandler(this.FaceServerStart_Click);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.ForeColor = System.Drawing.Color.White;
        this.label2.Location = new System.Drawing.Point(121, 87);
        this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(23, 12);
        this.label2.TabIndex = 30;
        this.label2.Text = "SN:";
        // 
        // txtFaceToken
        // 
        this.txtFaceToken.ForeColor = System.Drawing.Color.White;
        this.txtFaceToken.Location = new System.Drawing.Point(121, 23);
        this.txtFaceToken.Margin = new System.Windows.Forms.Padding(2);
        this.txtFaceToken.Name = "txtFaceToken";
        this.txtFaceToken.ReadOnly = true;
        this.txtFaceToken.Size = new System.Drawing.Size(344, 21);
        this.txtFaceToken.TabIndex = 29;
        // 
        // statusStrip1
        // 
        this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripStatusLabel1});
        this.statusStrip1.Location = new System.Drawing.Point(0, 601);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.Size = new System.Drawing.Size(840, 22);
        this.statusStrip1.TabIndex = 52;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // toolStripStatusLabel1
        // 
        this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
        this.toolStripStatusLabel1.LinkColor = System.Drawing.Color.Transparent;
        this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
        this.toolStripStatusLabel1.Size = new System.Drawing.Size(42, 17);
        this.toolStripStatusLabel1.Text = "就绪";
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.ForeColor = System.Drawing.Color.White;
        this.label16.Location = new System.Drawing.Point(56, 26);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(17, 12);
        this.label16.TabIndex = 53;
        this.label16.Text = "IP:";
        // 
        // label17
        // 
        this.label17.AutoSize = true;
        this.label17.ForeColor = System.Drawing.Color.White;
        this.label17.Location = new System.Drawing.Point(327, 26);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(29, 12);
        this.label17.TabIndex = 54;
        this.label17.Text = "端口:";
        // 
        // txtFaceServerIP
        // 
        this.txtFaceServerIP.Location = new System.Drawing.Point(79, 22);
        this.txtFaceServerIP.Name = "txtFaceServerIP";
        this.txtFaceServerIP.Size = new System.Drawing.Size(156, 21);
        this.txtFaceServerIP.TabIndex = 55;
        // 
        // txtFaceServerPort
        // 
        this.txtFaceServerPort.Location = new System.Drawing.Point(362, 22);
        this.txtFaceServerPort.Name = "txtFaceServerPort";
        this.txtFaceServerPort.Size = new System.Drawing.Size(174, 21);
        this.txtFaceServerPort.TabIndex = 56;
        // 
        // txtFaceClientSecret
        // 
        this.txtFaceClientSecret.Location = new System.Drawing.Point(362, 49);
        this.txtFaceClientSecret.Name = "txtFaceClientSecret";
        this.txtFaceClientSecret.Size = new System.Drawing.Size(174, 21);
        this.txtFaceClientSecret.TabIndex = 64;
        // 
        // txtFaceClientID
        // 
        this.txtFaceClientID.Location = new System.Drawing.Point(79, 49);
        this.txtFaceClientID.Name = "txtFaceClientID";
        this.txtFaceClientID.Size = new System.Drawing.Size(156, 21);
        this.txtFaceClientID.TabIndex = 63;
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.ForeColor = System.Drawing.Color.White;
        this.label18.Location = new System.Drawing.Point(279, 53);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(77, 12);
        this.label18.TabIndex = 62;
        this.label18.Text = "[主机]客户端密匙";
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.ForeColor = System.Drawing.Color.White;
        this.label19.Location = new System.Drawing.Point(20, 53);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(53, 12);
        this.label19.TabIndex = 61;
        this.label19.Text = "客户端ID";
        // 
        // groupBoxFaceR
        // 
        this.groupBoxFaceR.Controls.Add(this.label19);
        this.groupBoxFaceR.Controls.Add(this.txtFaceClientSecret);
        this.groupBoxFaceR.Controls.Add(this.label16);
        this.groupBoxFaceR.Controls.Add(this.txtFaceClientID);
        this.groupBoxFaceR.Controls.Add(this.label17);
        this.groupBoxFaceR.Controls.Add(this.label18);
        this.groupBoxFaceR.Controls.Add(this.txtFaceServerIP);
        this.groupBoxFaceR.Controls.Add(this.txtFaceServerPort);
        this.groupBoxFaceR.ForeColor = System.Drawing.Color.White;
        this.groupBoxFaceR.Location = new System.Drawing.Point(6, 62);
        this.groupBoxFaceR.Name = "groupBoxFaceR";
        this.groupBoxFaceR.Size = new System.Drawing.Size(580, 85);
        this.groupBoxFaceR.TabIndex = 65;
        this.groupBoxFaceR.TabStop = false;
        this.groupBoxFaceR.Text = "中间件服务器";
        // 
        // groupBoxReceive
        // 
        this.groupBoxReceive.Controls.Add(this.label5);
        this.groupBoxReceive.Controls.Add(this.label4);
        this.groupBoxReceive.Controls.Add(this.txtFaceReceiveIP);
        this.groupBoxReceive.Controls.Add(this.txtFaceReceivePort);
        this.groupBoxReceive.ForeColor = System.Drawing.Color.White;
        this.groupBoxReceive.Location = new System.Drawing.Point(6, 158);
        this.groupBoxReceive.Name = "groupBoxReceive";
        this.groupBoxReceive.Size = new System.Drawing.Size(580, 56);
        this.groupBoxReceive.TabIndex = 66;
        this.groupBoxReceive.TabStop = false;
        this.groupBoxReceive.Text = "接收服务器";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.ForeColor = System.Drawing.Color.White;
        this.label5.Location = new System.Drawing.Point(56, 24);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(17, 12);
        this.label5.TabIndex = 53;
        this.label5.Text = "IP:";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.ForeColor = System.Drawing.Color.White;
        this.label4.Location = new System.Drawing.Point(327, 24);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(29, 12);
        this.label4.TabIndex = 54;
        this.label4.Text = "端口:";
        // 
        // txtFaceReceiveIP
        // 
        this.txtFaceReceiveIP.Location = new System.Drawing.Point(79, 20);
        this.txtFaceReceiveIP.Name = "txtFaceReceiveIP";
        this.txtFaceReceiveIP.Size = new System.Drawing.Size(156, 21);
        this.txtFaceReceiveIP.TabIndex = 55;
        // 
        // txtFaceReceivePort
        // 
        this.txtFaceReceivePort.Location = new System.Drawing.Point(362, 20);
        this.txtFaceReceivePort.Name = "txtFaceReceivePort";
        this.txtFaceReceivePort.Size = new System.Drawing.Size(174, 21);
        this.txtFaceReceivePort.TabIndex = 56;
        // 
        // groupBoxDevice
        // 
        this.groupBoxDevice.Controls.Add(this.label20);
        this.groupBoxDevice.Controls.Add(this.btnReRecordFace);
        this.groupBoxDevice.Controls.Add(this.btnTestFaceServer);
        this.groupBoxDevice.Controls.Add(this.txtFaceToken);
        this.groupBoxDevice.Controls.Add(this.label2);
        this.groupBoxDevice.Controls.Add(this.btnConnectFaceServer);
        this.groupBoxDevice.Controls.Add(this.btnSearchFaceDevice);
        this.groupBoxDevice.Controls.Add(this.txtSearchSN);
        this.groupBoxDevice.Controls.Add(this.label13);
        this.groupBoxDevice.Controls.Add(this.btnSearchRegisteredFaceDevice);
        this.groupBoxDevice.Controls.Add(this.btnDeleteFaceDevice);
        this.groupBoxDevice.Controls.Add(this.btnAddFaceDevice);
        this.groupBoxDevice.Controls.Add(this.btnRebootFaceDevice);
        this.groupBoxDevice.Controls.Add(this.label11);
        this.groupBoxDevice.Controls.Add(this.label12);
        this.groupBoxDevice.Controls.Add(this.txtDeviceSN);
        this.groupBoxDevice.ForeColor = System.Drawing.Color.White;
        this.groupBoxDevice.Location = new System.Drawing.Point(6, 225);
        this.groupBoxDevice.Name = "groupBoxDevice";
        this.groupBoxDevice.Size = new System.Drawing.Size(580, 310);
        this.groupBoxDevice.TabIndex = 67;
        this.groupBoxDevice.TabStop = false;
        this.groupBoxDevice.Text = "智能面板";
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.ForeColor = System.Drawing.Color.White;
        this.label20.Location = new System.Drawing.Point(119, 57);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(311, 12);
        this.label20.TabIndex = 62;
        this.label20.Text = "备注：";
        // 
        // btnReRecordFace
        // 
        this.btnReRecordFace.Enabled = false;
        this.btnReRecordFace.ForeColor = System.Drawing.Color.Black;
        this.btnReRecordFace.Location = new System.Drawing.Point(11, 210);
        this.btnReRecordFace.Name = "btnReRecordFace";
        this.btnReRecordFace.Size = new System.Drawing.Size(102, 23);
        this.btnReRecordFace.TabIndex = 61;
        this.btnReRecordFace.Text = "重拍上传照片";
        this.btnReRecordFace.UseVisualStyleBackColor = true;
        this.btnReRecordFace.Click += new System.EventHandler(this.reloadFace_Click);
        // 
        // groupBoxFaceOption
        // 
        this.groupBoxFaceOption.Controls.Add(this.comFaceTable);
        this.groupBoxFaceOption.Controls.Add(this.labelTable);
        this.groupBoxFaceOption.Controls.Add(this.btnFaceOptionSave);
        this.groupBoxFaceOption.Controls.Add(this.cboxFaceModel);
        this.groupBoxFaceOption.Controls.Add(this.labelModel);
        this.groupBoxFaceOption.Controls.Add(this.checkBoxFaceEnable);
        this.groupBoxFaceOption.Controls.Add(this.groupBoxFaceR);
        this.groupBoxFaceOption.Controls.Add(this.groupBoxDevice);
        this.groupBoxFaceOption.Controls.Add(this.groupBoxReceive);
        this.groupBoxFaceOption.ForeColor = System.Drawing.Color.White;
        this.groupBoxFaceOption.Location = new System.Drawing.Point(221, 12);
        this.groupBoxFaceOption.Name = "groupBoxFaceOption";
        this.groupBoxFaceOption.Size = new System.Drawing.Size(601, 574);
        this.groupBoxFaceOption.TabIndex = 68;
        this.groupBoxFaceOption.TabStop = false;
        this.groupBoxFaceOption.Text = "人脸识别";
        // 
        // comFaceTable
        // 
        this.comFaceTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comFaceTable.FormattingEnabled = true;
        this.comFaceTable.Items.AddRange(new object[] {
        "会员表0",
        "会员表01",
        "会员表02",
        "会员表03",
        "会员表04",
        "会员表05",
        "会员表06",
        "会员表07",
        "会员表08",
        "会员表09"});
        this.comFaceTable.Location = new System.Drawing.Point(87, 542);
        this.comFaceTable.Name = "comFaceTable";
        this.comFaceTable.Size = new System.Drawing.Size(121, 20);
        this.comFaceTable.TabIndex = 74;
        // 
        // labelTable
        // 
        this.labelTable.AutoSize = true;
        this.labelTable.Location = new System.Drawing.Point(15, 546);
        this.labelTable.Name = "labelTable";
        this.labelTable.Size = new System.Drawing.Size(65, 12);
        this.labelTable.TabIndex = 73;
        this.labelTable.Text = "白名单预设表:";
        // 
        // btnFaceOptionSave
        // 
        this.btnFaceOptionSave.ForeColor = System.Drawing.Color.Black;
        this.btnFaceOptionSave.Location = new System.Drawing.Point(435, 541);
        this.btnFaceOptionSave.Name = "btnFaceOptionSave";
        this.btnFaceOptionSave.Size = new System.Drawing.Size(151, 23);
        this.btnFaceOptionSave.TabIndex = 72;
        this.btnFaceOptionSave.Text = "保存";
        this.btnFaceOptionSave.UseVisualStyleBackColor = true;
        this.btnFaceOptionSave.Click += new System.EventHandler(this.btnFaceOptionSave_Click);
        // 
        // cboxFaceModel
        // 
        this.cboxFaceModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboxFaceModel.FormattingEnabled = true;
        this.cboxFaceModel.Items.AddRange(new object[] {
        "",
        "Q识别白名单测试",
        "L识别白名单测试"});
        this.cboxFaceModel.Location = new System.Drawing.Point(104, 25);
        this.cboxFaceModel.Name = "cboxFaceModel";
        this.cboxFaceModel.Size = new System.Drawing.Size(121, 20);
        this.cboxFaceModel.TabIndex = 71;
        this.cboxFaceModel.SelectedIndexChanged += new System.EventHandler(this.cboxFaceModel_SelectedIndexChanged);
        // 
        // labelModel
        // 
        this.labelModel.AutoSize = true;
        this.labelModel.Location = new System.Drawing.Point(69, 29);
        this.labelModel.Name = "labelModel";
        this.labelModel.Size = new System.Drawing.Size(29, 12);
        this.labelModel.TabIndex = 70;
        this.labelModel.Text = "品牌:";
        // 
        // checkBoxFaceEnable
        // 
        this.checkBoxFaceEnable.AutoSize = true;
        this.checkBoxFaceEnable.Location = new System.Drawing.Point(6, 29);
        this.checkBoxFaceEnable.Name = "checkBoxFaceEnable";
        this.checkBoxFaceEnable.Size = new System.Drawing.Size(48, 16);
        this.checkBoxFaceEnable.TabIndex = 68;
        this.checkBoxFaceEnable.Text = "启用";
        this.checkBoxFaceEnable.UseVisualStyleBackColor = true;
        // 
        // FaceServerConfig
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(840, 623);
        this.Controls.Add(this.groupBoxFaceOption);
        this.Controls.Add(this.statusStrip1);
        this.Controls.Add(this.groupBox5);
        this.Controls.Add(this.treeViewSearchDevices);
        this.KeyPreview = true;
        this.Name = "FaceServerConfig";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "FaceServerConfig";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FaceRecognitionForm_FormClosing);
        this.Load += new System.EventHandler(this.FaceRecognitionForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FaceRecognitionForm_KeyDown);
        this.groupBox5.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).EndInit();
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.groupBoxFaceR.ResumeLayout(false);
        this.groupBoxFaceR.PerformLayout();
        this.groupBoxReceive.ResumeLayout(false);
        this.groupBoxReceive.PerformLayout();
        this.groupBoxDevice.ResumeLayout(false);
        this.groupBoxDevice.PerformLayout();
        this.groupBoxFaceOption.ResumeLayout(false);
        this.groupBoxFaceOption.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox groupBox5;
    public System.Windows.Forms.PictureBox PreviewPicture;
    private System.Windows.Forms.Button btnAddFaceDevice;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox txtDeviceSN;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Button btnRebootFaceDevice;
    private System.Windows.Forms.Button btnDeleteFaceDevice;
    private System.Windows.Forms.Button btnSearchRegisteredFaceDevice;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox txtSearchSN;
    private System.Windows.Forms.TreeView treeViewSearchDevices;
    private System.Windows.Forms.Button btnSearchFaceDevice;
    private System.Windows.Forms.Button btnConnectFaceServer;
    private System.Windows.Forms.Button btnTestFaceServer;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtFaceToken;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox txtFaceServerIP;
    private System.Windows.Forms.TextBox txtFaceServerPort;
    private System.Windows.Forms.TextBox txtFaceClientSecret;
    private System.Windows.Forms.TextBox txtFaceClientID;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.GroupBox groupBoxFaceR;
    private System.Windows.Forms.GroupBox groupBoxReceive;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txtFaceReceiveIP;
    private System.Windows.Forms.TextBox txtFaceReceivePort;
    private System.Windows.Forms.GroupBox groupBoxDevice;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Button btnReRecordFace;
    private System.Windows.Forms.GroupBox groupBoxFaceOption;
    private System.Windows.Forms.Button btnFaceOptionSave;
    private System.Windows.Forms.ComboBox cboxFaceModel;
    private System.Windows.Forms.Label labelModel;
    private System.Windows.Forms.CheckBox checkBoxFaceEnable;
    private System.Windows.Forms.ComboBox comFaceTable;
    private System.Windows.Forms.Label labelTable;
}
