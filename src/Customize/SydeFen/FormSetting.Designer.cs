namespace Customize.SydeFen
{
    partial class FormSetting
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbxHNTDCloudApiSecrect = new System.Windows.Forms.TextBox();
            this.tbxHNTDCloudApiAppId = new System.Windows.Forms.TextBox();
            this.lblAppId = new System.Windows.Forms.Label();
            this.lblDomain = new System.Windows.Forms.Label();
            this.tbxHNTDCloudApiDomain = new System.Windows.Forms.TextBox();
            this.lblSecrect = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnConnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkReuploadEnable = new System.Windows.Forms.CheckBox();
            this.lblTimerInterval = new System.Windows.Forms.Label();
            this.tbxTimerInterval = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkOneTime = new System.Windows.Forms.CheckBox();
            this.chkTare = new System.Windows.Forms.CheckBox();
            this.lblPattern = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.55776F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.44224F));
            this.tableLayoutPanel1.Controls.Add(this.tbxHNTDCloudApiSecrect, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbxHNTDCloudApiAppId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAppId, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDomain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbxHNTDCloudApiDomain, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSecrect, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkReuploadEnable, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblTimerInterval, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbxTimerInterval, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblPattern, 0, 5);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(536, 315);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tbxHNTDCloudApiSecrect
            // 
            this.tbxHNTDCloudApiSecrect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxHNTDCloudApiSecrect.Location = new System.Drawing.Point(152, 92);
            this.tbxHNTDCloudApiSecrect.Name = "tbxHNTDCloudApiSecrect";
            this.tbxHNTDCloudApiSecrect.Size = new System.Drawing.Size(376, 25);
            this.tbxHNTDCloudApiSecrect.TabIndex = 5;
            // 
            // tbxHNTDCloudApiAppId
            // 
            this.tbxHNTDCloudApiAppId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxHNTDCloudApiAppId.Location = new System.Drawing.Point(152, 52);
            this.tbxHNTDCloudApiAppId.Name = "tbxHNTDCloudApiAppId";
            this.tbxHNTDCloudApiAppId.Size = new System.Drawing.Size(376, 25);
            this.tbxHNTDCloudApiAppId.TabIndex = 4;
            // 
            // lblAppId
            // 
            this.lblAppId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAppId.AutoSize = true;
            this.lblAppId.Location = new System.Drawing.Point(100, 55);
            this.lblAppId.Name = "lblAppId";
            this.lblAppId.Size = new System.Drawing.Size(46, 19);
            this.lblAppId.TabIndex = 2;
            this.lblAppId.Text = "AppId";
            // 
            // lblDomain
            // 
            this.lblDomain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDomain.AutoSize = true;
            this.lblDomain.Location = new System.Drawing.Point(72, 15);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(74, 19);
            this.lblDomain.TabIndex = 0;
            this.lblDomain.Text = "平台域名";
            // 
            // tbxHNTDCloudApiDomain
            // 
            this.tbxHNTDCloudApiDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxHNTDCloudApiDomain.Location = new System.Drawing.Point(152, 12);
            this.tbxHNTDCloudApiDomain.Name = "tbxHNTDCloudApiDomain";
            this.tbxHNTDCloudApiDomain.Size = new System.Drawing.Size(376, 25);
            this.tbxHNTDCloudApiDomain.TabIndex = 1;
            // 
            // lblSecrect
            // 
            this.lblSecrect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSecrect.AutoSize = true;
            this.lblSecrect.Location = new System.Drawing.Point(111, 95);
            this.lblSecrect.Name = "lblSecrect";
            this.lblSecrect.Size = new System.Drawing.Size(35, 19);
            this.lblSecrect.TabIndex = 3;
            this.lblSecrect.Text = "密钥";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.btnConnTest, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSave, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 245);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(526, 65);
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // btnConnTest
            // 
            this.btnConnTest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConnTest.Location = new System.Drawing.Point(37, 15);
            this.btnConnTest.Name = "btnConnTest";
            this.btnConnTest.Size = new System.Drawing.Size(100, 35);
            this.btnConnTest.TabIndex = 8;
            this.btnConnTest.Text = "连接测试";
            this.btnConnTest.UseVisualStyleBackColor = true;
            this.btnConnTest.Click += new System.EventHandler(this.btnConnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Location = new System.Drawing.Point(388, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(212, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkReuploadEnable
            // 
            this.chkReuploadEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReuploadEnable.AutoSize = true;
            this.chkReuploadEnable.Location = new System.Drawing.Point(152, 133);
            this.chkReuploadEnable.Name = "chkReuploadEnable";
            this.chkReuploadEnable.Size = new System.Drawing.Size(80, 23);
            this.chkReuploadEnable.TabIndex = 9;
            this.chkReuploadEnable.Text = "启用重传";
            this.chkReuploadEnable.UseVisualStyleBackColor = true;
            // 
            // lblTimerInterval
            // 
            this.lblTimerInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTimerInterval.AutoSize = true;
            this.lblTimerInterval.Location = new System.Drawing.Point(66, 175);
            this.lblTimerInterval.Name = "lblTimerInterval";
            this.lblTimerInterval.Size = new System.Drawing.Size(80, 19);
            this.lblTimerInterval.TabIndex = 11;
            this.lblTimerInterval.Text = "重传间隔";
            // 
            // tbxTimerInterval
            // 
            this.tbxTimerInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbxTimerInterval.Location = new System.Drawing.Point(152, 172);
            this.tbxTimerInterval.Name = "tbxTimerInterval";
            this.tbxTimerInterval.Size = new System.Drawing.Size(94, 25);
            this.tbxTimerInterval.TabIndex = 12;
            this.tbxTimerInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.chkOneTime, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkTare, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(152, 208);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(376, 34);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // chkOneTime
            // 
            this.chkOneTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOneTime.AutoSize = true;
            this.chkOneTime.Location = new System.Drawing.Point(128, 5);
            this.chkOneTime.Name = "chkOneTime";
            this.chkOneTime.Size = new System.Drawing.Size(93, 23);
            this.chkOneTime.TabIndex = 1;
            this.chkOneTime.Text = "一次计重";
            this.chkOneTime.UseVisualStyleBackColor = true;
            // 
            // chkTare
            // 
            this.chkTare.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTare.AutoSize = true;
            this.chkTare.Location = new System.Drawing.Point(3, 5);
            this.chkTare.Name = "chkTare";
            this.chkTare.Size = new System.Drawing.Size(119, 23);
            this.chkTare.TabIndex = 0;
            this.chkTare.Text = "皮重优先模式";
            this.chkTare.UseVisualStyleBackColor = true;
            // 
            // lblPattern
            // 
            this.lblPattern.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPattern.AutoSize = true;
            this.lblPattern.Location = new System.Drawing.Point(85, 215);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(61, 19);
            this.lblPattern.TabIndex = 14;
            this.lblPattern.Text = "上报模式";
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(536, 315);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "平台设置";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox tbxHNTDCloudApiSecrect;
        private System.Windows.Forms.TextBox tbxHNTDCloudApiAppId;
        private System.Windows.Forms.Label lblAppId;
        private System.Windows.Forms.Label lblDomain;
        private System.Windows.Forms.TextBox tbxHNTDCloudApiDomain;
        private System.Windows.Forms.Label lblSecrect;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkReuploadEnable;
        private System.Windows.Forms.Label lblTimerInterval;
        private System.Windows.Forms.TextBox tbxTimerInterval;
        private System.Windows.Forms.Button btnConnTest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox chkOneTime;
        private System.Windows.Forms.CheckBox chkTare;
        private System.Windows.Forms.Label lblPattern;
    }
}
