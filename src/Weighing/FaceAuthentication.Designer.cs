namespace Weighing
{
    partial class FaceAuthentication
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaceAuthentication));
            this.viewer = new Weighing.ViewerControl();
            this.footer = new SydaDor.Controls.FooterControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCapture = new Sunny.UI.UISymbolButton();
            this.videoPlayer = new AForge.Controls.VideoSourcePlayer();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.header = new SydaDor.Controls.HeaderControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.Caption = null;
            this.viewer.Location = new System.Drawing.Point(140, 0);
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(31)))), ((int)(((byte)(76)))));
            this.panel1.Controls.Add(this.viewer);
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1280, 190);
            this.panel1.TabIndex = 10;
            // 
            // btnCapture
            // 
            this.btnCapture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCapture.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCapture.Location = new System.Drawing.Point(529, 893);
            this.btnCapture.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(250, 79);
            this.btnCapture.Symbol = 62144;
            this.btnCapture.SymbolSize = 72;
            this.btnCapture.TabIndex = 2;
            this.btnCapture.Text = "拍照";
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // videoPlayer
            // 
            this.videoPlayer.Location = new System.Drawing.Point(22, 21);
            this.videoPlayer.Name = "videoPlayer";
            this.videoPlayer.Size = new System.Drawing.Size(658, 504);
            this.videoPlayer.TabIndex = 3;
            this.videoPlayer.VideoSource = null;
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(30, 912);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 11;
            // 
            // header
            // 
            this.header.BackgroundImage = global::Weighing.Properties.Resources.header_bg;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1280, 100);
            this.header.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.videoPlayer);
            this.panel2.Location = new System.Drawing.Point(300, 310);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 550);
            this.panel2.TabIndex = 12;
            // 
            // FaceAuthentication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FaceAuthentication";
            this.Text = "人脸识别";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Face_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SydaDor.Controls.HeaderControl header;
        private SydaDor.Controls.FooterControl footer;
        private Weighing.ViewerControl viewer;
        private System.Windows.Forms.Panel panel1;
        private Sunny.UI.UISymbolButton btnCapture;
        private AForge.Controls.VideoSourcePlayer videoPlayer;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private System.Windows.Forms.Panel panel2;
    }
}
