namespace Customize.TaltaRio
{
    partial class FrmTaltaRioOptions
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtAppSecret = new System.Windows.Forms.TextBox();
            this.lblAppSecret = new System.Windows.Forms.Label();
            this.txtAppKey = new System.Windows.Forms.TextBox();
            this.lblAppKey = new System.Windows.Forms.Label();
            this.btnColse = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblApiDomain = new System.Windows.Forms.Label();
            this.txtApiDomain = new System.Windows.Forms.TextBox();
            this.chkReload = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.txtAppSecret, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAppSecret, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtAppKey, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAppKey, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnColse, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblApiDomain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtApiDomain, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkReload, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(533, 294);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtAppSecret
            // 
            this.txtAppSecret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAppSecret.Location = new System.Drawing.Point(180, 89);
            this.txtAppSecret.Name = "txtAppSecret";
            this.txtAppSecret.PasswordChar = '*';
            this.txtAppSecret.Size = new System.Drawing.Size(171, 21);
            this.txtAppSecret.TabIndex = 8;
            // 
            // lblAppSecret
            // 
            this.lblAppSecret.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAppSecret.AutoSize = true;
            this.lblAppSecret.Location = new System.Drawing.Point(109, 94);
            this.lblAppSecret.Name = "lblAppSecret";
            this.lblAppSecret.Size = new System.Drawing.Size(65, 12);
            this.lblAppSecret.TabIndex = 7;
            this.lblAppSecret.Text = "AppSecret：";
            // 
            // txtAppKey
            // 
            this.txtAppKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAppKey.Location = new System.Drawing.Point(180, 49);
            this.txtAppKey.Name = "txtAppKey";
            this.txtAppKey.Size = new System.Drawing.Size(171, 21);
            this.txtAppKey.TabIndex = 6;
            // 
            // lblAppKey
            // 
            this.lblAppKey.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAppKey.AutoSize = true;
            this.lblAppKey.Location = new System.Drawing.Point(97, 54);
            this.lblAppKey.Name = "lblAppKey";
            this.lblAppKey.Size = new System.Drawing.Size(77, 12);
            this.lblAppKey.TabIndex = 5;
            this.lblAppKey.Text = "AppKey：";
            // 
            // btnColse
            // 
            this.btnColse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnColse.Location = new System.Drawing.Point(398, 249);
            this.btnColse.Name = "btnColse";
            this.btnColse.Size = new System.Drawing.Size(90, 35);
            this.btnColse.TabIndex = 2;
            this.btnColse.Text = "关闭";
            this.btnColse.UseVisualStyleBackColor = true;
            this.btnColse.Click += new System.EventHandler(this.btnColse_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(220, 249);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 35);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblApiDomain
            // 
            this.lblApiDomain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiDomain.AutoSize = true;
            this.lblApiDomain.Location = new System.Drawing.Point(85, 14);
            this.lblApiDomain.Name = "lblApiDomain";
            this.lblApiDomain.Size = new System.Drawing.Size(89, 12);
            this.lblApiDomain.TabIndex = 3;
            this.lblApiDomain.Text = "接口地址：";
            // 
            // txtApiDomain
            // 
            this.txtApiDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtApiDomain, 2);
            this.txtApiDomain.Location = new System.Drawing.Point(180, 9);
            this.txtApiDomain.Name = "txtApiDomain";
            this.txtApiDomain.Size = new System.Drawing.Size(350, 21);
            this.txtApiDomain.TabIndex = 4;
            // 
            // chkReload
            // 
            this.chkReload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReload.AutoSize = true;
            this.chkReload.Location = new System.Drawing.Point(180, 132);
            this.chkReload.Name = "chkReload";
            this.chkReload.Size = new System.Drawing.Size(72, 16);
            this.chkReload.TabIndex = 9;
            this.chkReload.Text = "断网重传";
            this.chkReload.UseVisualStyleBackColor = true;
            // 
            // FrmTaltaRioOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 294);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmTaltaRioOptions";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.Load += new System.EventHandler(this.FrmTaltaRioPoundOptions_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtAppSecret;
        private System.Windows.Forms.Label lblAppSecret;
        private System.Windows.Forms.TextBox txtAppKey;
        private System.Windows.Forms.Label lblAppKey;
        private System.Windows.Forms.Button btnColse;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblApiDomain;
        private System.Windows.Forms.TextBox txtApiDomain;
        private System.Windows.Forms.CheckBox chkReload;
    }
}
