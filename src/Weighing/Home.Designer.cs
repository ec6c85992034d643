namespace Weighing
{
    partial class Home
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
            this.body = new System.Windows.Forms.Panel();
            this.lblCert = new System.Windows.Forms.Label();
            this.lblView = new System.Windows.Forms.Label();
            this.btnFace = new Sunny.UI.UIImageButton();
            this.btnCarPlan = new Sunny.UI.UIImageButton();
            this.btnStandard = new Sunny.UI.UIImageButton();
            this.panelRight = new System.Windows.Forms.Panel();
            this.btnRight = new System.Windows.Forms.Button();
            this.lblTel2 = new System.Windows.Forms.Label();
            this.lblTel1 = new System.Windows.Forms.Label();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.picHour24 = new System.Windows.Forms.PictureBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.btnLeft = new System.Windows.Forms.Button();
            this.header = new System.Windows.Forms.Panel();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblSoftName = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCarPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStandard)).BeginInit();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHour24)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // body
            // 
            this.body.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.body.Controls.Add(this.lblCert);
            this.body.Controls.Add(this.lblView);
            this.body.Controls.Add(this.btnFace);
            this.body.Controls.Add(this.btnCarPlan);
            this.body.Controls.Add(this.btnStandard);
            this.body.Controls.Add(this.panelRight);
            this.body.Controls.Add(this.lblTel2);
            this.body.Controls.Add(this.lblTel1);
            this.body.Controls.Add(this.lblSystemName);
            this.body.Controls.Add(this.picHour24);
            this.body.Controls.Add(this.panelLeft);
            this.body.Location = new System.Drawing.Point(0, 160);
            this.body.Margin = new System.Windows.Forms.Padding(0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(1280, 864);
            this.body.TabIndex = 1;
            // 
            // lblCert
            // 
            this.lblCert.AutoSize = true;
            this.lblCert.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCert.ForeColor = System.Drawing.Color.Red;
            this.lblCert.Location = new System.Drawing.Point(654, 303);
            this.lblCert.Name = "lblCert";
            this.lblCert.Size = new System.Drawing.Size(106, 24);
            this.lblCert.TabIndex = 12;
            this.lblCert.Text = "查看证书";
            this.lblCert.Click += new System.EventHandler(this.lblCert_Click);
            // 
            // lblView
            // 
            this.lblView.AutoSize = true;
            this.lblView.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblView.ForeColor = System.Drawing.Color.White;
            this.lblView.Location = new System.Drawing.Point(532, 303);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(106, 24);
            this.lblView.TabIndex = 13;
            this.lblView.Text = "查看视频";
            this.lblView.Click += new System.EventHandler(this.lblView_Click);
            // 
            // btnFace
            // 
            this.btnFace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFace.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFace.ForeColor = System.Drawing.Color.White;
            this.btnFace.Image = global::Weighing.Properties.Resources.button_bg;
            this.btnFace.Location = new System.Drawing.Point(475, 576);
            this.btnFace.Name = "btnFace";
            this.btnFace.Size = new System.Drawing.Size(340, 80);
            this.btnFace.TabIndex = 11;
            this.btnFace.TabStop = false;
            this.btnFace.Text = "按住下面的开关称重";
            this.btnFace.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnFace.Click += new System.EventHandler(this.btnFace_Click);
            // 
            // btnCarPlan
            // 
            this.btnCarPlan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCarPlan.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCarPlan.ForeColor = System.Drawing.Color.White;
            this.btnCarPlan.Image = global::Weighing.Properties.Resources.button_bg;
            this.btnCarPlan.Location = new System.Drawing.Point(475, 473);
            this.btnCarPlan.Name = "btnCarPlan";
            this.btnCarPlan.Size = new System.Drawing.Size(340, 80);
            this.btnCarPlan.TabIndex = 11;
            this.btnCarPlan.TabStop = false;
            this.btnCarPlan.Text = "扫一扫";
            this.btnCarPlan.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCarPlan.Click += new System.EventHandler(this.btnCarPlan_Click);
            // 
            // btnStandard
            // 
            this.btnStandard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStandard.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStandard.ForeColor = System.Drawing.Color.White;
            this.btnStandard.Image = global::Weighing.Properties.Resources.button_bg;
            this.btnStandard.Location = new System.Drawing.Point(475, 370);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(340, 80);
            this.btnStandard.TabIndex = 11;
            this.btnStandard.TabStop = false;
            this.btnStandard.Text = "称";
            this.btnStandard.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // panelRight
            // 
            this.panelRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelRight.BackgroundImage")));
            this.panelRight.Controls.Add(this.btnRight);
            this.panelRight.Location = new System.Drawing.Point(910, 80);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(269, 650);
            this.panelRight.TabIndex = 8;
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(51, 79);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(135, 135);
            this.btnRight.TabIndex = 1;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // lblTel2
            // 
            this.lblTel2.AutoSize = true;
            this.lblTel2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTel2.ForeColor = System.Drawing.Color.White;
            this.lblTel2.Location = new System.Drawing.Point(697, 770);
            this.lblTel2.Name = "lblTel2";
            this.lblTel2.Size = new System.Drawing.Size(322, 24);
            this.lblTel2.TabIndex = 5;
            this.lblTel2.Text = "技 术 支 持：";
            // 
            // lblTel1
            // 
            this.lblTel1.AutoSize = true;
            this.lblTel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTel1.ForeColor = System.Drawing.Color.White;
            this.lblTel1.Location = new System.Drawing.Point(306, 770);
            this.lblTel1.Name = "lblTel1";
            this.lblTel1.Size = new System.Drawing.Size(322, 24);
            this.lblTel1.TabIndex = 4;
            this.lblTel1.Text = "销售热线：";
            // 
            // lblSystemName
            // 
            this.lblSystemName.AutoSize = true;
            this.lblSystemName.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSystemName.ForeColor = System.Drawing.Color.White;
            this.lblSystemName.Location = new System.Drawing.Point(487, 179);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(404, 48);
            this.lblSystemName.TabIndex = 2;
            this.lblSystemName.Text = "自助称重系统";
            // 
            // picHour24
            // 
            this.picHour24.Image = global::Weighing.Properties.Resources.hour24;
            this.picHour24.Location = new System.Drawing.Point(370, 106);
            this.picHour24.Margin = new System.Windows.Forms.Padding(0);
            this.picHour24.Name = "picHour24";
            this.picHour24.Size = new System.Drawing.Size(162, 167);
            this.picHour24.TabIndex = 6;
            this.picHour24.TabStop = false;
            // 
            // panelLeft
            // 
            this.panelLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLeft.BackgroundImage")));
            this.panelLeft.Controls.Add(this.btnLeft);
            this.panelLeft.Location = new System.Drawing.Point(100, 80);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(269, 650);
            this.panelLeft.TabIndex = 7;
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(78, 79);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(135, 135);
            this.btnLeft.TabIndex = 1;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(31)))), ((int)(((byte)(76)))));
            this.header.Controls.Add(this.lblCompanyName);
            this.header.Controls.Add(this.picLogo);
            this.header.Controls.Add(this.lblSoftName);
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1280, 160);
            this.header.TabIndex = 2;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Font = new System.Drawing.Font("微软雅黑", 45F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCompanyName.ForeColor = System.Drawing.Color.White;
            this.lblCompanyName.Location = new System.Drawing.Point(508, 44);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(745, 60);
            this.lblCompanyName.TabIndex = 5;
            this.lblCompanyName.Text = "示例称重有限公司";
            // 
            // picLogo
            // 
            this.picLogo.Image = global::Weighing.Properties.Resources.logo;
            this.picLogo.Location = new System.Drawing.Point(2, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(160, 160);
            this.picLogo.TabIndex = 4;
            this.picLogo.TabStop = false;
            // 
            // lblSoftName
            // 
            this.lblSoftName.AutoSize = true;
            this.lblSoftName.Font = new System.Drawing.Font("微软雅黑", 22.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftName.ForeColor = System.Drawing.Color.White;
            this.lblSoftName.Location = new System.Drawing.Point(162, 64);
            this.lblSoftName.Name = "lblSoftName";
            this.lblSoftName.Size = new System.Drawing.Size(253, 30);
            this.lblSoftName.TabIndex = 3;
            this.lblSoftName.Text = "自助称重系统";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.header);
            this.Controls.Add(this.body);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Home";
            this.Text = "Home";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Home_FormClosing);
            this.Load += new System.EventHandler(this.Home_Load);
            this.body.ResumeLayout(false);
            this.body.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCarPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStandard)).EndInit();
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHour24)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Label lblSystemName;
        private System.Windows.Forms.Label lblTel2;
        private System.Windows.Forms.Label lblTel1;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblSoftName;
        private System.Windows.Forms.PictureBox picHour24;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Timer timer1;
        private Sunny.UI.UIImageButton btnStandard;
        private Sunny.UI.UIImageButton btnFace;
        private Sunny.UI.UIImageButton btnCarPlan;
        private System.Windows.Forms.Label lblCert;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
    }
}
