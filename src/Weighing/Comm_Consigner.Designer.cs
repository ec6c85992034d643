namespace Weighing
{
    partial class Comm_Consigner
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Comm_Consigner));
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.viewer = new Weighing.MarqueeLabel();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.header = new SydaDor.Controls.HeaderControl();
            this.inputInfo = new Weighing.UserControls.InfoControl();
            this.SuspendLayout();
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
            // 
            // viewer
            // 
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
            // header
            // 
            this.header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1280, 100);
            this.header.TabIndex = 0;
            // 
            // inputInfo
            // 
            this.inputInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.inputInfo.Location = new System.Drawing.Point(240, 310);
            this.inputInfo.Margin = new System.Windows.Forms.Padding(0);
            this.inputInfo.Name = "inputInfo";
            this.inputInfo.Size = new System.Drawing.Size(1040, 670);
            this.inputInfo.TabIndex = 7;
            // 
            // Comm_Consigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.inputInfo);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Comm_Consigner";
            this.Text = "Comm_Consigner";
            this.ResumeLayout(false);

        }

        #endregion

        private SydaDor.Controls.HeaderControl header;
        private UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        private MarqueeLabel viewer;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private Weighing.UserControls.InfoControl inputInfo;
    }
}
