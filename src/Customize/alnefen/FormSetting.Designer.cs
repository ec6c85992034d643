using Weighing;
using Customize.MelvoTo;

namespace Customize.alnefen
{
    public class FormSetting : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.TextBox TimerInterval;
        private global::System.Windows.Forms.CheckBox ReuploadEnable;
        private global::System.Windows.Forms.TextBox ApiAddWeightInfo;
        private global::System.Windows.Forms.Label TimerInterval_Label;
        private global::System.Windows.Forms.Label ApiAddWeightInfo_Label;
        private global::System.Windows.Forms.TableLayoutPanel MainLayout;
        private global::System.Windows.Forms.Button SaveButton;
        private global::System.Windows.Forms.Label ApiKey_Label;
        private global::System.Windows.Forms.TextBox ApiKey;
        private global::System.Windows.Forms.Label ApiUserName_Label;
        private global::System.Windows.Forms.Label ApiPassword_Label;
        private global::System.Windows.Forms.TextBox ApiUserName;
        private global::System.Windows.Forms.TextBox ApiPassword;
        private global::System.Windows.Forms.Label ApiGetToken_Label;
        private global::System.Windows.Forms.TextBox ApiGetToken;
        private global::System.Windows.Forms.TabControl tabControl;
        private global::System.Windows.Forms.TabPage tabPage1;
        private global::System.Windows.Forms.TabPage tabPage2;
        private global::System.Windows.Forms.TableLayoutPanel AwsLayout;
        private global::System.Windows.Forms.Label AwsSecretKey_Label;
        private global::System.Windows.Forms.TextBox AwsSecretKey;
        private global::System.Windows.Forms.Label AwsAccessKey_Label;
        private global::System.Windows.Forms.TextBox AwsAccessKey;
        private global::System.Windows.Forms.TextBox AwsBucketName;
        private global::System.Windows.Forms.Label AwsBucketName_Label;
        private global::System.Windows.Forms.TextBox AwsDomain;
        private global::System.Windows.Forms.Label PicturePathPrefix_Label;
        private global::System.Windows.Forms.TextBox PicturePathPrefix;
        private global::System.Windows.Forms.Label PresignedUrlExpires_Label;
        private global::System.Windows.Forms.TextBox PresignedUrlExpires;
        private global::System.Windows.Forms.Label AwsDomain_Label;
        private global::System.Windows.Forms.Label TokenExpires_Label;
        private global::System.Windows.Forms.TextBox TokenExpires;
        private global::System.Windows.Forms.Label WmsDomain_Label;
        private global::System.Windows.Forms.TextBox WmsDomain;
        private global::System.Windows.Forms.Label StationId_Label;
        private global::System.Windows.Forms.TextBox StationId;
        private global::System.Windows.Forms.TabPage tabPage3;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::System.Windows.Forms.CheckBox checkBox1;
        private global::System.Windows.Forms.CheckBox checkBox2;
        private global::System.Windows.Forms.CheckBox checkBox3;
        private global::System.Windows.Forms.CheckBox checkBox4;
        //于记录配置选项对象
        private readonly JalreZo _options = JalreZo.Instance;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// 构造函数 - 初始化窗体
        /// </summary>
        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件 - 显示当前配置
        /// </summary>
        private void FormSetting_Load(object sender, global::System.EventArgs e)
        {
            //显示当前配置选项
            checkBox3.Checked = _options.IsDeliveryApiEnabled;
            checkBox1.Checked = _options.IsDeliveryInAuto;
            checkBox2.Checked = _options.IsDeliveryInManual;
            checkBox4.Checked = _options.IgnoreDeliveryGoods;
            StationId.Text = _options.StationId;
            WmsDomain.Text = _options.WmsDomain;
            ApiAddWeightInfo.Text = _options.ApiAddWeightInfo;
            ApiGetToken.Text = _options.ApiGetToken;
            TokenExpires.Text = _options.TokenExpires.ToString();
            ApiKey.Text = _options.ApiKey;
            ApiUserName.Text = _options.ApiUserName;
            ApiPassword.Text = _options.ApiPassword;
            ReuploadEnable.Checked = _options.ReuploadEnable;
            TimerInterval.Text = _options.TimerInterval.ToString();
            AwsDomain.Text = _options.AwsDomain;
            AwsAccessKey.Text = _options.AwsAccessKey;
            AwsSecretKey.Text = _options.AwsSecretKey;
            AwsBucketName.Text = _options.AwsBucketName;
            PicturePathPrefix.Text = _options.PicturePathPrefix;
            PresignedUrlExpires.Text = _options.PresignedUrlExpires.ToString();
        }

        /// <summary>
        /// 保存按钮点击事件 - 保存配置到数据库
        /// </summary>
        private void SaveButton_Click(object sender, global::System.EventArgs e)
        {
            //更新内存中的配置对象
            _options.IsDeliveryApiEnabled = checkBox3.Checked; // 是否上传电商出库订单过磅信息
            _options.IsDeliveryInAuto = checkBox1.Checked; // 是否上传自动称重出库单
            _options.IsDeliveryInManual = checkBox2.Checked; // 是否上传人工称重出库单
            _options.IgnoreDeliveryGoods = checkBox4.Checked; // 是否忽略上传出库订单货物信息
            _options.StationId = StationId.Text?.Trim(); // 磅房ID
            _options.WmsDomain = WmsDomain.Text.Trim(); // WMS API域名
            _options.ApiAddWeightInfo = ApiAddWeightInfo.Text.Trim(); // API 接口-上传出入库称重信息
            _options.ApiGetToken = ApiGetToken.Text.Trim(); // API 接口-获取令牌
            _options.TokenExpires = TokenExpires.Text.ToInt32(); // Token 有效期（秒）
            _options.ApiKey = ApiKey.Text.Trim(); // API 密钥
            _options.ApiUserName = ApiUserName.Text.Trim(); // API 用户名
            _options.ApiPassword = ApiPassword.Text.Trim(); // API 密码
            _options.ReuploadEnable = ReuploadEnable.Checked; // 是否启用重传机制
            _options.TimerInterval = TimerInterval.Text.ToInt32(); // 重传定时器间隔（分钟）
            _options.AwsDomain = AwsDomain.Text.Trim(); // 图片下载域名
            _options.AwsAccessKey = AwsAccessKey.Text; // AWS S3 访问密钥
            _options.AwsSecretKey = AwsSecretKey.Text; // AWS S3 密钥
            _options.AwsBucketName = AwsBucketName.Text; // AWS S3 存储桶名称
            _options.PicturePathPrefix = PicturePathPrefix.Text; // 图片路径前缀
            _options.PresignedUrlExpires = PresignedUrlExpires.Text.ToInt32(); // 预签名URL有效期（秒）

            //将配置更新写入数据库
            int result = _options.SaveDBOptions();
            if (result > 0)
            {
                global::System.Windows.Forms.MessageBox.Show($"配置更新成功（{result}）");
            }
            else
            {
                global::System.Windows.Forms.MessageBox.Show("配置更新失败");
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            TimerInterval = new global::System.Windows.Forms.TextBox();
            ReuploadEnable = new global::System.Windows.Forms.CheckBox();
            ApiAddWeightInfo = new global::System.Windows.Forms.TextBox();
            ApiAddWeightInfo_Label = new global::System.Windows.Forms.Label();
            TimerInterval_Label = new global::System.Windows.Forms.Label();
            MainLayout = new global::System.Windows.Forms.TableLayoutPanel();
            StationId_Label = new global::System.Windows.Forms.Label();
            ApiKey_Label = new global::System.Windows.Forms.Label();
            ApiKey = new global::System.Windows.Forms.TextBox();
            ApiGetToken_Label = new global::System.Windows.Forms.Label();
            ApiGetToken = new global::System.Windows.Forms.TextBox();
            ApiUserName = new global::System.Windows.Forms.TextBox();
            ApiUserName_Label = new global::System.Windows.Forms.Label();
            ApiPassword_Label = new global::System.Windows.Forms.Label();
            ApiPassword = new global::System.Windows.Forms.TextBox();
            TokenExpires_Label = new global::System.Windows.Forms.Label();
            TokenExpires = new global::System.Windows.Forms.TextBox();
            WmsDomain_Label = new global::System.Windows.Forms.Label();
            WmsDomain = new global::System.Windows.Forms.TextBox();
            StationId = new global::System.Windows.Forms.TextBox();
            SaveButton = new global::System.Windows.Forms.Button();
            tabControl = new global::System.Windows.Forms.TabControl();
            tabPage3 = new global::System.Windows.Forms.TabPage();
            tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
            checkBox1 = new global::System.Windows.Forms.CheckBox();
            checkBox2 = new global::System.Windows.Forms.CheckBox();
            checkBox3 = new global::System.Windows.Forms.CheckBox();
            checkBox4 = new global::System.Windows.Forms.CheckBox();
            tabPage1 = new global::System.Windows.Forms.TabPage();
            tabPage2 = new global::System.Windows.Forms.TabPage();
            AwsLayout = new global::System.Windows.Forms.TableLayoutPanel();
            AwsBucketName_Label = new global::System.Windows.Forms.Label();
            AwsSecretKey = new global::System.Windows.Forms.TextBox();
            PicturePathPrefix = new global::System.Windows.Forms.TextBox();
            PicturePathPrefix_Label = new global::System.Windows.Forms.Label();
            AwsAccessKey = new global::System.Windows.Forms.TextBox();
            AwsAccessKey_Label = new global::System.Windows.Forms.Label();
            AwsDomain_Label = new global::System.Windows.Forms.Label();
            AwsDomain = new global::System.Windows.Forms.TextBox();
            AwsSecretKey_Label = new global::System.Windows.Forms.Label();
            AwsBucketName = new global::System.Windows.Forms.TextBox();
            PresignedUrlExpires_Label = new global::System.Windows.Forms.Label();
            PresignedUrlExpires = new global::System.Windows.Forms.TextBox();
            tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            MainLayout.SuspendLayout();
            tabControl.SuspendLayout();
            tabPage3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            AwsLayout.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // TimerInterval
            // 
            TimerInterval.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            TimerInterval.Location = new global::System.Drawing.Point(393, 220);
            TimerInterval.Name = "TimerInterval";
            TimerInterval.Size = new global::System.Drawing.Size(156, 25);
            TimerInterval.TabIndex = 16;
            TimerInterval.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ReuploadEnable
            // 
            ReuploadEnable.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            ReuploadEnable.AutoSize = true;
            ReuploadEnable.Location = new global::System.Drawing.Point(124, 220);
            ReuploadEnable.Name = "ReuploadEnable";
            ReuploadEnable.Size = new global::System.Drawing.Size(84, 24);
            ReuploadEnable.TabIndex = 9;
            ReuploadEnable.Text = "启用重传";
            ReuploadEnable.UseVisualStyleBackColor = true;
            // 
            // ApiAddWeightInfo
            // 
            ApiAddWeightInfo.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            MainLayout.SetColumnSpan(ApiAddWeightInfo, 3);
            ApiAddWeightInfo.Location = new global::System.Drawing.Point(124, 45);
            ApiAddWeightInfo.Name = "ApiAddWeightInfo";
            ApiAddWeightInfo.Size = new global::System.Drawing.Size(441, 25);
            ApiAddWeightInfo.TabIndex = 1;
            // 
            // ApiAddWeightInfo_Label
            // 
            ApiAddWeightInfo_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            ApiAddWeightInfo_Label.AutoSize = true;
            ApiAddWeightInfo_Label.Location = new global::System.Drawing.Point(25, 47);
            ApiAddWeightInfo_Label.Name = "ApiAddWeightInfo_Label";
            ApiAddWeightInfo_Label.Size = new global::System.Drawing.Size(93, 20);
            ApiAddWeightInfo_Label.TabIndex = 0;
            ApiAddWeightInfo_Label.Text = "出库上传接口:";
            // 
            // TimerInterval_Label
            // 
            TimerInterval_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            TimerInterval_Label.AutoSize = true;
            TimerInterval_Label.Location = new global::System.Drawing.Point(302, 222);
            TimerInterval_Label.Name = "TimerInterval_Label";
            TimerInterval_Label.Size = new global::System.Drawing.Size(85, 20);
            TimerInterval_Label.TabIndex = 15;
            TimerInterval_Label.Text = "定时器间隔：";
            // 
            // MainLayout
            // 
            MainLayout.ColumnCount = 4;
            MainLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            MainLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            MainLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            MainLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            MainLayout.Controls.Add(StationId_Label, 0, 7);
            MainLayout.Controls.Add(ApiAddWeightInfo_Label, 0, 1);
            MainLayout.Controls.Add(ApiAddWeightInfo, 1, 1);
            MainLayout.Controls.Add(ApiKey_Label, 0, 4);
            MainLayout.Controls.Add(ApiKey, 1, 4);
            MainLayout.Controls.Add(ApiGetToken_Label, 0, 2);
            MainLayout.Controls.Add(ApiGetToken, 1, 2);
            MainLayout.Controls.Add(ApiUserName, 1, 5);
            MainLayout.Controls.Add(ApiUserName_Label, 0, 5);
            MainLayout.Controls.Add(ApiPassword_Label, 2, 5);
            MainLayout.Controls.Add(ApiPassword, 3, 5);
            MainLayout.Controls.Add(TimerInterval, 3, 6);
            MainLayout.Controls.Add(TimerInterval_Label, 2, 6);
            MainLayout.Controls.Add(ReuploadEnable, 1, 6);
            MainLayout.Controls.Add(TokenExpires_Label, 0, 3);
            MainLayout.Controls.Add(TokenExpires, 1, 3);
            MainLayout.Controls.Add(WmsDomain_Label, 0, 0);
            MainLayout.Controls.Add(WmsDomain, 1, 0);
            MainLayout.Controls.Add(StationId, 1, 7);
            MainLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
            MainLayout.Location = new global::System.Drawing.Point(3, 3);
            MainLayout.Name = "MainLayout";
            MainLayout.Padding = new global::System.Windows.Forms.Padding(5);
            MainLayout.RowCount = 8;
            MainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            MainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            MainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            MainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            MainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            MainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            MainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            MainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            MainLayout.Size = new global::System.Drawing.Size(573, 360);
            MainLayout.TabIndex = 0;
            // 
            // StationId_Label
            // 
            StationId_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            StationId_Label.AutoSize = true;
            StationId_Label.Location = new global::System.Drawing.Point(68, 292);
            StationId_Label.Name = "StationId_Label";
            StationId_Label.Size = new global::System.Drawing.Size(50, 20);
            StationId_Label.TabIndex = 32;
            StationId_Label.Text = "工位ID:";
            // 
            // ApiKey_Label
            // 
            ApiKey_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            ApiKey_Label.AutoSize = true;
            ApiKey_Label.Location = new global::System.Drawing.Point(62, 152);
            ApiKey_Label.Name = "ApiKey_Label";
            ApiKey_Label.Size = new global::System.Drawing.Size(56, 20);
            ApiKey_Label.TabIndex = 20;
            ApiKey_Label.Text = "接口密钥:";
            // 
            // ApiKey
            // 
            ApiKey.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            MainLayout.SetColumnSpan(ApiKey, 3);
            ApiKey.Location = new global::System.Drawing.Point(124, 150);
            ApiKey.Name = "ApiKey";
            ApiKey.Size = new global::System.Drawing.Size(441, 25);
            ApiKey.TabIndex = 21;
            // 
            // ApiGetToken_Label
            // 
            ApiGetToken_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            ApiGetToken_Label.AutoSize = true;
            ApiGetToken_Label.Location = new global::System.Drawing.Point(28, 82);
            ApiGetToken_Label.Name = "ApiGetToken_Label";
            ApiGetToken_Label.Size = new global::System.Drawing.Size(90, 20);
            ApiGetToken_Label.TabIndex = 26;
            ApiGetToken_Label.Text = "认证接口地址:";
            // 
            // ApiGetToken
            // 
            ApiGetToken.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            MainLayout.SetColumnSpan(ApiGetToken, 3);
            ApiGetToken.Location = new global::System.Drawing.Point(124, 80);
            ApiGetToken.Name = "ApiGetToken";
            ApiGetToken.Size = new global::System.Drawing.Size(441, 25);
            ApiGetToken.TabIndex = 27;
            // 
            // ApiUserName
            // 
            ApiUserName.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            ApiUserName.Location = new global::System.Drawing.Point(124, 185);
            ApiUserName.Name = "ApiUserName";
            ApiUserName.Size = new global::System.Drawing.Size(172, 25);
            ApiUserName.TabIndex = 24;
            // 
            // ApiUserName_Label
            // 
            ApiUserName_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            ApiUserName_Label.AutoSize = true;
            ApiUserName_Label.Location = new global::System.Drawing.Point(72, 187);
            ApiUserName_Label.Name = "ApiUserName_Label";
            ApiUserName_Label.Size = new global::System.Drawing.Size(46, 20);
            ApiUserName_Label.TabIndex = 22;
            ApiUserName_Label.Text = "用户名:";
            // 
            // ApiPassword_Label
            // 
            ApiPassword_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            ApiPassword_Label.AutoSize = true;
            ApiPassword_Label.Location = new global::System.Drawing.Point(315, 187);
            ApiPassword_Label.Name = "ApiPassword_Label";
            ApiPassword_Label.Size = new global::System.Drawing.Size(72, 20);
            ApiPassword_Label.TabIndex = 23;
            ApiPassword_Label.Text = "登录密码:";
            // 
            // ApiPassword
            // 
            ApiPassword.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            ApiPassword.Location = new global::System.Drawing.Point(393, 185);
            ApiPassword.Name = "ApiPassword";
            ApiPassword.Size = new global::System.Drawing.Size(172, 25);
            ApiPassword.TabIndex = 25;
            // 
            // TokenExpires_Label
            // 
            TokenExpires_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            TokenExpires_Label.AutoSize = true;
            TokenExpires_Label.Location = new global::System.Drawing.Point(8, 117);
            TokenExpires_Label.Name = "TokenExpires_Label";
            TokenExpires_Label.Size = new global::System.Drawing.Size(110, 20);
            TokenExpires_Label.TabIndex = 28;
            TokenExpires_Label.Text = "Token有效期:";
            // 
            // TokenExpires
            // 
            TokenExpires.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            TokenExpires.Location = new global::System.Drawing.Point(124, 115);
            TokenExpires.Name = "TokenExpires";
            TokenExpires.Size = new global::System.Drawing.Size(172, 25);
            TokenExpires.TabIndex = 29;
            TokenExpires.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WmsDomain_Label
            // 
            WmsDomain_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            WmsDomain_Label.AutoSize = true;
            WmsDomain_Label.Location = new global::System.Drawing.Point(31, 12);
            WmsDomain_Label.Name = "WmsDomain_Label";
            WmsDomain_Label.Size = new global::System.Drawing.Size(87, 20);
            WmsDomain_Label.TabIndex = 30;
            WmsDomain_Label.Text = "WMS域名:";
            // 
            // WmsDomain
            // 
            WmsDomain.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            MainLayout.SetColumnSpan(WmsDomain, 3);
            WmsDomain.Location = new global::System.Drawing.Point(124, 10);
            WmsDomain.Name = "WmsDomain";
            WmsDomain.Size = new global::System.Drawing.Size(441, 25);
            WmsDomain.TabIndex = 31;
            // 
            // StationId
            // 
            StationId.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            StationId.Location = new global::System.Drawing.Point(124, 290);
            StationId.Name = "StationId";
            StationId.Size = new global::System.Drawing.Size(172, 25);
            StationId.TabIndex = 33;
            // 
            // SaveButton
            // 
            SaveButton.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            SaveButton.Location = new global::System.Drawing.Point(243, 15);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new global::System.Drawing.Size(100, 35);
            SaveButton.TabIndex = 6;
            SaveButton.Text = "保存";
            SaveButton.UseVisualStyleBackColor = true;
            SaveButton.Click += new global::System.EventHandler(SaveButton_Click);
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage3);
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage2);
            tabControl.ItemSize = new global::System.Drawing.Size(100, 25);
            tabControl.Location = new global::System.Drawing.Point(10, 10);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new global::System.Drawing.Size(587, 334);
            tabControl.SizeMode = global::System.Windows.Forms.TabSizeMode.Fixed;
            tabControl.TabIndex = 1;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(tableLayoutPanel2);
            tabPage3.Location = new global::System.Drawing.Point(4, 29);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new global::System.Windows.Forms.Padding(3);
            tabPage3.Size = new global::System.Drawing.Size(579, 301);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "称重配置";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 35F));
            tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 65F));
            tableLayoutPanel2.Controls.Add(checkBox1, 1, 1);
            tableLayoutPanel2.Controls.Add(checkBox2, 1, 2);
            tableLayoutPanel2.Controls.Add(checkBox3, 1, 0);
            tableLayoutPanel2.Controls.Add(checkBox4, 1, 3);
            tableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new global::System.Drawing.Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 5;
            tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel2.Size = new global::System.Drawing.Size(573, 295);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // checkBox1
            // 
            checkBox1.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            checkBox1.AutoSize = true;
            checkBox1.Location = new global::System.Drawing.Point(203, 48);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new global::System.Drawing.Size(182, 24);
            checkBox1.TabIndex = 4;
            checkBox1.Text = "是否上传自动称重出库单";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            checkBox2.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            checkBox2.AutoSize = true;
            checkBox2.Location = new global::System.Drawing.Point(203, 88);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new global::System.Drawing.Size(182, 24);
            checkBox2.TabIndex = 5;
            checkBox2.Text = "是否上传人工称重出库单";
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            checkBox3.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            checkBox3.AutoSize = true;
            checkBox3.Location = new global::System.Drawing.Point(203, 8);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new global::System.Drawing.Size(154, 24);
            checkBox3.TabIndex = 6;
            checkBox3.Text = "是否上传出入库称重单";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            checkBox4.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            checkBox4.AutoSize = true;
            checkBox4.Location = new global::System.Drawing.Point(203, 128);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new global::System.Drawing.Size(126, 24);
            checkBox4.TabIndex = 7;
            checkBox4.Text = "忽略上传出库货物";
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(MainLayout);
            tabPage1.Location = new global::System.Drawing.Point(4, 29);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new global::System.Windows.Forms.Padding(3);
            tabPage1.Size = new global::System.Drawing.Size(579, 366);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Api配置";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(AwsLayout);
            tabPage2.Location = new global::System.Drawing.Point(4, 29);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new global::System.Windows.Forms.Padding(3);
            tabPage2.Size = new global::System.Drawing.Size(579, 366);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Aws配置";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // AwsLayout
            // 
            AwsLayout.ColumnCount = 2;
            AwsLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 35F));
            AwsLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 65F));
            AwsLayout.Controls.Add(AwsBucketName_Label, 0, 3);
            AwsLayout.Controls.Add(AwsSecretKey, 1, 2);
            AwsLayout.Controls.Add(PicturePathPrefix, 1, 4);
            AwsLayout.Controls.Add(PicturePathPrefix_Label, 0, 4);
            AwsLayout.Controls.Add(AwsAccessKey, 1, 1);
            AwsLayout.Controls.Add(AwsAccessKey_Label, 0, 1);
            AwsLayout.Controls.Add(AwsDomain_Label, 0, 0);
            AwsLayout.Controls.Add(AwsDomain, 1, 0);
            AwsLayout.Controls.Add(AwsSecretKey_Label, 0, 2);
            AwsLayout.Controls.Add(AwsBucketName, 1, 3);
            AwsLayout.Controls.Add(PresignedUrlExpires_Label, 0, 5);
            AwsLayout.Controls.Add(PresignedUrlExpires, 1, 5);
            AwsLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
            AwsLayout.Location = new global::System.Drawing.Point(3, 3);
            AwsLayout.Name = "AwsLayout";
            AwsLayout.RowCount = 7;
            AwsLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            AwsLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            AwsLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            AwsLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            AwsLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            AwsLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            AwsLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            AwsLayout.Size = new global::System.Drawing.Size(573, 360);
            AwsLayout.TabIndex = 0;
            // 
            // AwsBucketName_Label
            // 
            AwsBucketName_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            AwsBucketName_Label.AutoSize = true;
            AwsBucketName_Label.Location = new global::System.Drawing.Point(102, 112);
            AwsBucketName_Label.Name = "AwsBucketName_Label";
            AwsBucketName_Label.Size = new global::System.Drawing.Size(95, 20);
            AwsBucketName_Label.TabIndex = 7;
            AwsBucketName_Label.Text = "S3存储桶:";
            // 
            // AwsSecretKey
            // 
            AwsSecretKey.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            AwsSecretKey.Location = new global::System.Drawing.Point(203, 75);
            AwsSecretKey.Name = "AwsSecretKey";
            AwsSecretKey.Size = new global::System.Drawing.Size(367, 25);
            AwsSecretKey.TabIndex = 5;
            // 
            // PicturePathPrefix
            // 
            PicturePathPrefix.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            PicturePathPrefix.Location = new global::System.Drawing.Point(203, 152);
            PicturePathPrefix.Name = "PicturePathPrefix";
            PicturePathPrefix.Size = new global::System.Drawing.Size(367, 25);
            PicturePathPrefix.TabIndex = 9;
            // 
            // PicturePathPrefix_Label
            // 
            PicturePathPrefix_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            PicturePathPrefix_Label.AutoSize = true;
            PicturePathPrefix_Label.Location = new global::System.Drawing.Point(66, 145);
            PicturePathPrefix_Label.Name = "PicturePathPrefix_Label";
            PicturePathPrefix_Label.Size = new global::System.Drawing.Size(131, 40);
            PicturePathPrefix_Label.TabIndex = 8;
            PicturePathPrefix_Label.Text = "S3图片文件路径:";
            // 
            // AwsAccessKey
            // 
            AwsAccessKey.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            AwsAccessKey.Location = new global::System.Drawing.Point(203, 40);
            AwsAccessKey.Name = "AwsAccessKey";
            AwsAccessKey.Size = new global::System.Drawing.Size(367, 25);
            AwsAccessKey.TabIndex = 4;
            // 
            // AwsAccessKey_Label
            // 
            AwsAccessKey_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            AwsAccessKey_Label.AutoSize = true;
            AwsAccessKey_Label.Location = new global::System.Drawing.Point(120, 42);
            AwsAccessKey_Label.Name = "AwsAccessKey_Label";
            AwsAccessKey_Label.Size = new global::System.Drawing.Size(77, 20);
            AwsAccessKey_Label.TabIndex = 2;
            AwsAccessKey_Label.Text = "S3访问密钥:";
            // 
            // AwsDomain_Label
            // 
            AwsDomain_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            AwsDomain_Label.AutoSize = true;
            AwsDomain_Label.Location = new global::System.Drawing.Point(91, 7);
            AwsDomain_Label.Name = "AwsDomain_Label";
            AwsDomain_Label.Size = new global::System.Drawing.Size(106, 20);
            AwsDomain_Label.TabIndex = 0;
            AwsDomain_Label.Text = "图片下载域名:";
            // 
            // AwsDomain
            // 
            AwsDomain.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            AwsDomain.Location = new global::System.Drawing.Point(203, 5);
            AwsDomain.Name = "AwsDomain";
            AwsDomain.Size = new global::System.Drawing.Size(367, 25);
            AwsDomain.TabIndex = 1;
            // 
            // AwsSecretKey_Label
            // 
            AwsSecretKey_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            AwsSecretKey_Label.AutoSize = true;
            AwsSecretKey_Label.Location = new global::System.Drawing.Point(123, 77);
            AwsSecretKey_Label.Name = "AwsSecretKey_Label";
            AwsSecretKey_Label.Size = new global::System.Drawing.Size(74, 20);
            AwsSecretKey_Label.TabIndex = 3;
            AwsSecretKey_Label.Text = "S3安全密钥:";
            // 
            // AwsBucketName
            // 
            AwsBucketName.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            AwsBucketName.Location = new global::System.Drawing.Point(203, 110);
            AwsBucketName.Name = "AwsBucketName";
            AwsBucketName.Size = new global::System.Drawing.Size(367, 25);
            AwsBucketName.TabIndex = 6;
            // 
            // PresignedUrlExpires_Label
            // 
            PresignedUrlExpires_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            PresignedUrlExpires_Label.AutoSize = true;
            PresignedUrlExpires_Label.Location = new global::System.Drawing.Point(70, 197);
            PresignedUrlExpires_Label.Name = "PresignedUrlExpires_Label";
            PresignedUrlExpires_Label.Size = new global::System.Drawing.Size(127, 20);
            PresignedUrlExpires_Label.TabIndex = 10;
            PresignedUrlExpires_Label.Text = "预签名URL有效期:";
            // 
            // PresignedUrlExpires
            // 
            PresignedUrlExpires.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            PresignedUrlExpires.Location = new global::System.Drawing.Point(203, 195);
            PresignedUrlExpires.Name = "PresignedUrlExpires";
            PresignedUrlExpires.Size = new global::System.Drawing.Size(367, 25);
            PresignedUrlExpires.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(SaveButton, 0, 0);
            tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            tableLayoutPanel1.Location = new global::System.Drawing.Point(10, 344);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new global::System.Drawing.Size(587, 65);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // FormSetting
            // 
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new global::System.Drawing.Size(607, 419);
            Controls.Add(tabControl);
            Controls.Add(tableLayoutPanel1);
            Font = new global::System.Drawing.Font("微软雅黑", 10F);
            Name = "FormSetting";
            Padding = new global::System.Windows.Forms.Padding(10);
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "配置管理";
            Load += new global::System.EventHandler(FormSetting_Load);
            MainLayout.ResumeLayout(false);
            MainLayout.PerformLayout();
            tabControl.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            AwsLayout.ResumeLayout(false);
            AwsLayout.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
