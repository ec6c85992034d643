namespace Customize.zenvovel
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
            this.lblApiUrl = new System.Windows.Forms.Label();
            this.txtApiUrl = new System.Windows.Forms.TextBox();
            this.lblMinErrorPercent = new System.Windows.Forms.Label();
            this.lblMaxErrorPercent = new System.Windows.Forms.Label();
            this.txtMinErrorPercent = new System.Windows.Forms.TextBox();
            this.txtMaxErrorPercent = new System.Windows.Forms.TextBox();
            this.chkLineAutoSave = new System.Windows.Forms.CheckBox();
            this.chkBangAutoSave = new System.Windows.Forms.CheckBox();
            this.chkIgnoreMinTimeWhenManual = new System.Windows.Forms.CheckBox();
            this.chkAllowDupWeighInFirstDirection = new System.Windows.Forms.CheckBox();
            this.chkKeepFieldTextAfterSaved = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.40193F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.59807F));
            this.tableLayoutPanel1.Controls.Add(this.lblApiUrl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtApiUrl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMinErrorPercent, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxErrorPercent, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMinErrorPercent, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMaxErrorPercent, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkLineAutoSave, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkBangAutoSave, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkIgnoreMinTimeWhenManual, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkAllowDupWeighInFirstDirection, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkKeepFieldTextAfterSaved, 1, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(522, 294);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // lblApiUrl
            // 
            this.lblApiUrl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiUrl.AutoSize = true;
            this.lblApiUrl.Location = new System.Drawing.Point(71, 5);
            this.lblApiUrl.Name = "lblApiUrl";
            this.lblApiUrl.Size = new System.Drawing.Size(58, 19);
            this.lblApiUrl.TabIndex = 1;
            this.lblApiUrl.Text = "接口地址";
            // 
            // txtApiUrl
            // 
            this.txtApiUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiUrl.Location = new System.Drawing.Point(135, 3);
            this.txtApiUrl.Name = "txtApiUrl";
            this.txtApiUrl.Size = new System.Drawing.Size(384, 25);
            this.txtApiUrl.TabIndex = 2;
            // 
            // lblMinErrorPercent
            // 
            this.lblMinErrorPercent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMinErrorPercent.AutoSize = true;
            this.lblMinErrorPercent.Location = new System.Drawing.Point(3, 35);
            this.lblMinErrorPercent.Name = "lblMinErrorPercent";
            this.lblMinErrorPercent.Size = new System.Drawing.Size(126, 19);
            this.lblMinErrorPercent.TabIndex = 4;
            this.lblMinErrorPercent.Text = "净重误差下限(%)";
            // 
            // lblMaxErrorPercent
            // 
            this.lblMaxErrorPercent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaxErrorPercent.AutoSize = true;
            this.lblMaxErrorPercent.Location = new System.Drawing.Point(3, 65);
            this.lblMaxErrorPercent.Name = "lblMaxErrorPercent";
            this.lblMaxErrorPercent.Size = new System.Drawing.Size(126, 19);
            this.lblMaxErrorPercent.TabIndex = 3;
            this.lblMaxErrorPercent.Text = "净重误差上限(%)";
            // 
            // txtMinErrorPercent
            // 
            this.txtMinErrorPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMinErrorPercent.Location = new System.Drawing.Point(135, 33);
            this.txtMinErrorPercent.Name = "txtMinErrorPercent";
            this.txtMinErrorPercent.Size = new System.Drawing.Size(200, 25);
            this.txtMinErrorPercent.TabIndex = 5;
            // 
            // txtMaxErrorPercent
            // 
            this.txtMaxErrorPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMaxErrorPercent.Location = new System.Drawing.Point(135, 63);
            this.txtMaxErrorPercent.Name = "txtMaxErrorPercent";
            this.txtMaxErrorPercent.Size = new System.Drawing.Size(200, 25);
            this.txtMaxErrorPercent.TabIndex = 6;
            // 
            // chkLineAutoSave
            // 
            this.chkLineAutoSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLineAutoSave.AutoSize = true;
            this.chkLineAutoSave.Location = new System.Drawing.Point(135, 93);
            this.chkLineAutoSave.Name = "chkLineAutoSave";
            this.chkLineAutoSave.Size = new System.Drawing.Size(142, 23);
            this.chkLineAutoSave.TabIndex = 7;
            this.chkLineAutoSave.Text = "排队自动保存";
            this.chkLineAutoSave.UseVisualStyleBackColor = true;
            // 
            // chkBangAutoSave
            // 
            this.chkBangAutoSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkBangAutoSave.AutoSize = true;
            this.chkBangAutoSave.Location = new System.Drawing.Point(135, 123);
            this.chkBangAutoSave.Name = "chkBangAutoSave";
            this.chkBangAutoSave.Size = new System.Drawing.Size(142, 23);
            this.chkBangAutoSave.TabIndex = 8;
            this.chkBangAutoSave.Text = "过磅自动保存";
            this.chkBangAutoSave.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreMinTimeWhenManual
            // 
            this.chkIgnoreMinTimeWhenManual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIgnoreMinTimeWhenManual.AutoSize = true;
            this.chkIgnoreMinTimeWhenManual.Location = new System.Drawing.Point(135, 153);
            this.chkIgnoreMinTimeWhenManual.Name = "chkIgnoreMinTimeWhenManual";
            this.chkIgnoreMinTimeWhenManual.Size = new System.Drawing.Size(210, 23);
            this.chkIgnoreMinTimeWhenManual.TabIndex = 12;
            this.chkIgnoreMinTimeWhenManual.Text = "手动保存时忽略最小间隔";
            this.chkIgnoreMinTimeWhenManual.UseVisualStyleBackColor = true;
            // 
            // chkAllowDupWeighInFirstDirection
            // 
            this.chkAllowDupWeighInFirstDirection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllowDupWeighInFirstDirection.AutoSize = true;
            this.chkAllowDupWeighInFirstDirection.Location = new System.Drawing.Point(135, 183);
            this.chkAllowDupWeighInFirstDirection.Name = "chkAllowDupWeighInFirstDirection";
            this.chkAllowDupWeighInFirstDirection.Size = new System.Drawing.Size(158, 23);
            this.chkAllowDupWeighInFirstDirection.TabIndex = 13;
            this.chkAllowDupWeighInFirstDirection.Text = "允许同向重复过磅";
            this.chkAllowDupWeighInFirstDirection.UseVisualStyleBackColor = true;
            // 
            // chkKeepFieldTextAfterSaved
            // 
            this.chkKeepFieldTextAfterSaved.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkKeepFieldTextAfterSaved.AutoSize = true;
            this.chkKeepFieldTextAfterSaved.Location = new System.Drawing.Point(135, 213);
            this.chkKeepFieldTextAfterSaved.Name = "chkKeepFieldTextAfterSaved";
            this.chkKeepFieldTextAfterSaved.Size = new System.Drawing.Size(158, 23);
            this.chkKeepFieldTextAfterSaved.TabIndex = 14;
            this.chkKeepFieldTextAfterSaved.Text = "保存后保留输入";
            this.chkKeepFieldTextAfterSaved.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.Location = new System.Drawing.Point(82, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(96, 33);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnOk, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 304);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(522, 49);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Location = new System.Drawing.Point(343, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 33);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(542, 363);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormSetting";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblApiUrl;
        private System.Windows.Forms.TextBox txtApiUrl;
        private System.Windows.Forms.Label lblMinErrorPercent;
        private System.Windows.Forms.Label lblMaxErrorPercent;
        private System.Windows.Forms.TextBox txtMinErrorPercent;
        private System.Windows.Forms.TextBox txtMaxErrorPercent;
        private System.Windows.Forms.CheckBox chkLineAutoSave;
        private System.Windows.Forms.CheckBox chkBangAutoSave;
        private System.Windows.Forms.CheckBox chkIgnoreMinTimeWhenManual;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkAllowDupWeighInFirstDirection;
        private System.Windows.Forms.CheckBox chkKeepFieldTextAfterSaved;
    }
}
