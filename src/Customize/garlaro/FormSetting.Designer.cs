namespace Customize.garlaro
{
    partial class FormSetting
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBoxTimer;
        private System.Windows.Forms.CheckBox checkBoxAutoUpload;
        private System.Windows.Forms.TextBox textBoxUploadAddress;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelUploadWeightPath;
        private System.Windows.Forms.TextBox textBoxUploadWeightPath;
        private System.Windows.Forms.Label labelPicturePathPrefix;
        private System.Windows.Forms.TextBox textBoxPicturePathPrefix;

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

        private void InitializeComponent()
        {
            this.textBoxTimer = new System.Windows.Forms.TextBox();
            this.checkBoxAutoUpload = new System.Windows.Forms.CheckBox();
            this.textBoxUploadAddress = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelInterval = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxPicturePathPrefix = new System.Windows.Forms.TextBox();
            this.textBoxUploadWeightPath = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelUploadWeightPath = new System.Windows.Forms.Label();
            this.labelPicturePathPrefix = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxTimer
            // 
            this.textBoxTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxTimer.Location = new System.Drawing.Point(107, 172);
            this.textBoxTimer.Name = "textBoxTimer";
            this.textBoxTimer.Size = new System.Drawing.Size(94, 25);
            this.textBoxTimer.TabIndex = 16;
            this.textBoxTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBoxAutoUpload
            // 
            this.checkBoxAutoUpload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAutoUpload.AutoSize = true;
            this.checkBoxAutoUpload.Location = new System.Drawing.Point(107, 133);
            this.checkBoxAutoUpload.Name = "checkBoxAutoUpload";
            this.checkBoxAutoUpload.Size = new System.Drawing.Size(84, 24);
            this.checkBoxAutoUpload.TabIndex = 9;
            this.checkBoxAutoUpload.Text = "自动上传";
            this.checkBoxAutoUpload.UseVisualStyleBackColor = true;
            // 
            // textBoxUploadAddress
            // 
            this.textBoxUploadAddress.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxUploadAddress.Location = new System.Drawing.Point(107, 12);
            this.textBoxUploadAddress.Name = "textBoxUploadAddress";
            this.textBoxUploadAddress.Size = new System.Drawing.Size(417, 25);
            this.textBoxUploadAddress.TabIndex = 1;
            // 
            // labelAddress
            // 
            this.labelAddress.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(22, 15);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(79, 20);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "上传域名：";
            // 
            // labelInterval
            // 
            this.labelInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(16, 175);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(85, 20);
            this.labelInterval.TabIndex = 15;
            this.labelInterval.Text = "上传间隔：";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxPicturePathPrefix, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUploadWeightPath, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelAddress, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUploadAddress, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAutoUpload, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelUploadWeightPath, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelInterval, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTimer, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelPicturePathPrefix, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(532, 324);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textBoxPicturePathPrefix
            // 
            this.textBoxPicturePathPrefix.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxPicturePathPrefix.Location = new System.Drawing.Point(107, 92);
            this.textBoxPicturePathPrefix.Name = "textBoxPicturePathPrefix";
            this.textBoxPicturePathPrefix.Size = new System.Drawing.Size(417, 25);
            this.textBoxPicturePathPrefix.TabIndex = 23;
            // 
            // textBoxUploadWeightPath
            // 
            this.textBoxUploadWeightPath.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxUploadWeightPath.Location = new System.Drawing.Point(107, 52);
            this.textBoxUploadWeightPath.Name = "textBoxUploadWeightPath";
            this.textBoxUploadWeightPath.ReadOnly = true;
            this.textBoxUploadWeightPath.Size = new System.Drawing.Size(417, 25);
            this.textBoxUploadWeightPath.TabIndex = 21;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.buttonClose, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonSave, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 245);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(522, 74);
            this.tableLayoutPanel2.TabIndex = 19;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSave.Location = new System.Drawing.Point(80, 20);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 34);
            this.buttonSave.TabIndex = 6;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.OnSave);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonClose.Location = new System.Drawing.Point(341, 20);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 34);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // labelUploadWeightPath
            // 
            this.labelUploadWeightPath.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelUploadWeightPath.AutoSize = true;
            this.labelUploadWeightPath.Location = new System.Drawing.Point(8, 55);
            this.labelUploadWeightPath.Name = "labelUploadWeightPath";
            this.labelUploadWeightPath.Size = new System.Drawing.Size(93, 20);
            this.labelUploadWeightPath.TabIndex = 20;
            this.labelUploadWeightPath.Text = "上传磅单：";
            // 
            // labelPicturePathPrefix
            // 
            this.labelPicturePathPrefix.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPicturePathPrefix.AutoSize = true;
            this.labelPicturePathPrefix.Location = new System.Drawing.Point(8, 95);
            this.labelPicturePathPrefix.Name = "labelPicturePathPrefix";
            this.labelPicturePathPrefix.Size = new System.Drawing.Size(93, 20);
            this.labelPicturePathPrefix.TabIndex = 22;
            this.labelPicturePathPrefix.Text = "地址前缀：";
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(532, 324);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("SimSun-ExtB", 10F);
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智慧停车云平台设置";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
