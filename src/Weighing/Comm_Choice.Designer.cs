namespace Weighing
{
    partial class Comm_Choice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Comm_Choice));
            this.label1 = new System.Windows.Forms.Label();
            this.picSecond = new System.Windows.Forms.PictureBox();
            this.picFrist = new System.Windows.Forms.PictureBox();
            this.viewer = new Weighing.MarqueeLabel();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.header = new SydaDor.Controls.HeaderControl();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            ((System.ComponentModel.ISupportInitialize)(this.picSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFrist)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Aqua;
            this.label1.Location = new System.Drawing.Point(693, 390);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 37);
            this.label1.TabIndex = 4;
            this.label1.Text = "请选择称重类别";
            // 
            // picSecond
            // 
            this.picSecond.Image = ((System.Drawing.Image)(resources.GetObject("picSecond.Image")));
            this.picSecond.Location = new System.Drawing.Point(800, 505);
            this.picSecond.Name = "picSecond";
            this.picSecond.Size = new System.Drawing.Size(300, 300);
            this.picSecond.TabIndex = 5;
            this.picSecond.TabStop = false;
            this.picSecond.Click += new System.EventHandler(this.PicSecond_Click);
            // 
            // picFrist
            // 
            this.picFrist.Image = ((System.Drawing.Image)(resources.GetObject("picFrist.Image")));
            this.picFrist.Location = new System.Drawing.Point(420, 505);
            this.picFrist.Name = "picFrist";
            this.picFrist.Size = new System.Drawing.Size(300, 300);
            this.picFrist.TabIndex = 5;
            this.picFrist.TabStop = false;
            this.picFrist.Click += new System.EventHandler(this.PicFrist_Click);
            // 
            // viewer
            // 
            this.viewer.Chanage(null);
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
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
            // 
            // Comm_Choice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.picSecond);
            this.Controls.Add(this.picFrist);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Comm_Choice";
            this.Text = "选择称重类型";
            ((System.ComponentModel.ISupportInitialize)(this.picSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFrist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SydaDor.Controls.HeaderControl header;
        private UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        private MarqueeLabel viewer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picFrist;
        private System.Windows.Forms.PictureBox picSecond;
        private SydaDor.Controls.PrevHomeControl prevHome;
    }
}
