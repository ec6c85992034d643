using Sunny.UI;

namespace SydaDor.Upload.DorsaNex
{
    public partial class SettingForm
    {
        #region ==变量==
        private System.ComponentModel.IContainer components = null;//UI控件容器
        private UILabel LblImageUrl;
        private UITableLayoutPanel uiTableLayoutPanel2;
        private UITableLayoutPanel tlpCloud;
        private UILabel LblUrl;
        private UITextBox txtVideoPath;
        private UITextBox txtUrl;
        private UILabel LblVideoPath;
        private UITextBox txtUserName;
        private UILabel LblPassword;
        private UITextBox txtPassword;
        private UITextBox txtStationId;
        private UITextBox txtPicPath;
        private UILabel LblPicPath;
        private UITextBox txtDordadorImageUrl;
        private UICheckBox chkUploadData;
        private UICheckBox chkUploadVideo;
        private UICheckBox chkUploadPicture;
        private UIButton btnSave;
        private UILabel LblUserName;
        private UIButton btnClose;
        private UILabel LblStationId;
        private UILabel LblMaxUploadCount;
        private UITextBox TxtMaxUploadCount;
        private UITabControl tab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private UITableLayoutPanel tlpBot;
        private UITableLayoutPanel tlpWeighingDb;
        private UITextBox txtDbPwd;
        private UITextBox txtDbUser;
        private UITextBox txtDbPort;
        private UILabel lblDbHost;
        private UILabel lblDbPort;
        private UILabel lblDbUser;
        private UILabel lblDbPwd;
        private UITextBox txtDbHost;
        private UILabel uiLabel1;
        private UIComboBox cmbDbType;
        private UILabel uiLabel2;
        private UITextBox txtDbName;
        private UIButton BtnTest;
        private UITextBox TxtWeightInfoViewName;
        private UILabel LblWeightInfoViewName;
        #endregion ==变量==

        #region ==释放资源==
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion ==释放资源==

        #region ==控件属性及布局等==

        private void InitializeComponent()
        {
            LblImageUrl = new UILabel();
            uiTableLayoutPanel2 = new UITableLayoutPanel();
            chkUploadData = new UICheckBox();
            chkUploadVideo = new UICheckBox();
            chkUploadPicture = new UICheckBox();
            LblPicPath = new UILabel();
            LblStationId = new UILabel();
            LblPassword = new UILabel();
            btnSave = new UIButton();
            LblUserName = new UILabel();
            btnClose = new UIButton();
            LblVideoPath = new UILabel();
            LblUrl = new UILabel();
            tlpCloud = new UITableLayoutPanel();
            txtVideoPath = new UITextBox();
            txtUrl = new UITextBox();
            txtUserName = new UITextBox();
            txtPassword = new UITextBox();
            txtStationId = new UITextBox();
            txtPicPath = new UITextBox();
            txtDordadorImageUrl = new UITextBox();
            LblMaxUploadCount = new UILabel();
            TxtMaxUploadCount = new UITextBox();
            tab = new UITabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            tlpWeighingDb = new UITableLayoutPanel();
            TxtWeightInfoViewName = new UITextBox();
            LblWeightInfoViewName = new UILabel();
            BtnTest = new UIButton();
            uiLabel1 = new UILabel();
            txtDbPwd = new UITextBox();
            txtDbUser = new UITextBox();
            txtDbPort = new UITextBox();
            lblDbHost = new UILabel();
            lblDbPort = new UILabel();
            lblDbUser = new UILabel();
            lblDbPwd = new UILabel();
            txtDbHost = new UITextBox();
            cmbDbType = new UIComboBox();
            uiLabel2 = new UILabel();
            txtDbName = new UITextBox();
            tlpBot = new UITableLayoutPanel();
            uiTableLayoutPanel2.SuspendLayout();
            tlpCloud.SuspendLayout();
            tab.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tlpWeighingDb.SuspendLayout();
            tlpBot.SuspendLayout();
            SuspendLayout();
            // 
            // LblImageUrl
            // 
            LblImageUrl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblImageUrl.AutoSize = true;
            LblImageUrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblImageUrl.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblImageUrl.Location = new System.Drawing.Point(102, 77);
            LblImageUrl.Name = "LblImageUrl";
            LblImageUrl.Size = new System.Drawing.Size(106, 21);
            LblImageUrl.TabIndex = 37;
            LblImageUrl.Text = "图片服务器：";
            LblImageUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiTableLayoutPanel2
            // 
            uiTableLayoutPanel2.ColumnCount = 4;
            tlpCloud.SetColumnSpan(uiTableLayoutPanel2, 2);
            uiTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            uiTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            uiTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            uiTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            uiTableLayoutPanel2.Controls.Add(chkUploadData, 1, 0);
            uiTableLayoutPanel2.Controls.Add(chkUploadVideo, 3, 0);
            uiTableLayoutPanel2.Controls.Add(chkUploadPicture, 2, 0);
            uiTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            uiTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            uiTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            uiTableLayoutPanel2.Name = "uiTableLayoutPanel2";
            uiTableLayoutPanel2.RowCount = 1;
            uiTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            uiTableLayoutPanel2.Size = new System.Drawing.Size(564, 35);
            uiTableLayoutPanel2.TabIndex = 36;
            uiTableLayoutPanel2.TagString = null;
            // 
            // chkUploadData
            // 
            chkUploadData.Anchor = System.Windows.Forms.AnchorStyles.None;
            chkUploadData.Cursor = System.Windows.Forms.Cursors.Hand;
            chkUploadData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkUploadData.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            chkUploadData.Location = new System.Drawing.Point(157, 8);
            chkUploadData.MinimumSize = new System.Drawing.Size(1, 1);
            chkUploadData.Name = "chkUploadData";
            chkUploadData.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            chkUploadData.Size = new System.Drawing.Size(108, 19);
            chkUploadData.TabIndex = 31;
            chkUploadData.Text = "上传磅单";
            // 
            // chkUploadVideo
            // 
            chkUploadVideo.Anchor = System.Windows.Forms.AnchorStyles.None;
            chkUploadVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            chkUploadVideo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkUploadVideo.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            chkUploadVideo.Location = new System.Drawing.Point(439, 8);
            chkUploadVideo.MinimumSize = new System.Drawing.Size(1, 1);
            chkUploadVideo.Name = "chkUploadVideo";
            chkUploadVideo.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            chkUploadVideo.Size = new System.Drawing.Size(108, 19);
            chkUploadVideo.TabIndex = 33;
            chkUploadVideo.Text = "上传视频";
            // 
            // chkUploadPicture
            // 
            chkUploadPicture.Anchor = System.Windows.Forms.AnchorStyles.None;
            chkUploadPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            chkUploadPicture.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkUploadPicture.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            chkUploadPicture.Location = new System.Drawing.Point(298, 8);
            chkUploadPicture.MinimumSize = new System.Drawing.Size(1, 1);
            chkUploadPicture.Name = "chkUploadPicture";
            chkUploadPicture.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            chkUploadPicture.Size = new System.Drawing.Size(108, 19);
            chkUploadPicture.TabIndex = 32;
            chkUploadPicture.Text = "上传图片";
            // 
            // LblPicPath
            // 
            LblPicPath.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblPicPath.AutoSize = true;
            LblPicPath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblPicPath.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblPicPath.Location = new System.Drawing.Point(118, 252);
            LblPicPath.Name = "LblPicPath";
            LblPicPath.Size = new System.Drawing.Size(90, 21);
            LblPicPath.TabIndex = 20;
            LblPicPath.Text = "图片目录：";
            LblPicPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblStationId
            // 
            LblStationId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblStationId.AutoSize = true;
            LblStationId.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblStationId.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblStationId.Location = new System.Drawing.Point(118, 182);
            LblStationId.Name = "LblStationId";
            LblStationId.Size = new System.Drawing.Size(90, 21);
            LblStationId.TabIndex = 20;
            LblStationId.Text = "站点编号：";
            LblStationId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblPassword
            // 
            LblPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblPassword.AutoSize = true;
            LblPassword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblPassword.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblPassword.Location = new System.Drawing.Point(150, 147);
            LblPassword.Name = "LblPassword";
            LblPassword.Size = new System.Drawing.Size(58, 21);
            LblPassword.TabIndex = 21;
            LblPassword.Text = "密码：";
            LblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSave.Location = new System.Drawing.Point(232, 8);
            btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(100, 35);
            btnSave.TabIndex = 30;
            btnSave.Text = "保存配置";
            btnSave.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSave.Click += btnSave_Click;
            // 
            // LblUserName
            // 
            LblUserName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblUserName.AutoSize = true;
            LblUserName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblUserName.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblUserName.Location = new System.Drawing.Point(134, 112);
            LblUserName.Name = "LblUserName";
            LblUserName.Size = new System.Drawing.Size(74, 21);
            LblUserName.TabIndex = 22;
            LblUserName.Text = "用户名：";
            LblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnClose.Location = new System.Drawing.Point(420, 8);
            btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(100, 35);
            btnClose.TabIndex = 29;
            btnClose.Text = "关闭窗口";
            btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnClose.Click += btnClose_Click;
            // 
            // LblVideoPath
            // 
            LblVideoPath.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblVideoPath.AutoSize = true;
            LblVideoPath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblVideoPath.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblVideoPath.Location = new System.Drawing.Point(118, 287);
            LblVideoPath.Name = "LblVideoPath";
            LblVideoPath.Size = new System.Drawing.Size(90, 21);
            LblVideoPath.TabIndex = 34;
            LblVideoPath.Text = "视频目录：";
            LblVideoPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblUrl
            // 
            LblUrl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblUrl.AutoSize = true;
            LblUrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblUrl.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblUrl.Location = new System.Drawing.Point(102, 42);
            LblUrl.Name = "LblUrl";
            LblUrl.Size = new System.Drawing.Size(106, 21);
            LblUrl.TabIndex = 23;
            LblUrl.Text = "数据服务器：";
            LblUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tlpCloud
            // 
            tlpCloud.ColumnCount = 2;
            tlpCloud.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            tlpCloud.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            tlpCloud.Controls.Add(LblUrl, 0, 1);
            tlpCloud.Controls.Add(txtVideoPath, 1, 8);
            tlpCloud.Controls.Add(txtUrl, 1, 1);
            tlpCloud.Controls.Add(LblVideoPath, 0, 8);
            tlpCloud.Controls.Add(LblUserName, 0, 3);
            tlpCloud.Controls.Add(txtUserName, 1, 3);
            tlpCloud.Controls.Add(LblPassword, 0, 4);
            tlpCloud.Controls.Add(txtPassword, 1, 4);
            tlpCloud.Controls.Add(LblStationId, 0, 5);
            tlpCloud.Controls.Add(txtStationId, 1, 5);
            tlpCloud.Controls.Add(txtPicPath, 1, 7);
            tlpCloud.Controls.Add(LblPicPath, 0, 7);
            tlpCloud.Controls.Add(uiTableLayoutPanel2, 0, 0);
            tlpCloud.Controls.Add(LblImageUrl, 0, 2);
            tlpCloud.Controls.Add(txtDordadorImageUrl, 1, 2);
            tlpCloud.Controls.Add(LblMaxUploadCount, 0, 6);
            tlpCloud.Controls.Add(TxtMaxUploadCount, 1, 6);
            tlpCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpCloud.Location = new System.Drawing.Point(0, 0);
            tlpCloud.Name = "tlpCloud";
            tlpCloud.RowCount = 10;
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlpCloud.Size = new System.Drawing.Size(564, 343);
            tlpCloud.TabIndex = 36;
            tlpCloud.TagString = null;
            // 
            // txtVideoPath
            // 
            txtVideoPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtVideoPath.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtVideoPath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtVideoPath.Location = new System.Drawing.Point(215, 285);
            txtVideoPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtVideoPath.MinimumSize = new System.Drawing.Size(1, 16);
            txtVideoPath.Name = "txtVideoPath";
            txtVideoPath.Padding = new System.Windows.Forms.Padding(5);
            txtVideoPath.ShowText = false;
            txtVideoPath.Size = new System.Drawing.Size(274, 25);
            txtVideoPath.TabIndex = 35;
            txtVideoPath.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtVideoPath.Watermark = "";
            // 
            // txtUrl
            // 
            txtUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtUrl.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtUrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtUrl.Location = new System.Drawing.Point(215, 40);
            txtUrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtUrl.MinimumSize = new System.Drawing.Size(1, 16);
            txtUrl.Name = "txtUrl";
            txtUrl.Padding = new System.Windows.Forms.Padding(5);
            txtUrl.ShowText = false;
            txtUrl.Size = new System.Drawing.Size(274, 25);
            txtUrl.TabIndex = 28;
            txtUrl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtUrl.Watermark = "";
            // 
            // txtUserName
            // 
            txtUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtUserName.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtUserName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtUserName.Location = new System.Drawing.Point(215, 110);
            txtUserName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtUserName.MinimumSize = new System.Drawing.Size(1, 16);
            txtUserName.Name = "txtUserName";
            txtUserName.Padding = new System.Windows.Forms.Padding(5);
            txtUserName.ShowText = false;
            txtUserName.Size = new System.Drawing.Size(274, 25);
            txtUserName.TabIndex = 27;
            txtUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtUserName.Watermark = "";
            // 
            // txtPassword
            // 
            txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtPassword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtPassword.Location = new System.Drawing.Point(215, 145);
            txtPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtPassword.MinimumSize = new System.Drawing.Size(1, 16);
            txtPassword.Name = "txtPassword";
            txtPassword.Padding = new System.Windows.Forms.Padding(5);
            txtPassword.PasswordChar = '*';
            txtPassword.ShowText = false;
            txtPassword.Size = new System.Drawing.Size(274, 25);
            txtPassword.TabIndex = 26;
            txtPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtPassword.Watermark = "";
            // 
            // txtStationId
            // 
            txtStationId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtStationId.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtStationId.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtStationId.Location = new System.Drawing.Point(215, 180);
            txtStationId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtStationId.MinimumSize = new System.Drawing.Size(1, 16);
            txtStationId.Name = "txtStationId";
            txtStationId.Padding = new System.Windows.Forms.Padding(5);
            txtStationId.ShowText = false;
            txtStationId.Size = new System.Drawing.Size(274, 25);
            txtStationId.TabIndex = 25;
            txtStationId.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtStationId.Watermark = "";
            // 
            // txtPicPath
            // 
            txtPicPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtPicPath.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtPicPath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtPicPath.Location = new System.Drawing.Point(215, 250);
            txtPicPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtPicPath.MinimumSize = new System.Drawing.Size(1, 16);
            txtPicPath.Name = "txtPicPath";
            txtPicPath.Padding = new System.Windows.Forms.Padding(5);
            txtPicPath.ShowText = false;
            txtPicPath.Size = new System.Drawing.Size(274, 25);
            txtPicPath.TabIndex = 25;
            txtPicPath.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtPicPath.Watermark = "";
            // 
            // txtDordadorImageUrl
            // 
            txtDordadorImageUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            txtDordadorImageUrl.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDordadorImageUrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtDordadorImageUrl.Location = new System.Drawing.Point(215, 75);
            txtDordadorImageUrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtDordadorImageUrl.MinimumSize = new System.Drawing.Size(1, 16);
            txtDordadorImageUrl.Name = "txtDordadorImageUrl";
            txtDordadorImageUrl.Padding = new System.Windows.Forms.Padding(5);
            txtDordadorImageUrl.ShowText = false;
            txtDordadorImageUrl.Size = new System.Drawing.Size(274, 25);
            txtDordadorImageUrl.TabIndex = 38;
            txtDordadorImageUrl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtDordadorImageUrl.Watermark = "";
            // 
            // LblMaxUploadCount
            // 
            LblMaxUploadCount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblMaxUploadCount.AutoSize = true;
            LblMaxUploadCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblMaxUploadCount.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblMaxUploadCount.Location = new System.Drawing.Point(86, 217);
            LblMaxUploadCount.Name = "LblMaxUploadCount";
            LblMaxUploadCount.Size = new System.Drawing.Size(122, 21);
            LblMaxUploadCount.TabIndex = 39;
            LblMaxUploadCount.Text = "每次上传数量：";
            LblMaxUploadCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtMaxUploadCount
            // 
            TxtMaxUploadCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            TxtMaxUploadCount.Cursor = System.Windows.Forms.Cursors.IBeam;
            TxtMaxUploadCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            TxtMaxUploadCount.Location = new System.Drawing.Point(215, 215);
            TxtMaxUploadCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            TxtMaxUploadCount.MinimumSize = new System.Drawing.Size(1, 16);
            TxtMaxUploadCount.Name = "TxtMaxUploadCount";
            TxtMaxUploadCount.Padding = new System.Windows.Forms.Padding(5);
            TxtMaxUploadCount.ShowText = false;
            TxtMaxUploadCount.Size = new System.Drawing.Size(274, 25);
            TxtMaxUploadCount.TabIndex = 40;
            TxtMaxUploadCount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            TxtMaxUploadCount.Watermark = "";
            // 
            // tab
            // 
            tab.Controls.Add(tabPage1);
            tab.Controls.Add(tabPage2);
            tab.Dock = System.Windows.Forms.DockStyle.Fill;
            tab.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            tab.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tab.ItemSize = new System.Drawing.Size(150, 40);
            tab.Location = new System.Drawing.Point(0, 35);
            tab.MainPage = "";
            tab.Name = "tab";
            tab.SelectedIndex = 0;
            tab.Size = new System.Drawing.Size(564, 383);
            tab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tab.TabIndex = 37;
            tab.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(tlpCloud);
            tabPage1.Location = new System.Drawing.Point(0, 40);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(564, 343);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "云平台";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(tlpWeighingDb);
            tabPage2.Location = new System.Drawing.Point(0, 40);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new System.Drawing.Size(200, 60);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "称重数据库";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tlpWeighingDb
            // 
            tlpWeighingDb.ColumnCount = 2;
            tlpWeighingDb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.31206F));
            tlpWeighingDb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.68794F));
            tlpWeighingDb.Controls.Add(TxtWeightInfoViewName, 1, 6);
            tlpWeighingDb.Controls.Add(LblWeightInfoViewName, 0, 6);
            tlpWeighingDb.Controls.Add(BtnTest, 1, 7);
            tlpWeighingDb.Controls.Add(uiLabel1, 0, 0);
            tlpWeighingDb.Controls.Add(txtDbPwd, 1, 5);
            tlpWeighingDb.Controls.Add(txtDbUser, 1, 4);
            tlpWeighingDb.Controls.Add(txtDbPort, 1, 3);
            tlpWeighingDb.Controls.Add(lblDbHost, 0, 2);
            tlpWeighingDb.Controls.Add(lblDbPort, 0, 3);
            tlpWeighingDb.Controls.Add(lblDbUser, 0, 4);
            tlpWeighingDb.Controls.Add(lblDbPwd, 0, 5);
            tlpWeighingDb.Controls.Add(txtDbHost, 1, 2);
            tlpWeighingDb.Controls.Add(cmbDbType, 1, 0);
            tlpWeighingDb.Controls.Add(uiLabel2, 0, 1);
            tlpWeighingDb.Controls.Add(txtDbName, 1, 1);
            tlpWeighingDb.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpWeighingDb.Location = new System.Drawing.Point(0, 0);
            tlpWeighingDb.Name = "tlpWeighingDb";
            tlpWeighingDb.RowCount = 8;
            tlpWeighingDb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpWeighingDb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpWeighingDb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpWeighingDb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpWeighingDb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpWeighingDb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpWeighingDb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpWeighingDb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpWeighingDb.Size = new System.Drawing.Size(200, 60);
            tlpWeighingDb.TabIndex = 0;
            tlpWeighingDb.TagString = null;
            // 
            // TxtWeightInfoViewName
            // 
            TxtWeightInfoViewName.Cursor = System.Windows.Forms.Cursors.IBeam;
            TxtWeightInfoViewName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            TxtWeightInfoViewName.Location = new System.Drawing.Point(86, 233);
            TxtWeightInfoViewName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            TxtWeightInfoViewName.MinimumSize = new System.Drawing.Size(1, 16);
            TxtWeightInfoViewName.Name = "TxtWeightInfoViewName";
            TxtWeightInfoViewName.Padding = new System.Windows.Forms.Padding(5);
            TxtWeightInfoViewName.ShowText = false;
            TxtWeightInfoViewName.Size = new System.Drawing.Size(110, 28);
            TxtWeightInfoViewName.TabIndex = 33;
            TxtWeightInfoViewName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            TxtWeightInfoViewName.Watermark = "";
            // 
            // LblWeightInfoViewName
            // 
            LblWeightInfoViewName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblWeightInfoViewName.AutoSize = true;
            LblWeightInfoViewName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            LblWeightInfoViewName.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            LblWeightInfoViewName.Location = new System.Drawing.Point(5, 228);
            LblWeightInfoViewName.Name = "LblWeightInfoViewName";
            LblWeightInfoViewName.Size = new System.Drawing.Size(74, 38);
            LblWeightInfoViewName.TabIndex = 32;
            LblWeightInfoViewName.Text = "称重数据视图";
            LblWeightInfoViewName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnTest
            // 
            BtnTest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            BtnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            BtnTest.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            BtnTest.Location = new System.Drawing.Point(85, 269);
            BtnTest.MinimumSize = new System.Drawing.Size(1, 1);
            BtnTest.Name = "BtnTest";
            BtnTest.Size = new System.Drawing.Size(100, 32);
            BtnTest.TabIndex = 31;
            BtnTest.Text = "测试连接";
            BtnTest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            BtnTest.Click += BtnTest_Click;
            // 
            // uiLabel1
            // 
            uiLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            uiLabel1.AutoSize = true;
            uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel1.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            uiLabel1.Location = new System.Drawing.Point(5, 0);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new System.Drawing.Size(74, 38);
            uiLabel1.TabIndex = 8;
            uiLabel1.Text = "数据库类型";
            uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDbPwd
            // 
            txtDbPwd.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDbPwd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtDbPwd.Location = new System.Drawing.Point(86, 195);
            txtDbPwd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtDbPwd.MinimumSize = new System.Drawing.Size(1, 16);
            txtDbPwd.Name = "txtDbPwd";
            txtDbPwd.Padding = new System.Windows.Forms.Padding(5);
            txtDbPwd.PasswordChar = '*';
            txtDbPwd.ShowText = false;
            txtDbPwd.Size = new System.Drawing.Size(110, 28);
            txtDbPwd.TabIndex = 7;
            txtDbPwd.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtDbPwd.Watermark = "";
            // 
            // txtDbUser
            // 
            txtDbUser.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDbUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtDbUser.Location = new System.Drawing.Point(86, 157);
            txtDbUser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtDbUser.MinimumSize = new System.Drawing.Size(1, 16);
            txtDbUser.Name = "txtDbUser";
            txtDbUser.Padding = new System.Windows.Forms.Padding(5);
            txtDbUser.ShowText = false;
            txtDbUser.Size = new System.Drawing.Size(110, 28);
            txtDbUser.TabIndex = 6;
            txtDbUser.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtDbUser.Watermark = "";
            // 
            // txtDbPort
            // 
            txtDbPort.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDbPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtDbPort.Location = new System.Drawing.Point(86, 119);
            txtDbPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtDbPort.MinimumSize = new System.Drawing.Size(1, 16);
            txtDbPort.Name = "txtDbPort";
            txtDbPort.Padding = new System.Windows.Forms.Padding(5);
            txtDbPort.ShowText = false;
            txtDbPort.Size = new System.Drawing.Size(110, 20);
            txtDbPort.TabIndex = 5;
            txtDbPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtDbPort.Watermark = "";
            // 
            // lblDbHost
            // 
            lblDbHost.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDbHost.AutoSize = true;
            lblDbHost.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblDbHost.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            lblDbHost.Location = new System.Drawing.Point(37, 84);
            lblDbHost.Name = "lblDbHost";
            lblDbHost.Size = new System.Drawing.Size(42, 21);
            lblDbHost.TabIndex = 0;
            lblDbHost.Text = "主机";
            lblDbHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbPort
            // 
            lblDbPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDbPort.AutoSize = true;
            lblDbPort.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblDbPort.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            lblDbPort.Location = new System.Drawing.Point(37, 122);
            lblDbPort.Name = "lblDbPort";
            lblDbPort.Size = new System.Drawing.Size(42, 21);
            lblDbPort.TabIndex = 1;
            lblDbPort.Text = "端口";
            lblDbPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbUser
            // 
            lblDbUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDbUser.AutoSize = true;
            lblDbUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblDbUser.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            lblDbUser.Location = new System.Drawing.Point(21, 160);
            lblDbUser.Name = "lblDbUser";
            lblDbUser.Size = new System.Drawing.Size(58, 21);
            lblDbUser.TabIndex = 2;
            lblDbUser.Text = "用户名";
            lblDbUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbPwd
            // 
            lblDbPwd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDbPwd.AutoSize = true;
            lblDbPwd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblDbPwd.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            lblDbPwd.Location = new System.Drawing.Point(37, 198);
            lblDbPwd.Name = "lblDbPwd";
            lblDbPwd.Size = new System.Drawing.Size(42, 21);
            lblDbPwd.TabIndex = 3;
            lblDbPwd.Text = "密码";
            lblDbPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDbHost
            // 
            txtDbHost.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDbHost.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtDbHost.Location = new System.Drawing.Point(86, 81);
            txtDbHost.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtDbHost.MinimumSize = new System.Drawing.Size(1, 16);
            txtDbHost.Name = "txtDbHost";
            txtDbHost.Padding = new System.Windows.Forms.Padding(5);
            txtDbHost.ShowText = false;
            txtDbHost.Size = new System.Drawing.Size(110, 28);
            txtDbHost.TabIndex = 4;
            txtDbHost.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtDbHost.Watermark = "";
            // 
            // cmbDbType
            // 
            cmbDbType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cmbDbType.DataSource = null;
            cmbDbType.FillColor = System.Drawing.Color.White;
            cmbDbType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cmbDbType.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            cmbDbType.Items.AddRange(new object[] { "SQLServer", "MySQL", "SQLite" });
            cmbDbType.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            cmbDbType.Location = new System.Drawing.Point(86, 8);
            cmbDbType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cmbDbType.MinimumSize = new System.Drawing.Size(63, 0);
            cmbDbType.Name = "cmbDbType";
            cmbDbType.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            cmbDbType.Size = new System.Drawing.Size(110, 22);
            cmbDbType.SymbolSize = 24;
            cmbDbType.TabIndex = 9;
            cmbDbType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            cmbDbType.Watermark = "";
            // 
            // uiLabel2
            // 
            uiLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            uiLabel2.AutoSize = true;
            uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel2.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            uiLabel2.Location = new System.Drawing.Point(5, 46);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new System.Drawing.Size(74, 21);
            uiLabel2.TabIndex = 10;
            uiLabel2.Text = "数据库名";
            uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDbName
            // 
            txtDbName.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDbName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtDbName.Location = new System.Drawing.Point(86, 43);
            txtDbName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtDbName.MinimumSize = new System.Drawing.Size(1, 16);
            txtDbName.Name = "txtDbName";
            txtDbName.Padding = new System.Windows.Forms.Padding(5);
            txtDbName.ShowText = false;
            txtDbName.Size = new System.Drawing.Size(110, 28);
            txtDbName.TabIndex = 11;
            txtDbName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtDbName.Watermark = "";
            // 
            // tlpBot
            // 
            tlpBot.ColumnCount = 3;
            tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpBot.Controls.Add(btnSave, 1, 0);
            tlpBot.Controls.Add(btnClose, 2, 0);
            tlpBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            tlpBot.Location = new System.Drawing.Point(0, 418);
            tlpBot.Name = "tlpBot";
            tlpBot.RowCount = 1;
            tlpBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBot.Size = new System.Drawing.Size(564, 51);
            tlpBot.TabIndex = 38;
            tlpBot.TagString = null;
            // 
            // SettingForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(564, 469);
            Controls.Add(tab);
            Controls.Add(tlpBot);
            Name = "SettingForm";
            Text = "示例云服务";
            ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            Load += SettingForm_Load;
            uiTableLayoutPanel2.ResumeLayout(false);
            tlpCloud.ResumeLayout(false);
            tlpCloud.PerformLayout();
            tab.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tlpWeighingDb.ResumeLayout(false);
            tlpWeighingDb.PerformLayout();
            tlpBot.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion ==控件属性及布局等==
    }
}
