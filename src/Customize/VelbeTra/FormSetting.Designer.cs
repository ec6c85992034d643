using System.Windows.Forms;

namespace Customize.VelbeTra;

public partial class FormSetting
{
    private System.ComponentModel.IContainer components = null;

    private TableLayoutPanel tableLayoutPanel1;
    private Button btnClose;
    private Button btnSave;
    private TableLayoutPanel tableLayoutPanel2;
    private Label label1;
    private TextBox tbxSecureCenterIP;
    private CheckBox cbxIsSyncAppointment;
    private Label label8;
    private TextBox tbxAppointmentSyncInterval;
    private Button btnInitSDK;
    private Label label5;
    private TextBox tbxSecureCenterPort;
    private CheckBox cbxSecureCenterIsHttps;
    private CheckBox cbxAppointmentVeryfy;
    private Label label7;
    private TextBox tbxHikAppKey;
    private Label label6;
    private TextBox tbxHikAppSecret;
    private Label label9;
    private Label label10;
    private TextBox tbxApiOauthToken;
    private TextBox tbxAppointmentRecordsUrl;
    private CheckBox cbxAppointmentChecked;
    private Label label11;
    private TextBox tbxSignOffApiUrl;
    private CheckBox cbxSignOffState;
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        tableLayoutPanel1 = new TableLayoutPanel();
        btnClose = new Button();
        btnSave = new Button();
        tableLayoutPanel2 = new TableLayoutPanel();
        label1 = new Label();
        tbxSecureCenterIP = new TextBox();
        label5 = new Label();
        tbxSecureCenterPort = new TextBox();
        cbxSecureCenterIsHttps = new CheckBox();
        label7 = new Label();
        tbxHikAppKey = new TextBox();
        label6 = new Label();
        tbxHikAppSecret = new TextBox();
        btnInitSDK = new Button();
        label9 = new Label();
        label8 = new Label();
        tbxAppointmentSyncInterval = new TextBox();
        cbxIsSyncAppointment = new CheckBox();
        label10 = new Label();
        tbxApiOauthToken = new TextBox();
        tbxAppointmentRecordsUrl = new TextBox();
        cbxAppointmentVeryfy = new CheckBox();
        cbxAppointmentChecked = new CheckBox();
        label11 = new Label();
        tbxSignOffApiUrl = new TextBox();
        cbxSignOffState = new CheckBox();
        tableLayoutPanel1.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.Controls.Add(btnClose, 1, 0);
        tableLayoutPanel1.Controls.Add(btnSave, 0, 0);
        tableLayoutPanel1.Dock = DockStyle.Bottom;
        tableLayoutPanel1.Location = new System.Drawing.Point(10, 355);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.Size = new System.Drawing.Size(492, 63);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // button1
        // 
        btnClose.Anchor = AnchorStyles.None;
        btnClose.Location = new System.Drawing.Point(319, 14);
        btnClose.Name = "button1";
        btnClose.Size = new System.Drawing.Size(100, 35);
        btnClose.TabIndex = 1;
        btnClose.Text = "关闭";
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Click += btnClose_Click;
        // 
        // button2
        // 
        btnSave.Anchor = AnchorStyles.None;
        btnSave.Location = new System.Drawing.Point(73, 14);
        btnSave.Name = "button2";
        btnSave.Size = new System.Drawing.Size(100, 35);
        btnSave.TabIndex = 0;
        btnSave.Text = "保存";
        btnSave.UseVisualStyleBackColor = true;
        btnSave.Click += btnSave_Click;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.ColumnCount = 3;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        tableLayoutPanel2.Controls.Add(label1, 0, 0);
        tableLayoutPanel2.Controls.Add(tbxSecureCenterIP, 1, 0);
        tableLayoutPanel2.Controls.Add(label5, 0, 1);
        tableLayoutPanel2.Controls.Add(tbxSecureCenterPort, 1, 1);
        tableLayoutPanel2.Controls.Add(cbxSecureCenterIsHttps, 2, 1);
        tableLayoutPanel2.Controls.Add(label7, 0, 2);
        tableLayoutPanel2.Controls.Add(tbxHikAppKey, 1, 2);
        tableLayoutPanel2.Controls.Add(label6, 0, 3);
        tableLayoutPanel2.Controls.Add(tbxHikAppSecret, 1, 3);
        tableLayoutPanel2.Controls.Add(btnInitSDK, 1, 9);
        tableLayoutPanel2.Controls.Add(label9, 0, 4);
        tableLayoutPanel2.Controls.Add(label8, 1, 8);
        tableLayoutPanel2.Controls.Add(tbxAppointmentSyncInterval, 2, 8);
        tableLayoutPanel2.Controls.Add(cbxIsSyncAppointment, 0, 7);
        tableLayoutPanel2.Controls.Add(label10, 0, 5);
        tableLayoutPanel2.Controls.Add(tbxApiOauthToken, 1, 4);
        tableLayoutPanel2.Controls.Add(tbxAppointmentRecordsUrl, 1, 5);
        tableLayoutPanel2.Controls.Add(cbxAppointmentVeryfy, 1, 7);
        tableLayoutPanel2.Controls.Add(cbxAppointmentChecked, 2, 7);
        tableLayoutPanel2.Controls.Add(label11, 0, 6);
        tableLayoutPanel2.Controls.Add(tbxSignOffApiUrl, 1, 6);
        tableLayoutPanel2.Controls.Add(cbxSignOffState, 0, 8);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 10;
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 9F));
        tableLayoutPanel2.Size = new System.Drawing.Size(492, 345);
        tableLayoutPanel2.TabIndex = 1;
        // 
        // label1
        // 
        label1.Anchor = AnchorStyles.Right;
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(39, 7);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(78, 20);
        label1.TabIndex = 0;
        label1.Text = "加密中心.IP";
        // 
        // tbxSecureCenterIP
        // 
        tbxSecureCenterIP.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        tableLayoutPanel2.SetColumnSpan(tbxSecureCenterIP, 2);
        tbxSecureCenterIP.Location = new System.Drawing.Point(123, 5);
        tbxSecureCenterIP.Name = "tbxSecureCenterIP";
        tbxSecureCenterIP.Size = new System.Drawing.Size(366, 25);
        tbxSecureCenterIP.TabIndex = 1;
        // 
        // label5
        // 
        label5.Anchor = AnchorStyles.Right;
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(80, 42);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(37, 20);
        label5.TabIndex = 7;
        label5.Text = "端口";
        // 
        // tbxSecureCenterPort
        // 
        tbxSecureCenterPort.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        tbxSecureCenterPort.Location = new System.Drawing.Point(123, 40);
        tbxSecureCenterPort.Name = "tbxSecureCenterPort";
        tbxSecureCenterPort.Size = new System.Drawing.Size(154, 25);
        tbxSecureCenterPort.TabIndex = 8;
        // 
        // checkBox1
        // 
        cbxSecureCenterIsHttps.Anchor = AnchorStyles.Left;
        cbxSecureCenterIsHttps.AutoSize = true;
        cbxSecureCenterIsHttps.Location = new System.Drawing.Point(283, 40);
        cbxSecureCenterIsHttps.Name = "checkBox1";
        cbxSecureCenterIsHttps.Size = new System.Drawing.Size(62, 24);
        cbxSecureCenterIsHttps.TabIndex = 9;
        cbxSecureCenterIsHttps.Text = "HTTPS";
        cbxSecureCenterIsHttps.UseVisualStyleBackColor = true;
        // 
        // cbxAppointmentVeryfy
        // 
        cbxAppointmentVeryfy.Anchor = AnchorStyles.Left;
        cbxAppointmentVeryfy.AutoSize = true;
        cbxAppointmentVeryfy.Location = new System.Drawing.Point(123, 250);
        cbxAppointmentVeryfy.Name = "cbxAppointmentVeryfy";
        cbxAppointmentVeryfy.Size = new System.Drawing.Size(140, 24);
        cbxAppointmentVeryfy.TabIndex = 10; 
        cbxAppointmentVeryfy.Text = "预约校验车辆绑定";
        cbxAppointmentVeryfy.UseVisualStyleBackColor = true;
        // 
        // label7
        // 
        label7.Anchor = AnchorStyles.Right;
        label7.AutoSize = true;
        label7.Location = new System.Drawing.Point(56, 77);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(61, 20);
        label7.TabIndex = 11;
        label7.Text = "AppKey";
        // 
        // tbxHikAppKey
        // 
        tbxHikAppKey.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        tableLayoutPanel2.SetColumnSpan(tbxHikAppKey, 2);
        tbxHikAppKey.Location = new System.Drawing.Point(123, 75);
        tbxHikAppKey.Name = "tbxHikAppKey";
        tbxHikAppKey.Size = new System.Drawing.Size(366, 25);
        tbxHikAppKey.TabIndex = 12;
        // 
        // label6
        // 
        label6.Anchor = AnchorStyles.Right;
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(39, 112);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(78, 20);
        label6.TabIndex = 13;
        label6.Text = "AppSecret";
        // 
        // tbxHikAppSecret
        // 
        tbxHikAppSecret.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        tableLayoutPanel2.SetColumnSpan(tbxHikAppSecret, 2);
        tbxHikAppSecret.Location = new System.Drawing.Point(123, 110);
        tbxHikAppSecret.Name = "tbxHikAppSecret";
        tbxHikAppSecret.Size = new System.Drawing.Size(366, 25);
        tbxHikAppSecret.TabIndex = 14;
        // 
        // btnInitSDK
        // 
        btnInitSDK.Anchor = AnchorStyles.None;
        btnInitSDK.Location = new System.Drawing.Point(143, 314);
        btnInitSDK.Name = "btnInitSDK";
        btnInitSDK.Size = new System.Drawing.Size(114, 28);
        btnInitSDK.TabIndex = 6;
        btnInitSDK.Text = "初始化海康SDK";
        btnInitSDK.UseVisualStyleBackColor = true;
        btnInitSDK.Click += btnInitSDK_Click;
        // 
        // label9
        // 
        label9.Anchor = AnchorStyles.Right;
        label9.AutoSize = true;
        label9.Location = new System.Drawing.Point(35, 147);
        label9.Name = "label9";
        label9.Size = new System.Drawing.Size(82, 20);
        label9.TabIndex = 15;
        label9.Text = "Oauth Token";
        // 
        // label8
        // 
        label8.Anchor = AnchorStyles.Right;
        label8.AutoSize = true;
        label8.Location = new System.Drawing.Point(192, 285);
        label8.Name = "label8";
        label8.Size = new System.Drawing.Size(85, 20);
        label8.TabIndex = 4;
        label8.Text = "同步间隔（s）";
        // 
        // tbxAppointmentSyncInterval
        // 
        tbxAppointmentSyncInterval.Anchor = AnchorStyles.Left;
        tbxAppointmentSyncInterval.Location = new System.Drawing.Point(283, 283);
        tbxAppointmentSyncInterval.Name = "tbxAppointmentSyncInterval";
        tbxAppointmentSyncInterval.Size = new System.Drawing.Size(100, 25);
        tbxAppointmentSyncInterval.TabIndex = 5;
        // 
        // cbxIsSyncAppointment
        // 
        cbxIsSyncAppointment.Anchor = AnchorStyles.Right;
        cbxIsSyncAppointment.AutoSize = true;
        cbxIsSyncAppointment.Location = new System.Drawing.Point(5, 250);
        cbxIsSyncAppointment.Name = "cbxIsSyncAppointment";
        cbxIsSyncAppointment.Size = new System.Drawing.Size(112, 24);
        cbxIsSyncAppointment.TabIndex = 3;
        cbxIsSyncAppointment.Text = "下加载预约单";
        cbxIsSyncAppointment.UseVisualStyleBackColor = true;
        // 
        // label10
        // 
        label10.Anchor = AnchorStyles.Right;
        label10.AutoSize = true;
        label10.Location = new System.Drawing.Point(24, 182);
        label10.Name = "label10";
        label10.Size = new System.Drawing.Size(93, 20);
        label10.TabIndex = 16;
        label10.Text = "预约单查询API";
        // 
        // tbxApiOauthToken
        // 
        tbxApiOauthToken.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        tableLayoutPanel2.SetColumnSpan(tbxApiOauthToken, 2);
        tbxApiOauthToken.Location = new System.Drawing.Point(123, 145);
        tbxApiOauthToken.Name = "tbxApiOauthToken";
        tbxApiOauthToken.Size = new System.Drawing.Size(366, 25);
        tbxApiOauthToken.TabIndex = 18;
        // 
        // tbxAppointmentRecordsUrl
        // 
        tbxAppointmentRecordsUrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        tableLayoutPanel2.SetColumnSpan(tbxAppointmentRecordsUrl, 2);
        tbxAppointmentRecordsUrl.Location = new System.Drawing.Point(123, 180);
        tbxAppointmentRecordsUrl.Name = "tbxAppointmentRecordsUrl";
        tbxAppointmentRecordsUrl.Size = new System.Drawing.Size(366, 25);
        tbxAppointmentRecordsUrl.TabIndex = 19;
        // 
        // checkBox3
        // 
        cbxAppointmentChecked.Anchor = AnchorStyles.Left;
        cbxAppointmentChecked.AutoSize = true;
        cbxAppointmentChecked.Location = new System.Drawing.Point(283, 250);
        cbxAppointmentChecked.Name = "checkBox3";
        cbxAppointmentChecked.Size = new System.Drawing.Size(154, 24);
        cbxAppointmentChecked.TabIndex = 20;
        cbxAppointmentChecked.Text = "预约校验车辆已核单";
        cbxAppointmentChecked.UseVisualStyleBackColor = true;
        // 
        // label11
        // 
        label11.Anchor = AnchorStyles.Right;
        label11.AutoSize = true;
        label11.Location = new System.Drawing.Point(26, 217);
        label11.Name = "label11";
        label11.Size = new System.Drawing.Size(91, 20);
        label11.TabIndex = 21;
        label11.Text = "预约单销单API";
        // 
        // tbxSignOffApiUrl
        // 
        tbxSignOffApiUrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        tableLayoutPanel2.SetColumnSpan(tbxSignOffApiUrl, 2);
        tbxSignOffApiUrl.Location = new System.Drawing.Point(123, 215);
        tbxSignOffApiUrl.Name = "tbxSignOffApiUrl";
        tbxSignOffApiUrl.Size = new System.Drawing.Size(366, 25);
        tbxSignOffApiUrl.TabIndex = 22;
        // 
        // checkBox2
        // 
        cbxSignOffState.Anchor = AnchorStyles.Right;
        cbxSignOffState.AutoSize = true;
        cbxSignOffState.Location = new System.Drawing.Point(5, 283);
        cbxSignOffState.Name = "checkBox2";
        cbxSignOffState.Size = new System.Drawing.Size(112, 24);
        cbxSignOffState.TabIndex = 23;
        cbxSignOffState.Text = "预约销单状态";
        cbxSignOffState.UseVisualStyleBackColor = true;
        // 
        // FormSetting
        // 
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(512, 428);
        Controls.Add(tableLayoutPanel2);
        Controls.Add(tableLayoutPanel1);
        Font = new System.Drawing.Font("宋体", 10F);
        Name = "FormSetting";
        Padding = new Padding(10);
        StartPosition = FormStartPosition.CenterScreen;
        Text = "参数设置";
        Load += FormSetting_Load;
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        ResumeLayout(false);
    }
}
