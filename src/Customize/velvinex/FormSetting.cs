/*
 * Lets the user edit the settings held by the shared TeltaRio singleton and trigger three of its
 * operations by hand. When the form loads, LoadFormValues copies each core property into a text
 * box or check box. The Save click writes the same properties back and then calls SaveDBOptions to
 * persist them, so adding a setting means adding a control and a line in both methods. The other
 * buttons resend a purchase delivery note by number, download appointment records, and download
 * the records for one plate number. The first and last of these collect their input through small
 * modal dialogs built in code. InitializeComponent places every control in a fixed 3-column,
 * 15-row table.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.velvinex
{
    /// <summary>
    /// 唐山三友海康刷卡定制参数设置窗口
    /// </summary>
    public class FormSetting : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnSave;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblSecureIP;
        private TextBox txtSecureIP;
        private CheckBox cbEnableSync;
        private Label lblSyncInterval;
        private TextBox txtSyncInterval;
        private Label lblSecurePort;
        private TextBox txtSecurePort;
        private CheckBox cbUseHttps;
        private CheckBox cbPreCheck;
        private Label lblAppKey;
        private TextBox txtAppKey;
        private Label lblAppSecret;
        private TextBox txtAppSecret;
        private Label lblApiToken;
        private Label lblAppointmentApi;
        private TextBox txtApiToken;
        private TextBox txtAppointmentApi;
        private CheckBox cbVerifyPass;
        private Label lblSignOutApi;
        private TextBox txtSignOutApi;
        private CheckBox cbSignOut;
        private TextBox txtMES;
        private Label lblMES;
        private TextBox txtArravals;
        private Label lblArravals;
        private CheckBox cbMESBackTransmit;
        private Button btn_ManualResendPurchaseDelivery;
        private Button btn_DownloadAppointment;
        private Button btnPlateDownload;

        /// <summary>
        /// 单例核心对象（通过SanYou.Instance获取）
        /// </summary>
        private readonly TeltaRio _core = TeltaRio.Instance;

        /// <summary>
        /// 初始化窗口实例，构建UI控件
        /// </summary>
        public FormSetting()
        {
            // InitializeComponent also attaches LoadFormValues to Load, so the controls are filled
            // when the form is first shown, not when it is constructed.
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载时触发，将核心配置参数同步到UI界面
        /// </summary>
        private void LoadFormValues(object sender, EventArgs e)
        {
            // 绑定预约校验开关状态（是否开启预约校验）
            this.cbPreCheck.Checked = this._core.IsAppointmentVeryfy;
            // 绑定预约校验通过状态
            this.cbVerifyPass.Checked = this._core.IsAppointmentChecked;
            // 绑定安全中心IP地址
            this.txtSecureIP.Text = this._core.SecureCenterIP;
            // 绑定安全中心端口号（转换为字符串显示）
            this.txtSecurePort.Text = this._core.SecureCenterPort.ToString();
            // 绑定是否使用HTTPS协议
            this.cbUseHttps.Checked = this._core.SecureCenterIsHttps;
            // 绑定海康AppKey
            this.txtAppKey.Text = this._core.HikAppKey;
            // 绑定海康AppSecret
            this.txtAppSecret.Text = this._core.HikAppSecret;
            // 绑定预约同步开关
            this.cbEnableSync.Checked = this._core.IsSyncAppointment;
            // 绑定签离状态开关
            this.cbSignOut.Checked = this._core.IsSignOffState;
            // 绑定预约记录同步间隔（分钟，转换为字符串显示）
            this.txtSyncInterval.Text = this._core.AppointmentSyncInterval.ToString();
            // 绑定API Token
            this.txtApiToken.Text = this._core.ApiOauthToken;
            // 绑定预约记录API地址
            this.txtAppointmentApi.Text = this._core.ApiAppointmentRecords;
            // 绑定签离API地址
            this.txtSignOutApi.Text = this._core.ApiSignOffPath;
            // 绑定MES地址
            this.txtMES.Text = this._core.ApiMesUrl;
            // 绑定到货数据API地址
            this.txtArravals.Text = this._core.ApiArrivalData;
            // 绑定MES回传开关
            this.cbMESBackTransmit.Checked = this._core.IsMESBackTransmit;


        }

        /// <summary>
        /// 保存按钮点击事件，将UI界面参数写入核心配置并持久化
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 将预约校验开关状态写入核心配置
            this._core.IsAppointmentVeryfy = this.cbPreCheck.Checked;
            // 将预约校验通过状态写入核心配置
            this._core.IsAppointmentChecked = this.cbVerifyPass.Checked;
            // 将安全中心IP写入核心配置（自动去除前后空格）
            this._core.SecureCenterIP = this.txtSecureIP.Text.Trim();
            // 将端口号（字符串转整数）写入核心配置
            this._core.SecureCenterPort = this.txtSecurePort.Text.ToInt32();
            // 将HTTPS开关状态写入核心配置
            this._core.SecureCenterIsHttps = this.cbUseHttps.Checked;
            // 将海康AppKey写入核心配置
            this._core.HikAppKey = this.txtAppKey.Text;
            // 将海康AppSecret写入核心配置
            this._core.HikAppSecret = this.txtAppSecret.Text;
            // 将预约同步开关写入核心配置
            this._core.IsSyncAppointment = this.cbEnableSync.Checked;
            // 将签离状态开关写入核心配置
            this._core.IsSignOffState = this.cbSignOut.Checked;
            // 将预约同步间隔（字符串转整数）写入核心配置
            this._core.AppointmentSyncInterval = this.txtSyncInterval.Text.ToInt32();
            // 将API Token写入核心配置
            this._core.ApiOauthToken = this.txtApiToken.Text;
            // 将预约记录API地址写入核心配置
            this._core.ApiAppointmentRecords = this.txtAppointmentApi.Text;
            // 将签离API地址写入核心配置
            this._core.ApiSignOffPath = this.txtSignOutApi.Text;
            // 将MES地址写入核心配置
            this._core.ApiMesUrl = this.txtMES.Text;
            // 将到货数据API地址写入核心配置
            this._core.ApiArrivalData = this.txtArravals.Text;
            // 将MES是否回传写入核心配置
            this._core.IsMESBackTransmit = this.cbMESBackTransmit.Checked;


            // 调用核心持久化方法，将配置写入配置文件
            var err = _core.SaveDBOptions();
            // A positive return from SaveDBOptions counts as success, and zero or a negative value
            // shows the failure message. The core properties keep the new values either way,
            // because they were assigned before the save was attempted.
            if (err > 0)
            {
                // 弹出保存成功提示框
                MessageBox.Show("保存成功！");
                // Returning here keeps the failure message from also appearing after a successful
                // save.
                return;
            }
            MessageBox.Show("保存失败！");
        }


        /// <summary>
        /// MES回传按钮点击事件，重发采购送货单数据
        /// </summary>
        private void btn_ManualResendPurchaseDelivery_Click(object sender, EventArgs e)
        {
            //接收用户输入
            string userInput = ShowInputDialog("重X采购送货单", "请输入采购送货单编号");
            //检查逻辑
            if (!string.IsNullOrEmpty(userInput)) 
            {
                // An empty result means Cancel, closing the dialog, or OK with an empty box, and
                // skips the call. Whitespace-only input is not filtered and is passed on
                // untrimmed.
                _core.ManualResendPurchaseDelivery(userInput);
            }

        }
        /// <summary>
        /// 接收用户输入信息
        /// </summary>
        private string ShowInputDialog(string title, string promptText)
        {
            // A new modal form is built on every call. The method returns the typed text when the
            // dialog ends with OK, and string.Empty otherwise, so callers cannot tell Cancel apart
            // from OK on an empty box.
            Form dialog = new Form()
            {
                Width = 400,
                Height = 150,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = title,
                StartPosition = FormStartPosition.CenterParent,
                MaximizeBox = false,
                MinimizeBox = false
            };

            Label label = new Label() { Left = 20, Top = 20, Width = 350, Text = promptText };
            TextBox textBox = new TextBox() { Left = 20, Top = 45, Width = 350 };
            // Setting DialogResult on a button makes ShowDialog return that value and close the
            // dialog when the button is clicked. The handlers below set the same values.
            Button buttonOk = new Button() { Text = "确定", Left = 220, Width = 70, Top = 75, DialogResult = DialogResult.OK };
            Button buttonCancel = new Button() { Text = "取消", Left = 300, Width = 70, Top = 75, DialogResult = DialogResult.Cancel };

            buttonOk.Click += (sender, e) => { dialog.DialogResult = DialogResult.OK; };
            buttonCancel.Click += (sender, e) => { dialog.DialogResult = DialogResult.Cancel; };

            dialog.Controls.Add(textBox);
            dialog.Controls.Add(buttonOk);
            dialog.Controls.Add(buttonCancel);
            dialog.Controls.Add(label);
            // These map Enter to the OK button and Esc to the Cancel button, so keyboard use gives
            // the same results as clicking.
            dialog.AcceptButton = buttonOk;
            dialog.CancelButton = buttonCancel;

            // 将输入框设置为默认焦点
            textBox.Focus();

            // 显示对话框并返回结果
            DialogResult dialogResult = dialog.ShowDialog();
            // For example, typing a number and pressing Enter returns that number unchanged.
            // Pressing Esc returns string.Empty.
            return dialogResult == DialogResult.OK ? textBox.Text : string.Empty;
        }

        /// <summary>
        /// 手动下载预约记录按钮的点击事件处理方法
        /// </summary>
        private void btn_DownloadAppointment_Click(object sender, EventArgs e)
        {
            // This is the overload without a plate number. Any return value is ignored and nothing
            // is shown to the user.
            _core.DownloadAppointments();
        }
        /// <summary>
        /// 下载预约记录按钮（可指车牌）的点击事件处理方法
        /// </summary>
        private void btnPlateDownload_Click(object sender, EventArgs e)
        {
            // These are declared before the dialog is built so the OK click lambda can capture
            // textBox, dialog and targetPlateNo.
            Form dialog = null;
            TextBox textBox = null;
            string targetPlateNo = null;
            // 创建弹窗
            dialog = new Form
            {
                Text = "按车牌重推",
                StartPosition = FormStartPosition.CenterParent,
                Size = new System.Drawing.Size(400, 180),
                MaximizeBox = false,
                MinimizeBox = false,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                // 显式指定默认确认按钮
                AcceptButton = new Button()
            };

            // 构建舒适的UI样式
            var label = new Label() { Text = "请输入目标车牌号：", Location = new System.Drawing.Point(20, 20), AutoSize = true };
            // A single-line box lets Enter reach the form's AcceptButton instead of inserting a
            // newline.
            textBox = new TextBox() { Location = new System.Drawing.Point(20, 50), Size = new System.Drawing.Size(340, 23), Multiline = false }; // 严格限制为单行输入
            Button btnOK = new Button() { Text = "确定", Location = new System.Drawing.Point(140, 90), Size = new System.Drawing.Size(100, 30) };

            // 将AcceptButton关联到我们/已定义的btnOK，这样用户按回车就相当于点了确定
            dialog.AcceptButton = btnOK;

            // btnOK has no DialogResult of its own, so this handler is what ends the dialog with
            // OK, and Enter reaches it through AcceptButton. targetPlateNo is set only here, and
            // it is trimmed, so "  A123 " becomes "A123".
            btnOK.Click += (s, args) =>
            {
                // 获取并去空格
                targetPlateNo = textBox.Text.Trim();
                // 关闭对话框
                dialog.DialogResult = DialogResult.OK;
            };


            // There is no cancel button. Closing the window from the title bar returns Cancel and
            // skips the download.
            dialog.Controls.Add(label);
            dialog.Controls.Add(textBox);
            dialog.Controls.Add(btnOK);

            // 阻塞交互逻辑
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // 将用户输入赋值给实际业务处理的变量
                string insertPlate = targetPlateNo;
                // The trimmed plate is passed as given and can be an empty string if OK was
                // clicked on a blank box. The returned bool only selects which of the two messages
                // is shown.
                bool isSuccess = _core.DownloadAppointments(insertPlate);
                if (isSuccess)
                {
                    System.Windows.Forms.MessageBox.Show("车牌下载指令已排队异步执行");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("推送下载指令失败");
                }

            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose is called with disposing true. The base
            // class then releases the form's own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 构建界面控件
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btn_ManualResendPurchaseDelivery = new Button();
            this.txtArravals = new TextBox();
            this.lblArravals = new Label();
            this.txtMES = new TextBox();
            this.lblMES = new Label();
            this.lblSecureIP = new Label();
            this.txtSecureIP = new TextBox();
            this.lblSecurePort = new Label();
            this.txtSecurePort = new TextBox();
            this.cbUseHttps = new CheckBox();
            this.lblAppKey = new Label();
            this.txtAppKey = new TextBox();
            this.lblAppSecret = new Label();
            this.txtAppSecret = new TextBox();
            this.lblApiToken = new Label();
            this.lblAppointmentApi = new Label();
            this.txtApiToken = new TextBox();
            this.txtAppointmentApi = new TextBox();
            this.lblSignOutApi = new Label();
            this.txtSignOutApi = new TextBox();
            this.lblSyncInterval = new Label();
            this.txtSyncInterval = new TextBox();
            this.cbVerifyPass = new CheckBox();
            this.cbPreCheck = new CheckBox();
            this.cbSignOut = new CheckBox();
            this.cbEnableSync = new CheckBox();
            this.cbMESBackTransmit = new CheckBox();
            this.btn_DownloadAppointment = new Button();
            this.btnPlateDownload = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(160, 457);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Controls.Add(this.btn_ManualResendPurchaseDelivery, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtArravals, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblArravals, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtMES, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblMES, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblSecureIP, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSecureIP, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSecurePort, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSecurePort, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbUseHttps, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAppKey, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtAppKey, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAppSecret, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAppSecret, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblApiToken, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblAppointmentApi, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtApiToken, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtAppointmentApi, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSignOutApi, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtSignOutApi, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblSyncInterval, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtSyncInterval, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.cbVerifyPass, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.cbPreCheck, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.cbSignOut, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.cbEnableSync, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.cbMESBackTransmit, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.btn_DownloadAppointment, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.btnPlateDownload, 2, 13);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 15;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(537, 514);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btn_ManualResendPurchaseDelivery
            // 
            this.btn_ManualResendPurchaseDelivery.Anchor = AnchorStyles.None;
            this.btn_ManualResendPurchaseDelivery.Location = new System.Drawing.Point(309, 333);
            this.btn_ManualResendPurchaseDelivery.Name = "btn_ManualResendPurchaseDelivery";
            this.btn_ManualResendPurchaseDelivery.Size = new System.Drawing.Size(208, 29);
            this.btn_ManualResendPurchaseDelivery.TabIndex = 29;
            this.btn_ManualResendPurchaseDelivery.Text = "重发采购送货单";
            this.btn_ManualResendPurchaseDelivery.UseVisualStyleBackColor = true;
            this.btn_ManualResendPurchaseDelivery.Click += new EventHandler(this.btn_ManualResendPurchaseDelivery_Click);
            // 
            // txtArravals
            // 
            this.txtArravals.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtArravals, 2);
            this.txtArravals.Location = new System.Drawing.Point(133, 243);
            this.txtArravals.Name = "txtArravals";
            this.txtArravals.Size = new System.Drawing.Size(401, 25);
            this.txtArravals.TabIndex = 27;
            // 
            // lblArravals
            // 
            this.lblArravals.Anchor = AnchorStyles.Right;
            this.lblArravals.AutoSize = true;
            this.lblArravals.Location = new System.Drawing.Point(20, 245);
            this.lblArravals.Name = "lblArravals";
            this.lblArravals.Size = new System.Drawing.Size(107, 20);
            this.lblArravals.TabIndex = 26;
            this.lblArravals.Text = "到货数据接口：";
            // 
            // txtMES
            // 
            this.txtMES.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtMES, 2);
            this.txtMES.Location = new System.Drawing.Point(133, 213);
            this.txtMES.Name = "txtMES";
            this.txtMES.Size = new System.Drawing.Size(401, 25);
            this.txtMES.TabIndex = 25;
            // 
            // lblMES
            // 
            this.lblMES.Anchor = AnchorStyles.Right;
            this.lblMES.AutoSize = true;
            this.lblMES.Location = new System.Drawing.Point(32, 215);
            this.lblMES.Name = "lblMES";
            this.lblMES.Size = new System.Drawing.Size(95, 20);
            this.lblMES.TabIndex = 24;
            this.lblMES.Text = "MES地址：";
            // 
            // lblSecureIP
            // 
            this.lblSecureIP.Anchor = AnchorStyles.Right;
            this.lblSecureIP.AutoSize = true;
            this.lblSecureIP.Location = new System.Drawing.Point(49, 5);
            this.lblSecureIP.Name = "lblSecureIP";
            this.lblSecureIP.Size = new System.Drawing.Size(78, 20);
            this.lblSecureIP.TabIndex = 0;
            this.lblSecureIP.Text = "安全中心IP：";
            // 
            // txtSecureIP
            // 
            this.txtSecureIP.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtSecureIP, 2);
            this.txtSecureIP.Location = new System.Drawing.Point(133, 3);
            this.txtSecureIP.Name = "txtSecureIP";
            this.txtSecureIP.Size = new System.Drawing.Size(401, 25);
            this.txtSecureIP.TabIndex = 1;
            // 
            // lblSecurePort
            // 
            this.lblSecurePort.Anchor = AnchorStyles.Right;
            this.lblSecurePort.AutoSize = true;
            this.lblSecurePort.Location = new System.Drawing.Point(90, 35);
            this.lblSecurePort.Name = "lblSecurePort";
            this.lblSecurePort.Size = new System.Drawing.Size(37, 20);
            this.lblSecurePort.TabIndex = 7;
            this.lblSecurePort.Text = "端口：";
            // 
            // txtSecurePort
            // 
            this.txtSecurePort.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtSecurePort.Location = new System.Drawing.Point(133, 33);
            this.txtSecurePort.Name = "txtSecurePort";
            this.txtSecurePort.Size = new System.Drawing.Size(154, 25);
            this.txtSecurePort.TabIndex = 8;
            // 
            // cbUseHttps
            // 
            this.cbUseHttps.Anchor = AnchorStyles.Left;
            this.cbUseHttps.AutoSize = true;
            this.cbUseHttps.Location = new System.Drawing.Point(293, 33);
            this.cbUseHttps.Name = "cbUseHttps";
            this.cbUseHttps.Size = new System.Drawing.Size(62, 24);
            this.cbUseHttps.TabIndex = 9;
            this.cbUseHttps.Text = "HTTPS";
            this.cbUseHttps.UseVisualStyleBackColor = true;
            // 
            // lblAppKey
            // 
            this.lblAppKey.Anchor = AnchorStyles.Right;
            this.lblAppKey.AutoSize = true;
            this.lblAppKey.Location = new System.Drawing.Point(66, 65);
            this.lblAppKey.Name = "lblAppKey";
            this.lblAppKey.Size = new System.Drawing.Size(61, 20);
            this.lblAppKey.TabIndex = 11;
            this.lblAppKey.Text = "AppKey：";
            // 
            // txtAppKey
            // 
            this.txtAppKey.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtAppKey, 2);
            this.txtAppKey.Location = new System.Drawing.Point(133, 63);
            this.txtAppKey.Name = "txtAppKey";
            this.txtAppKey.Size = new System.Drawing.Size(401, 25);
            this.txtAppKey.TabIndex = 12;
            // 
            // lblAppSecret
            // 
            this.lblAppSecret.Anchor = AnchorStyles.Right;
            this.lblAppSecret.AutoSize = true;
            this.lblAppSecret.Location = new System.Drawing.Point(49, 95);
            this.lblAppSecret.Name = "lblAppSecret";
            this.lblAppSecret.Size = new System.Drawing.Size(78, 20);
            this.lblAppSecret.TabIndex = 13;
            this.lblAppSecret.Text = "AppSecret：";
            // 
            // txtAppSecret
            // 
            this.txtAppSecret.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtAppSecret, 2);
            this.txtAppSecret.Location = new System.Drawing.Point(133, 93);
            this.txtAppSecret.Name = "txtAppSecret";
            this.txtAppSecret.Size = new System.Drawing.Size(401, 25);
            this.txtAppSecret.TabIndex = 14;
            // 
            // lblApiToken
            // 
            this.lblApiToken.Anchor = AnchorStyles.Right;
            this.lblApiToken.AutoSize = true;
            this.lblApiToken.Location = new System.Drawing.Point(45, 125);
            this.lblApiToken.Name = "lblApiToken";
            this.lblApiToken.Size = new System.Drawing.Size(82, 20);
            this.lblApiToken.TabIndex = 15;
            this.lblApiToken.Text = "API Token：";
            // 
            // lblAppointmentApi
            // 
            this.lblAppointmentApi.Anchor = AnchorStyles.Right;
            this.lblAppointmentApi.AutoSize = true;
            this.lblAppointmentApi.Location = new System.Drawing.Point(34, 155);
            this.lblAppointmentApi.Name = "lblAppointmentApi";
            this.lblAppointmentApi.Size = new System.Drawing.Size(93, 20);
            this.lblAppointmentApi.TabIndex = 16;
            this.lblAppointmentApi.Text = "预约记录接口：";
            // 
            // txtApiToken
            // 
            this.txtApiToken.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtApiToken, 2);
            this.txtApiToken.Location = new System.Drawing.Point(133, 123);
            this.txtApiToken.Name = "txtApiToken";
            this.txtApiToken.Size = new System.Drawing.Size(401, 25);
            this.txtApiToken.TabIndex = 18;
            // 
            // txtAppointmentApi
            // 
            this.txtAppointmentApi.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtAppointmentApi, 2);
            this.txtAppointmentApi.Location = new System.Drawing.Point(133, 153);
            this.txtAppointmentApi.Name = "txtAppointmentApi";
            this.txtAppointmentApi.Size = new System.Drawing.Size(401, 25);
            this.txtAppointmentApi.TabIndex = 19;
            // 
            // lblSignOutApi
            // 
            this.lblSignOutApi.Anchor = AnchorStyles.Right;
            this.lblSignOutApi.AutoSize = true;
            this.lblSignOutApi.Location = new System.Drawing.Point(36, 185);
            this.lblSignOutApi.Name = "lblSignOutApi";
            this.lblSignOutApi.Size = new System.Drawing.Size(91, 20);
            this.lblSignOutApi.TabIndex = 21;
            this.lblSignOutApi.Text = "签离接口：";
            // 
            // txtSignOutApi
            // 
            this.txtSignOutApi.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtSignOutApi, 2);
            this.txtSignOutApi.Location = new System.Drawing.Point(133, 183);
            this.txtSignOutApi.Name = "txtSignOutApi";
            this.txtSignOutApi.Size = new System.Drawing.Size(401, 25);
            this.txtSignOutApi.TabIndex = 22;
            // 
            // lblSyncInterval
            // 
            this.lblSyncInterval.Anchor = AnchorStyles.Right;
            this.lblSyncInterval.AutoSize = true;
            this.lblSyncInterval.Location = new System.Drawing.Point(202, 305);
            this.lblSyncInterval.Name = "lblSyncInterval";
            this.lblSyncInterval.Size = new System.Drawing.Size(85, 20);
            this.lblSyncInterval.TabIndex = 4;
            this.lblSyncInterval.Text = "同步间隔(分)：";
            // 
            // txtSyncInterval
            // 
            this.txtSyncInterval.Anchor = AnchorStyles.Left;
            this.txtSyncInterval.Location = new System.Drawing.Point(293, 303);
            this.txtSyncInterval.Name = "txtSyncInterval";
            this.txtSyncInterval.Size = new System.Drawing.Size(100, 25);
            this.txtSyncInterval.TabIndex = 5;
            // 
            // cbVerifyPass
            // 
            this.cbVerifyPass.Anchor = AnchorStyles.Left;
            this.cbVerifyPass.AutoSize = true;
            this.cbVerifyPass.Location = new System.Drawing.Point(293, 273);
            this.cbVerifyPass.Name = "cbVerifyPass";
            this.cbVerifyPass.Size = new System.Drawing.Size(154, 24);
            this.cbVerifyPass.TabIndex = 20;
            this.cbVerifyPass.Text = "预约校验通过";
            this.cbVerifyPass.UseVisualStyleBackColor = true;
            // 
            // cbPreCheck
            // 
            this.cbPreCheck.Anchor = AnchorStyles.Left;
            this.cbPreCheck.AutoSize = true;
            this.cbPreCheck.Location = new System.Drawing.Point(133, 273);
            this.cbPreCheck.Name = "cbPreCheck";
            this.cbPreCheck.Size = new System.Drawing.Size(140, 24);
            this.cbPreCheck.TabIndex = 10;
            this.cbPreCheck.Text = "开启预约校验";
            this.cbPreCheck.UseVisualStyleBackColor = true;
            // 
            // cbSignOut
            // 
            this.cbSignOut.Anchor = AnchorStyles.Right;
            this.cbSignOut.AutoSize = true;
            this.cbSignOut.Location = new System.Drawing.Point(15, 303);
            this.cbSignOut.Name = "cbSignOut";
            this.cbSignOut.Size = new System.Drawing.Size(112, 24);
            this.cbSignOut.TabIndex = 23;
            this.cbSignOut.Text = "签离状态";
            this.cbSignOut.UseVisualStyleBackColor = true;
            // 
            // cbEnableSync
            // 
            this.cbEnableSync.Anchor = AnchorStyles.Right;
            this.cbEnableSync.AutoSize = true;
            this.cbEnableSync.Location = new System.Drawing.Point(15, 273);
            this.cbEnableSync.Name = "cbEnableSync";
            this.cbEnableSync.Size = new System.Drawing.Size(112, 24);
            this.cbEnableSync.TabIndex = 3;
            this.cbEnableSync.Text = "同步预约";
            this.cbEnableSync.UseVisualStyleBackColor = true;
            // 
            // cbMESBackTransmit
            // 
            this.cbMESBackTransmit.Anchor = AnchorStyles.None;
            this.cbMESBackTransmit.AutoSize = true;
            this.cbMESBackTransmit.Location = new System.Drawing.Point(16, 335);
            this.cbMESBackTransmit.Name = "cbMESBackTransmit";
            this.cbMESBackTransmit.Size = new System.Drawing.Size(98, 24);
            this.cbMESBackTransmit.TabIndex = 28;
            this.cbMESBackTransmit.Text = "MES回传";
            this.cbMESBackTransmit.UseVisualStyleBackColor = true;
            // 
            // btn_DownloadAppointment
            // 
            this.btn_DownloadAppointment.Anchor = AnchorStyles.None;
            this.btn_DownloadAppointment.Location = new System.Drawing.Point(309, 368);
            this.btn_DownloadAppointment.Name = "btn_DownloadAppointment";
            this.btn_DownloadAppointment.Size = new System.Drawing.Size(208, 29);
            this.btn_DownloadAppointment.TabIndex = 30;
            this.btn_DownloadAppointment.Text = "下载预约记录";
            this.btn_DownloadAppointment.UseVisualStyleBackColor = true;
            this.btn_DownloadAppointment.Click += new EventHandler(this.btn_DownloadAppointment_Click);
            // 
            // btnPlateDownload
            // 
            this.btnPlateDownload.Anchor = AnchorStyles.None;
            this.btnPlateDownload.Location = new System.Drawing.Point(309, 403);
            this.btnPlateDownload.Name = "btnPlateDownload";
            this.btnPlateDownload.Size = new System.Drawing.Size(208, 29);
            this.btnPlateDownload.TabIndex = 31;
            this.btnPlateDownload.Text = "按车牌下载预约记录";
            this.btnPlateDownload.UseVisualStyleBackColor = true;
            this.btnPlateDownload.Click += new EventHandler(this.btnPlateDownload_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(557, 534);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Name = "FormSetting";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.Load += new EventHandler(this.LoadFormValues);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
