namespace Weighing
{
    partial class RegisterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblOrgName = new Sunny.UI.UILabel();
            this.txtOrgName = new Sunny.UI.UITextBox();
            this.btnCheck = new Sunny.UI.UIButton();
            this.lblOrgCode = new Sunny.UI.UILabel();
            this.txtOrgCode = new Sunny.UI.UITextBox();
            this.lblSiteName = new Sunny.UI.UILabel();
            this.txtSiteName = new Sunny.UI.UITextBox();
            this.lblSiteCode = new Sunny.UI.UILabel();
            this.txtSiteCode = new Sunny.UI.UITextBox();
            this.lblMobile = new Sunny.UI.UILabel();
            this.txtMobile = new Sunny.UI.UITextBox();
            this.lblVerifyCode = new Sunny.UI.UILabel();
            this.txtVerifyCode = new Sunny.UI.UITextBox();
            this.btnVerify = new Sunny.UI.UIButton();
            this.btnRegister = new Sunny.UI.UIButton();
            this.btnClose = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lblOrgName
            // 
            this.lblOrgName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOrgName.Location = new System.Drawing.Point(26, 63);
            this.lblOrgName.Name = "lblOrgName";
            this.lblOrgName.Size = new System.Drawing.Size(100, 23);
            this.lblOrgName.TabIndex = 0;
            this.lblOrgName.Text = "机构名称";
            this.lblOrgName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOrgName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtOrgName
            // 
            this.txtOrgName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOrgName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtOrgName.Location = new System.Drawing.Point(124, 60);
            this.txtOrgName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOrgName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.ShowText = false;
            this.txtOrgName.Size = new System.Drawing.Size(294, 29);
            this.txtOrgName.TabIndex = 1;
            this.txtOrgName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOrgName.Watermark = "";
            this.txtOrgName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnCheck
            // 
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCheck.Location = new System.Drawing.Point(432, 58);
            this.btnCheck.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(76, 35);
            this.btnCheck.TabIndex = 2;
            this.btnCheck.Text = "查询";
            this.btnCheck.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // lblOrgCode
            // 
            this.lblOrgCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOrgCode.Location = new System.Drawing.Point(26, 102);
            this.lblOrgCode.Name = "lblOrgCode";
            this.lblOrgCode.Size = new System.Drawing.Size(100, 23);
            this.lblOrgCode.TabIndex = 0;
            this.lblOrgCode.Text = "机构编码";
            this.lblOrgCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOrgCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtOrgCode
            // 
            this.txtOrgCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOrgCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtOrgCode.Location = new System.Drawing.Point(124, 99);
            this.txtOrgCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOrgCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.ShowText = false;
            this.txtOrgCode.Size = new System.Drawing.Size(294, 29);
            this.txtOrgCode.TabIndex = 1;
            this.txtOrgCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOrgCode.Watermark = "";
            this.txtOrgCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSiteName
            // 
            this.lblSiteName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSiteName.Location = new System.Drawing.Point(26, 141);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Size = new System.Drawing.Size(100, 23);
            this.lblSiteName.TabIndex = 0;
            this.lblSiteName.Text = "站点名称";
            this.lblSiteName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSiteName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSiteName
            // 
            this.txtSiteName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSiteName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSiteName.Location = new System.Drawing.Point(124, 138);
            this.txtSiteName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSiteName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.ShowText = false;
            this.txtSiteName.Size = new System.Drawing.Size(294, 29);
            this.txtSiteName.TabIndex = 1;
            this.txtSiteName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSiteName.Watermark = "";
            this.txtSiteName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblSiteCode
            // 
            this.lblSiteCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSiteCode.Location = new System.Drawing.Point(26, 180);
            this.lblSiteCode.Name = "lblSiteCode";
            this.lblSiteCode.Size = new System.Drawing.Size(100, 23);
            this.lblSiteCode.TabIndex = 0;
            this.lblSiteCode.Text = "站点编码";
            this.lblSiteCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSiteCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSiteCode
            // 
            this.txtSiteCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSiteCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSiteCode.Location = new System.Drawing.Point(124, 177);
            this.txtSiteCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSiteCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSiteCode.Name = "txtSiteCode";
            this.txtSiteCode.ShowText = false;
            this.txtSiteCode.Size = new System.Drawing.Size(294, 29);
            this.txtSiteCode.TabIndex = 1;
            this.txtSiteCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSiteCode.Watermark = "";
            this.txtSiteCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblMobile
            // 
            this.lblMobile.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblMobile.Location = new System.Drawing.Point(26, 219);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(100, 23);
            this.lblMobile.TabIndex = 0;
            this.lblMobile.Text = "手机号";
            this.lblMobile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMobile.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtMobile
            // 
            this.txtMobile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMobile.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtMobile.Location = new System.Drawing.Point(124, 216);
            this.txtMobile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMobile.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.ShowText = false;
            this.txtMobile.Size = new System.Drawing.Size(294, 29);
            this.txtMobile.TabIndex = 1;
            this.txtMobile.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMobile.Watermark = "";
            this.txtMobile.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblVerifyCode
            // 
            this.lblVerifyCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVerifyCode.Location = new System.Drawing.Point(26, 258);
            this.lblVerifyCode.Name = "lblVerifyCode";
            this.lblVerifyCode.Size = new System.Drawing.Size(100, 23);
            this.lblVerifyCode.TabIndex = 0;
            this.lblVerifyCode.Text = "验证码";
            this.lblVerifyCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVerifyCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtVerifyCode
            // 
            this.txtVerifyCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVerifyCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtVerifyCode.Location = new System.Drawing.Point(124, 255);
            this.txtVerifyCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVerifyCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtVerifyCode.Name = "txtVerifyCode";
            this.txtVerifyCode.ShowText = false;
            this.txtVerifyCode.Size = new System.Drawing.Size(294, 29);
            this.txtVerifyCode.TabIndex = 1;
            this.txtVerifyCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtVerifyCode.Watermark = "";
            this.txtVerifyCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnVerify
            // 
            this.btnVerify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerify.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnVerify.Location = new System.Drawing.Point(432, 210);
            this.btnVerify.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(76, 35);
            this.btnVerify.TabIndex = 2;
            this.btnVerify.Text = "获取";
            this.btnVerify.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVerify.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegister.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnRegister.Location = new System.Drawing.Point(124, 303);
            this.btnRegister.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 35);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.Text = "注册";
            this.btnRegister.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRegister.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnClose.Location = new System.Drawing.Point(248, 303);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 35);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // RegisterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(533, 363);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.txtVerifyCode);
            this.Controls.Add(this.lblVerifyCode);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtSiteCode);
            this.Controls.Add(this.lblSiteCode);
            this.Controls.Add(this.txtSiteName);
            this.Controls.Add(this.lblSiteName);
            this.Controls.Add(this.txtOrgCode);
            this.Controls.Add(this.lblOrgCode);
            this.Controls.Add(this.txtOrgName);
            this.Controls.Add(this.lblOrgName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterForm";
            this.Text = "软件注册";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 533, 363);
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblOrgName;
        private Sunny.UI.UITextBox txtOrgName;
        private Sunny.UI.UIButton btnCheck;
        private Sunny.UI.UILabel lblOrgCode;
        private Sunny.UI.UITextBox txtOrgCode;
        private Sunny.UI.UILabel lblSiteName;
        private Sunny.UI.UITextBox txtSiteName;
        private Sunny.UI.UILabel lblSiteCode;
        private Sunny.UI.UITextBox txtSiteCode;
        private Sunny.UI.UILabel lblMobile;
        private Sunny.UI.UITextBox txtMobile;
        private Sunny.UI.UILabel lblVerifyCode;
        private Sunny.UI.UITextBox txtVerifyCode;
        private Sunny.UI.UIButton btnVerify;
        private Sunny.UI.UIButton btnRegister;
        private Sunny.UI.UIButton btnClose;
    }
}
