namespace Customize.elrolix
{
    partial class FormSetting
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtApiToken;
        private System.Windows.Forms.Label lblApiToken;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblApiUploadWeight;
        private System.Windows.Forms.TextBox txtApiUploadWeight;
        private System.Windows.Forms.Label lblUuid;
        private System.Windows.Forms.Label lblMobilephone;
        private System.Windows.Forms.TextBox txtUuid;
        private System.Windows.Forms.TextBox txtMobilephone;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.CheckBox cbReuploadEnable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void _InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblApiToken = new System.Windows.Forms.Label();
            this.txtApiToken = new System.Windows.Forms.TextBox();
            this.lblApiUploadWeight = new System.Windows.Forms.Label();
            this.txtApiUploadWeight = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblUuid = new System.Windows.Forms.Label();
            this.lblMobilephone = new System.Windows.Forms.Label();
            this.txtUuid = new System.Windows.Forms.TextBox();
            this.txtMobilephone = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.cbReuploadEnable = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblApiToken, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtApiToken, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblApiUploadWeight, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtApiUploadWeight, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblUuid, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMobilephone, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtUuid, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtMobilephone, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblInterval, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtInterval, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbReuploadEnable, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(441, 304);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblApiToken
            // 
            this.lblApiToken.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiToken.AutoSize = true;
            this.lblApiToken.Location = new System.Drawing.Point(31, 80);
            this.lblApiToken.Name = "lblApiToken";
            this.lblApiToken.Size = new System.Drawing.Size(70, 14);
            this.lblApiToken.TabIndex = 2;
            this.lblApiToken.Text = "Token接口：";
            // 
            // txtApiToken
            // 
            this.txtApiToken.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtApiToken.Location = new System.Drawing.Point(107, 76);
            this.txtApiToken.Name = "txtApiToken";
            this.txtApiToken.Size = new System.Drawing.Size(331, 23);
            this.txtApiToken.TabIndex = 3;
            // 
            // lblApiUploadWeight
            // 
            this.lblApiUploadWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiUploadWeight.AutoSize = true;
            this.lblApiUploadWeight.Location = new System.Drawing.Point(38, 45);
            this.lblApiUploadWeight.Name = "lblApiUploadWeight";
            this.lblApiUploadWeight.Size = new System.Drawing.Size(63, 14);
            this.lblApiUploadWeight.TabIndex = 6;
            this.lblApiUploadWeight.Text = "上传接口：";
            // 
            // txtApiUploadWeight
            // 
            this.txtApiUploadWeight.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtApiUploadWeight.Location = new System.Drawing.Point(107, 41);
            this.txtApiUploadWeight.Name = "txtApiUploadWeight";
            this.txtApiUploadWeight.Size = new System.Drawing.Size(331, 23);
            this.txtApiUploadWeight.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(222, 239);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this._BtnSave_Click);
            // 
            // lblUuid
            // 
            this.lblUuid.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUuid.AutoSize = true;
            this.lblUuid.Location = new System.Drawing.Point(24, 115);
            this.lblUuid.Name = "lblUuid";
            this.lblUuid.Size = new System.Drawing.Size(77, 14);
            this.lblUuid.TabIndex = 8;
            this.lblUuid.Text = "appUuid：";
            // 
            // lblMobilephone
            // 
            this.lblMobilephone.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMobilephone.AutoSize = true;
            this.lblMobilephone.Location = new System.Drawing.Point(24, 150);
            this.lblMobilephone.Name = "lblMobilephone";
            this.lblMobilephone.Size = new System.Drawing.Size(77, 14);
            this.lblMobilephone.TabIndex = 9;
            this.lblMobilephone.Text = "管理员手机：";
            // 
            // txtUuid
            // 
            this.txtUuid.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtUuid.Location = new System.Drawing.Point(107, 111);
            this.txtUuid.Name = "txtUuid";
            this.txtUuid.Size = new System.Drawing.Size(331, 23);
            this.txtUuid.TabIndex = 10;
            // 
            // txtMobilephone
            // 
            this.txtMobilephone.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMobilephone.Location = new System.Drawing.Point(107, 146);
            this.txtMobilephone.Name = "txtMobilephone";
            this.txtMobilephone.Size = new System.Drawing.Size(331, 23);
            this.txtMobilephone.TabIndex = 11;
            // 
            // lblInterval
            // 
            this.lblInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(3, 185);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(98, 14);
            this.lblInterval.TabIndex = 12;
            this.lblInterval.Text = "重传间隔：";
            // 
            // txtInterval
            // 
            this.txtInterval.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtInterval.Location = new System.Drawing.Point(107, 181);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(331, 23);
            this.txtInterval.TabIndex = 13;
            // 
            // cbReuploadEnable
            // 
            this.cbReuploadEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbReuploadEnable.AutoSize = true;
            this.cbReuploadEnable.Location = new System.Drawing.Point(107, 8);
            this.cbReuploadEnable.Name = "cbReuploadEnable";
            this.cbReuploadEnable.Size = new System.Drawing.Size(82, 18);
            this.cbReuploadEnable.TabIndex = 14;
            this.cbReuploadEnable.Text = "启用重传";
            this.cbReuploadEnable.UseVisualStyleBackColor = true;
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 314);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Name = "FormSetting";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.Load += new System.EventHandler(this._FormSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
