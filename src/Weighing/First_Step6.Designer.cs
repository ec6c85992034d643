namespace Weighing
{
    partial class First_Step6
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(First_Step6));
            this.lblTitle = new System.Windows.Forms.Label();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.picHome = new System.Windows.Forms.PictureBox();
            this.header = new SydaDor.Controls.HeaderControl();
            this.panelMsg = new System.Windows.Forms.Panel();
            this.picFix = new System.Windows.Forms.PictureBox();
            this.print = new Weighing.UserControls.PrintControl();
            this.picRePrint = new System.Windows.Forms.PictureBox();
            this.viewer = new UserControls.WeightViewer();
            ((System.ComponentModel.ISupportInitialize)(this.picHome)).BeginInit();
            this.panelMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRePrint)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(0, -5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(997, 79);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = opt.PrintCompleted;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // picHome
            // 
            this.picHome.Image = SydaDor.Res.ImgRes.home;
            this.picHome.Location = new System.Drawing.Point(445, 592);
            this.picHome.Margin = new System.Windows.Forms.Padding(0);
            this.picHome.Name = "picHome";
            this.picHome.Size = new System.Drawing.Size(270, 60);
            this.picHome.TabIndex = 7;
            this.picHome.TabStop = false;
            this.picHome.Click += new System.EventHandler(this.picHome_Click);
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
            // panelMsg
            // 
            this.panelMsg.Controls.Add(this.picFix);
            this.panelMsg.Controls.Add(this.print);
            this.panelMsg.Controls.Add(this.picRePrint);
            this.panelMsg.Controls.Add(this.picHome);
            this.panelMsg.Controls.Add(this.lblTitle);
            this.panelMsg.Location = new System.Drawing.Point(260, 328);
            this.panelMsg.Name = "panelMsg";
            this.panelMsg.Size = new System.Drawing.Size(1000, 652);
            this.panelMsg.TabIndex = 8;
            // 
            // picFix
            // 
            this.picFix.Image = SydaDor.Res.ImgRes.fix;
            this.picFix.Location = new System.Drawing.Point(161, 592);
            this.picFix.Margin = new System.Windows.Forms.Padding(0);
            this.picFix.Name = "picFix";
            this.picFix.Size = new System.Drawing.Size(270, 60);
            this.picFix.TabIndex = 13;
            this.picFix.TabStop = false;
            this.picFix.Click += new System.EventHandler(this.picFix_Click);
            // 
            // print
            // 
            this.print.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("print.BackgroundImage")));
            this.print.Location = new System.Drawing.Point(0, 77);
            this.print.Name = "print";
            this.print.Size = new System.Drawing.Size(1000, 500);
            this.print.TabIndex = 12;
            // 
            // picRePrint
            // 
            this.picRePrint.Image = SydaDor.Res.ImgRes.reprint;
            this.picRePrint.Location = new System.Drawing.Point(729, 592);
            this.picRePrint.Margin = new System.Windows.Forms.Padding(0);
            this.picRePrint.Name = "picRePrint";
            this.picRePrint.Size = new System.Drawing.Size(270, 60);
            this.picRePrint.TabIndex = 11;
            this.picRePrint.TabStop = false;
            this.picRePrint.Click += new System.EventHandler(this.picRePrint_Click);
            // 
            // viewer
            // 
            this.viewer.Value = null;
            this.viewer.Location = new System.Drawing.Point(260, 120);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(1000, 190);
            this.viewer.TabIndex = 9;
            // 
            // First_Step6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panelMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "First_Step6";
            this.Text = "First_Step6";
            ((System.ComponentModel.ISupportInitialize)(this.picHome)).EndInit();
            this.panelMsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRePrint)).EndInit();
            this.ResumeLayout(false);

        }

        private SydaDor.Controls.HeaderControl header;
        private Weighing.UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        private System.Windows.Forms.Label lblTitle;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private System.Windows.Forms.PictureBox picHome;
        private System.Windows.Forms.Panel panelMsg;
        private System.Windows.Forms.PictureBox picRePrint;
        private Weighing.UserControls.PrintControl print;
        private System.Windows.Forms.PictureBox picFix;
        private UserControls.WeightViewer viewer;
    }
}
