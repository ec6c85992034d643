namespace Weighing.UserControls
{
    partial class KeyboardControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutRow4 = new System.Windows.Forms.FlowLayoutPanel();
            this.layoutRow3 = new System.Windows.Forms.FlowLayoutPanel();
            this.layoutRow2 = new System.Windows.Forms.FlowLayoutPanel();
            this.layoutRow1 = new System.Windows.Forms.FlowLayoutPanel();
            this.layoutRow5 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // layoutRow4
            // 
            this.layoutRow4.Location = new System.Drawing.Point(113, 180);
            this.layoutRow4.Margin = new System.Windows.Forms.Padding(0);
            this.layoutRow4.Name = "layoutRow4";
            this.layoutRow4.Size = new System.Drawing.Size(607, 50);
            this.layoutRow4.TabIndex = 16;
            // 
            // layoutRow3
            // 
            this.layoutRow3.Location = new System.Drawing.Point(55, 120);
            this.layoutRow3.Margin = new System.Windows.Forms.Padding(0);
            this.layoutRow3.Name = "layoutRow3";
            this.layoutRow3.Size = new System.Drawing.Size(665, 50);
            this.layoutRow3.TabIndex = 17;
            // 
            // layoutRow2
            // 
            this.layoutRow2.Location = new System.Drawing.Point(26, 60);
            this.layoutRow2.Margin = new System.Windows.Forms.Padding(0);
            this.layoutRow2.Name = "layoutRow2";
            this.layoutRow2.Size = new System.Drawing.Size(694, 50);
            this.layoutRow2.TabIndex = 18;
            // 
            // layoutRow1
            // 
            this.layoutRow1.Location = new System.Drawing.Point(0, 0);
            this.layoutRow1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutRow1.Name = "layoutRow1";
            this.layoutRow1.Size = new System.Drawing.Size(720, 50);
            this.layoutRow1.TabIndex = 19;
            // 
            // layoutRow5
            // 
            this.layoutRow5.Location = new System.Drawing.Point(203, 240);
            this.layoutRow5.Margin = new System.Windows.Forms.Padding(0);
            this.layoutRow5.Name = "layoutRow5";
            this.layoutRow5.Size = new System.Drawing.Size(362, 50);
            this.layoutRow5.TabIndex = 20;
            // 
            // KeyboardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Controls.Add(this.layoutRow5);
            this.Controls.Add(this.layoutRow4);
            this.Controls.Add(this.layoutRow3);
            this.Controls.Add(this.layoutRow2);
            this.Controls.Add(this.layoutRow1);
            this.Name = "KeyboardControl";
            this.Size = new System.Drawing.Size(720, 290);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel layoutRow4;
        private System.Windows.Forms.FlowLayoutPanel layoutRow3;
        private System.Windows.Forms.FlowLayoutPanel layoutRow2;
        private System.Windows.Forms.FlowLayoutPanel layoutRow1;
        private System.Windows.Forms.FlowLayoutPanel layoutRow5;
    }
}
