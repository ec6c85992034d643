namespace Weighing
{
    partial class UploadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTest = new Sunny.UI.UIButton();
            this.btnSave = new Sunny.UI.UIButton();
            this.btnRegister = new Sunny.UI.UIButton();
            this.cbCarPlan = new Sunny.UI.UICheckBox();
            this.cbUploadVideo = new Sunny.UI.UICheckBox();
            this.cbUploadPic = new Sunny.UI.UICheckBox();
            this.cbReUpload = new Sunny.UI.UICheckBox();
            this.cbEnable = new Sunny.UI.UICheckBox();
            this.cbUploadData = new Sunny.UI.UICheckBox();
            this.txtPassword = new Sunny.UI.UITextBox();
            this.lblPassword = new Sunny.UI.UILabel();
            this.txtUserName = new Sunny.UI.UITextBox();
            this.lblUserName = new Sunny.UI.UILabel();
            this.txtSiteId = new Sunny.UI.UITextBox();
            this.lblSiteId = new Sunny.UI.UILabel();
            this.txtSiteName = new Sunny.UI.UITextBox();
            this.lblSiteName = new Sunny.UI.UILabel();
            this.txtImgUrl = new Sunny.UI.UITextBox();
            this.lblPicUrl = new Sunny.UI.UILabel();
            this.txtSecond = new Sunny.UI.UITextBox();
            this.txtApiUrl = new Sunny.UI.UITextBox();
            this.lblSecond = new Sunny.UI.UILabel();
            this.lblApiUrl = new Sunny.UI.UILabel();
            this.lblApiUrlV2 = new Sunny.UI.UILabel();
            this.txtApiUrlV2 = new Sunny.UI.UITextBox();
            this.SuspendLayout();
            // 
            // btnTest
            // 
            this.btnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTest.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnTest.Location = new System.Drawing.Point(141, 424);
            this.btnTest.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 35);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "连接测试";
            this.btnTest.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTest.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSave.Location = new System.Drawing.Point(253, 424);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存选项";
            this.btnSave.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegister.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnRegister.Location = new System.Drawing.Point(28, 424);
            this.btnRegister.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 35);
            this.btnRegister.TabIndex = 1;
            this.btnRegister.Text = "计量注册";
            this.btnRegister.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRegister.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // cbCarPlan
            // 
            this.cbCarPlan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCarPlan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbCarPlan.Location = new System.Drawing.Point(375, 23);
            this.cbCarPlan.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbCarPlan.Name = "cbCarPlan";
            this.cbCarPlan.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbCarPlan.Size = new System.Drawing.Size(130, 29);
            this.cbCarPlan.TabIndex = 32;
            this.cbCarPlan.Text = "同步计划单";
            this.cbCarPlan.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbUploadVideo
            // 
            this.cbUploadVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbUploadVideo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbUploadVideo.Location = new System.Drawing.Point(369, 363);
            this.cbUploadVideo.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbUploadVideo.Name = "cbUploadVideo";
            this.cbUploadVideo.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbUploadVideo.Size = new System.Drawing.Size(101, 29);
            this.cbUploadVideo.TabIndex = 24;
            this.cbUploadVideo.Text = "上传视频";
            this.cbUploadVideo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbUploadPic
            // 
            this.cbUploadPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbUploadPic.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbUploadPic.Location = new System.Drawing.Point(256, 363);
            this.cbUploadPic.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbUploadPic.Name = "cbUploadPic";
            this.cbUploadPic.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbUploadPic.Size = new System.Drawing.Size(101, 29);
            this.cbUploadPic.TabIndex = 23;
            this.cbUploadPic.Text = "上传图片";
            this.cbUploadPic.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbReUpload
            // 
            this.cbReUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbReUpload.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbReUpload.Location = new System.Drawing.Point(143, 23);
            this.cbReUpload.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbReUpload.Name = "cbReUpload";
            this.cbReUpload.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbReUpload.Size = new System.Drawing.Size(130, 29);
            this.cbReUpload.TabIndex = 22;
            this.cbReUpload.Text = "上传失败重试";
            this.cbReUpload.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbEnable
            // 
            this.cbEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnable.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbEnable.Location = new System.Drawing.Point(53, 23);
            this.cbEnable.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbEnable.Size = new System.Drawing.Size(83, 29);
            this.cbEnable.TabIndex = 21;
            this.cbEnable.Text = "是否上传";
            this.cbEnable.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbUploadData
            // 
            this.cbUploadData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbUploadData.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbUploadData.Location = new System.Drawing.Point(143, 363);
            this.cbUploadData.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbUploadData.Name = "cbUploadData";
            this.cbUploadData.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbUploadData.Size = new System.Drawing.Size(101, 29);
            this.cbUploadData.TabIndex = 25;
            this.cbUploadData.Text = "上传数据";
            this.cbUploadData.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtPassword
            // 
            this.txtPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPassword.Location = new System.Drawing.Point(143, 317);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPassword.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ShowText = false;
            this.txtPassword.Size = new System.Drawing.Size(362, 29);
            this.txtPassword.TabIndex = 20;
            this.txtPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPassword.Watermark = "";
            this.txtPassword.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPassword.Location = new System.Drawing.Point(24, 320);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(112, 23);
            this.lblPassword.TabIndex = 12;
            this.lblPassword.Text = "接口密码：";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPassword.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtUserName
            // 
            this.txtUserName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUserName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtUserName.Location = new System.Drawing.Point(143, 276);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUserName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ShowText = false;
            this.txtUserName.Size = new System.Drawing.Size(362, 29);
            this.txtUserName.TabIndex = 19;
            this.txtUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUserName.Watermark = "";
            this.txtUserName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUserName.Location = new System.Drawing.Point(24, 279);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(112, 23);
            this.lblUserName.TabIndex = 11;
            this.lblUserName.Text = "接口账号：";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUserName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSiteId
            // 
            this.txtSiteId.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSiteId.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSiteId.Location = new System.Drawing.Point(143, 235);
            this.txtSiteId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSiteId.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSiteId.Name = "txtSiteId";
            this.txtSiteId.ShowText = false;
            this.txtSiteId.Size = new System.Drawing.Size(362, 29);
            this.txtSiteId.TabIndex = 18;
            this.txtSiteId.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSiteId.Watermark = "";
            this.txtSiteId.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSiteId
            // 
            this.lblSiteId.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSiteId.Location = new System.Drawing.Point(24, 238);
            this.lblSiteId.Name = "lblSiteId";
            this.lblSiteId.Size = new System.Drawing.Size(112, 23);
            this.lblSiteId.TabIndex = 10;
            this.lblSiteId.Text = "场站ID：";
            this.lblSiteId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSiteId.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSiteName
            // 
            this.txtSiteName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSiteName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSiteName.Location = new System.Drawing.Point(143, 194);
            this.txtSiteName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSiteName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.ShowText = false;
            this.txtSiteName.Size = new System.Drawing.Size(362, 29);
            this.txtSiteName.TabIndex = 17;
            this.txtSiteName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSiteName.Watermark = "";
            this.txtSiteName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSiteName
            // 
            this.lblSiteName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSiteName.Location = new System.Drawing.Point(24, 197);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Size = new System.Drawing.Size(112, 23);
            this.lblSiteName.TabIndex = 9;
            this.lblSiteName.Text = "场站名称：";
            this.lblSiteName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSiteName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtImgUrl
            // 
            this.txtImgUrl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtImgUrl.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtImgUrl.Location = new System.Drawing.Point(143, 108);
            this.txtImgUrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtImgUrl.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtImgUrl.Name = "txtImgUrl";
            this.txtImgUrl.ShowText = false;
            this.txtImgUrl.Size = new System.Drawing.Size(362, 29);
            this.txtImgUrl.TabIndex = 16;
            this.txtImgUrl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtImgUrl.Watermark = "";
            this.txtImgUrl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblPicUrl
            // 
            this.lblPicUrl.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPicUrl.Location = new System.Drawing.Point(24, 111);
            this.lblPicUrl.Name = "lblPicUrl";
            this.lblPicUrl.Size = new System.Drawing.Size(112, 23);
            this.lblPicUrl.TabIndex = 8;
            this.lblPicUrl.Text = "图片地址：";
            this.lblPicUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPicUrl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSecond
            // 
            this.txtSecond.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSecond.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSecond.Location = new System.Drawing.Point(275, 23);
            this.txtSecond.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSecond.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.ShowText = false;
            this.txtSecond.Size = new System.Drawing.Size(45, 29);
            this.txtSecond.TabIndex = 15;
            this.txtSecond.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSecond.Watermark = "";
            this.txtSecond.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtApiUrl
            // 
            this.txtApiUrl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtApiUrl.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtApiUrl.Location = new System.Drawing.Point(143, 67);
            this.txtApiUrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtApiUrl.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtApiUrl.Name = "txtApiUrl";
            this.txtApiUrl.ShowText = false;
            this.txtApiUrl.Size = new System.Drawing.Size(362, 29);
            this.txtApiUrl.TabIndex = 14;
            this.txtApiUrl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtApiUrl.Watermark = "";
            this.txtApiUrl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSecond
            // 
            this.lblSecond.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSecond.Location = new System.Drawing.Point(330, 23);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(35, 23);
            this.lblSecond.TabIndex = 13;
            this.lblSecond.Text = "  秒";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSecond.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblApiUrl
            // 
            this.lblApiUrl.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblApiUrl.Location = new System.Drawing.Point(24, 70);
            this.lblApiUrl.Name = "lblApiUrl";
            this.lblApiUrl.Size = new System.Drawing.Size(112, 23);
            this.lblApiUrl.TabIndex = 7;
            this.lblApiUrl.Text = "接口地址：";
            this.lblApiUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblApiUrl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblApiUrlV2
            // 
            this.lblApiUrlV2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblApiUrlV2.Location = new System.Drawing.Point(24, 152);
            this.lblApiUrlV2.Name = "lblApiUrlV2";
            this.lblApiUrlV2.Size = new System.Drawing.Size(112, 23);
            this.lblApiUrlV2.TabIndex = 8;
            this.lblApiUrlV2.Text = "备用接口 V2：";
            this.lblApiUrlV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblApiUrlV2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtApiUrlV2
            // 
            this.txtApiUrlV2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtApiUrlV2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtApiUrlV2.Location = new System.Drawing.Point(143, 149);
            this.txtApiUrlV2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtApiUrlV2.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtApiUrlV2.Name = "txtApiUrlV2";
            this.txtApiUrlV2.ShowText = false;
            this.txtApiUrlV2.Size = new System.Drawing.Size(362, 29);
            this.txtApiUrlV2.TabIndex = 16;
            this.txtApiUrlV2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtApiUrlV2.Watermark = "";
            this.txtApiUrlV2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // UploadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 860);
            this.Controls.Add(this.cbCarPlan);
            this.Controls.Add(this.cbUploadVideo);
            this.Controls.Add(this.cbUploadPic);
            this.Controls.Add(this.cbReUpload);
            this.Controls.Add(this.cbEnable);
            this.Controls.Add(this.cbUploadData);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtSiteId);
            this.Controls.Add(this.lblSiteId);
            this.Controls.Add(this.txtSiteName);
            this.Controls.Add(this.lblSiteName);
            this.Controls.Add(this.txtApiUrlV2);
            this.Controls.Add(this.txtImgUrl);
            this.Controls.Add(this.lblApiUrlV2);
            this.Controls.Add(this.lblPicUrl);
            this.Controls.Add(this.txtSecond);
            this.Controls.Add(this.txtApiUrl);
            this.Controls.Add(this.lblSecond);
            this.Controls.Add(this.lblApiUrl);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnTest);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadForm";
            this.Text = "轻贾上报选项";
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIButton btnTest;
        private Sunny.UI.UIButton btnSave;
        private Sunny.UI.UIButton btnRegister;
        private Sunny.UI.UICheckBox cbCarPlan;
        private Sunny.UI.UICheckBox cbUploadVideo;
        private Sunny.UI.UICheckBox cbUploadPic;
        private Sunny.UI.UICheckBox cbReUpload;
        private Sunny.UI.UICheckBox cbEnable;
        private Sunny.UI.UICheckBox cbUploadData;
        private Sunny.UI.UITextBox txtPassword;
        private Sunny.UI.UILabel lblPassword;
        private Sunny.UI.UITextBox txtUserName;
        private Sunny.UI.UILabel lblUserName;
        private Sunny.UI.UITextBox txtSiteId;
        private Sunny.UI.UILabel lblSiteId;
        private Sunny.UI.UITextBox txtSiteName;
        private Sunny.UI.UILabel lblSiteName;
        private Sunny.UI.UITextBox txtImgUrl;
        private Sunny.UI.UILabel lblPicUrl;
        private Sunny.UI.UITextBox txtSecond;
        private Sunny.UI.UITextBox txtApiUrl;
        private Sunny.UI.UILabel lblSecond;
        private Sunny.UI.UILabel lblApiUrl;
        private Sunny.UI.UILabel lblApiUrlV2;
        private Sunny.UI.UITextBox txtApiUrlV2;
    }
}
