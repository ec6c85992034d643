namespace Weighing
{
    partial class First_Step4_Pay
    {
        private System.ComponentModel.IContainer components;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.viewer = new UserControls.WeightViewer();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.lblPayMsg = new System.Windows.Forms.Label();
            this.header = new SydaDor.Controls.HeaderControl();
            this.picArrow = new System.Windows.Forms.PictureBox();
            this.lblScanText = new System.Windows.Forms.Label();
            this.lblPay = new System.Windows.Forms.Label();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.lblQRCodeText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(436, 621);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(650, 60);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Visible = false;
            // 
            // viewer
            // 
            this.viewer.Value = null;
            this.viewer.Location = new System.Drawing.Point(260, 120);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(1000, 190);
            this.viewer.TabIndex = 3;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(31)))), ((int)(((byte)(76)))));
            this.footer.Location = new System.Drawing.Point(0, 999);
            this.footer.Margin = new System.Windows.Forms.Padding(0);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1280, 25);
            this.footer.TabIndex = 2;
            // 
            // step
            // 
            this.step.Location = new System.Drawing.Point(20, 120);
            this.step.Margin = new System.Windows.Forms.Padding(0);
            this.step.Name = "step";
            this.step.Size = new System.Drawing.Size(220, 780);
            this.step.TabIndex = 1;
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
            // 
            // lblPayMsg
            // 
            this.lblPayMsg.Font = new System.Drawing.Font("Microsoft YaHei", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayMsg.ForeColor = System.Drawing.Color.White;
            this.lblPayMsg.Location = new System.Drawing.Point(436, 337);
            this.lblPayMsg.Name = "lblPayMsg";
            this.lblPayMsg.Size = new System.Drawing.Size(650, 50);
            this.lblPayMsg.TabIndex = 7;
            this.lblPayMsg.Text = "您的称重费为 0 元";
            this.lblPayMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // header
            // 
            this.header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1280, 100);
            this.header.TabIndex = 0;
            // 
            // picArrow
            // 
            this.picArrow.Location = new System.Drawing.Point(0, 0);
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new System.Drawing.Size(82, 82);
            this.picArrow.TabIndex = 9;
            this.picArrow.TabStop = false;
            // 
            // lblScanText
            // 
            this.lblScanText.AutoSize = true;
            this.lblScanText.Font = new System.Drawing.Font("Microsoft YaHei", 42F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanText.ForeColor = System.Drawing.Color.Yellow;
            this.lblScanText.Location = new System.Drawing.Point(475, 807);
            this.lblScanText.Name = "lblScanText";
            this.lblScanText.Size = new System.Drawing.Size(200, 75);
            this.lblScanText.TabIndex = 10;
            this.lblScanText.Text = "";
            this.lblScanText.Visible = false;
            // 
            // lblPay
            // 
            this.lblPay.Font = new System.Drawing.Font("Microsoft YaHei", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPay.ForeColor = System.Drawing.Color.Aqua;
            this.lblPay.Location = new System.Drawing.Point(436, 538);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(650, 60);
            this.lblPay.TabIndex = 11;
            this.lblPay.Text = "";
            this.lblPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPay.Visible = false;
            // 
            // picQRCode
            // 
            this.picQRCode.Location = new System.Drawing.Point(500, 400);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(500, 500);
            this.picQRCode.TabIndex = 12;
            this.picQRCode.TabStop = false;
            this.picQRCode.Visible = false;
            // 
            // lblQRCodeText
            // 
            this.lblQRCodeText.Font = new System.Drawing.Font("Microsoft YaHei", 42F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQRCodeText.ForeColor = System.Drawing.Color.Yellow;
            this.lblQRCodeText.Location = new System.Drawing.Point(500, 900);
            this.lblQRCodeText.Name = "lblQRCodeText";
            this.lblQRCodeText.Size = new System.Drawing.Size(500, 75);
            this.lblQRCodeText.TabIndex = 13;
            this.lblQRCodeText.Text = "";
            this.lblQRCodeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQRCodeText.Visible = false;
            // 
            // First_Step4_Pay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.lblQRCodeText);
            this.Controls.Add(this.lblPay);
            this.Controls.Add(this.lblScanText);
            this.Controls.Add(this.picArrow);
            this.Controls.Add(this.lblPayMsg);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.Controls.Add(this.picQRCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "First_Step4_Pay";
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.First_Step4_Pay_FormClosing);
            this.Load += new System.EventHandler(this.First_Step4_Pay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SydaDor.Controls.HeaderControl header;
        private Weighing.UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        private UserControls.WeightViewer viewer;
        private System.Windows.Forms.Label lblTitle;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private System.Windows.Forms.Label lblPayMsg;
        private System.Windows.Forms.PictureBox picArrow;
        private System.Windows.Forms.Label lblScanText;
        private System.Windows.Forms.Label lblPay;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Label lblQRCodeText;
    }
}
