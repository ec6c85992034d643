using Customize.zenvovel;
namespace Customize.VelleLia
{
    partial class FrmVelleLiaOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_MemoList = new System.Windows.Forms.TableLayoutPanel();
            this.lblBaseUrl = new System.Windows.Forms.Label();
            this.txtBaseUrl = new System.Windows.Forms.TextBox();
            this.lblMinNetErrorPercent = new System.Windows.Forms.Label();
            this.lblMaxNetErrorPercent = new System.Windows.Forms.Label();
            this.txtMinNetErrorPercent = new System.Windows.Forms.TextBox();
            this.txtMaxNetErrorPercent = new System.Windows.Forms.TextBox();
            this.chkSaveLineEnable = new System.Windows.Forms.CheckBox();
            this.chkSaveBangEnable = new System.Windows.Forms.CheckBox();
            this.btnTestConn = new System.Windows.Forms.Button();
            this.chkIgnoreMinTimeWhenManual = new System.Windows.Forms.CheckBox();
            this.chkAllowDupWeighInFirstDirection = new System.Windows.Forms.CheckBox();
            this.chkKeepFieldTextAfterSaved = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel_Btn_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel_MemoList.SuspendLayout();
            this.panel_Btn_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_MemoList
            // 
            this.tableLayoutPanel_MemoList.ColumnCount = 2;
            this.tableLayoutPanel_MemoList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.35632F));
            this.tableLayoutPanel_MemoList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.64368F));
            this.tableLayoutPanel_MemoList.Controls.Add(this.lblBaseUrl, 0, 0);
            this.tableLayoutPanel_MemoList.Controls.Add(this.txtBaseUrl, 1, 0);
            this.tableLayoutPanel_MemoList.Controls.Add(this.lblMinNetErrorPercent, 0, 1);
            this.tableLayoutPanel_MemoList.Controls.Add(this.lblMaxNetErrorPercent, 0, 2);
            this.tableLayoutPanel_MemoList.Controls.Add(this.txtMinNetErrorPercent, 1, 1);
            this.tableLayoutPanel_MemoList.Controls.Add(this.txtMaxNetErrorPercent, 1, 2);
            this.tableLayoutPanel_MemoList.Controls.Add(this.chkSaveLineEnable, 1, 3);
            this.tableLayoutPanel_MemoList.Controls.Add(this.chkSaveBangEnable, 1, 4);
            this.tableLayoutPanel_MemoList.Controls.Add(this.btnTestConn, 1, 8);
            this.tableLayoutPanel_MemoList.Controls.Add(this.chkIgnoreMinTimeWhenManual, 1, 5);
            this.tableLayoutPanel_MemoList.Controls.Add(this.chkAllowDupWeighInFirstDirection, 1, 6);
            this.tableLayoutPanel_MemoList.Controls.Add(this.chkKeepFieldTextAfterSaved, 1, 7);
            this.tableLayoutPanel_MemoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_MemoList.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel_MemoList.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tableLayoutPanel_MemoList.Name = "tableLayoutPanel_MemoList";
            this.tableLayoutPanel_MemoList.RowCount = 9;
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_MemoList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_MemoList.Size = new System.Drawing.Size(622, 375);
            this.tableLayoutPanel_MemoList.TabIndex = 2;
            // 
            // lblBaseUrl
            // 
            this.lblBaseUrl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBaseUrl.AutoSize = true;
            this.lblBaseUrl.Location = new System.Drawing.Point(171, 5);
            this.lblBaseUrl.Name = "lblBaseUrl";
            this.lblBaseUrl.Size = new System.Drawing.Size(58, 19);
            this.lblBaseUrl.TabIndex = 1;
            this.lblBaseUrl.Text = "接口域名";
            // 
            // txtBaseUrl
            // 
            this.txtBaseUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBaseUrl.Location = new System.Drawing.Point(235, 3);
            this.txtBaseUrl.Name = "txtBaseUrl";
            this.txtBaseUrl.Size = new System.Drawing.Size(384, 25);
            this.txtBaseUrl.TabIndex = 2;
            // 
            // lblMinNetErrorPercent
            // 
            this.lblMinNetErrorPercent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMinNetErrorPercent.AutoSize = true;
            this.lblMinNetErrorPercent.Location = new System.Drawing.Point(103, 35);
            this.lblMinNetErrorPercent.Name = "lblMinNetErrorPercent";
            this.lblMinNetErrorPercent.Size = new System.Drawing.Size(126, 19);
            this.lblMinNetErrorPercent.TabIndex = 4;
            this.lblMinNetErrorPercent.Text = "允许最小误差百分比";
            // 
            // lblMaxNetErrorPercent
            // 
            this.lblMaxNetErrorPercent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaxNetErrorPercent.AutoSize = true;
            this.lblMaxNetErrorPercent.Location = new System.Drawing.Point(103, 65);
            this.lblMaxNetErrorPercent.Name = "lblMaxNetErrorPercent";
            this.lblMaxNetErrorPercent.Size = new System.Drawing.Size(126, 19);
            this.lblMaxNetErrorPercent.TabIndex = 3;
            this.lblMaxNetErrorPercent.Text = "允许最大误差百分比";
            // 
            // txtMinNetErrorPercent
            // 
            this.txtMinNetErrorPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMinNetErrorPercent.Location = new System.Drawing.Point(235, 33);
            this.txtMinNetErrorPercent.Name = "txtMinNetErrorPercent";
            this.txtMinNetErrorPercent.Size = new System.Drawing.Size(200, 25);
            this.txtMinNetErrorPercent.TabIndex = 5;
            // 
            // txtMaxNetErrorPercent
            // 
            this.txtMaxNetErrorPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMaxNetErrorPercent.Location = new System.Drawing.Point(235, 63);
            this.txtMaxNetErrorPercent.Name = "txtMaxNetErrorPercent";
            this.txtMaxNetErrorPercent.Size = new System.Drawing.Size(200, 25);
            this.txtMaxNetErrorPercent.TabIndex = 6;
            // 
            // chkSaveLineEnable
            // 
            this.chkSaveLineEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSaveLineEnable.AutoSize = true;
            this.chkSaveLineEnable.Location = new System.Drawing.Point(235, 93);
            this.chkSaveLineEnable.Name = "chkSaveLineEnable";
            this.chkSaveLineEnable.Size = new System.Drawing.Size(142, 23);
            this.chkSaveLineEnable.TabIndex = 7;
            this.chkSaveLineEnable.Text = "是否生成线下数据";
            this.chkSaveLineEnable.UseVisualStyleBackColor = true;
            // 
            // chkSaveBangEnable
            // 
            this.chkSaveBangEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSaveBangEnable.AutoSize = true;
            this.chkSaveBangEnable.Location = new System.Drawing.Point(235, 123);
            this.chkSaveBangEnable.Name = "chkSaveBangEnable";
            this.chkSaveBangEnable.Size = new System.Drawing.Size(142, 23);
            this.chkSaveBangEnable.TabIndex = 8;
            this.chkSaveBangEnable.Text = "是否生成过磅数据";
            this.chkSaveBangEnable.UseVisualStyleBackColor = true;
            // 
            // btnTestConn
            // 
            this.btnTestConn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnTestConn.Location = new System.Drawing.Point(235, 289);
            this.btnTestConn.Name = "btnTestConn";
            this.btnTestConn.Size = new System.Drawing.Size(200, 36);
            this.btnTestConn.TabIndex = 0;
            this.btnTestConn.Text = "测试连接";
            this.btnTestConn.UseVisualStyleBackColor = true;
            this.btnTestConn.Click += new System.EventHandler(this.btnTestConn_Click);
            // 
            // chkIgnoreMinTimeWhenManual
            // 
            this.chkIgnoreMinTimeWhenManual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIgnoreMinTimeWhenManual.AutoSize = true;
            this.chkIgnoreMinTimeWhenManual.Location = new System.Drawing.Point(235, 153);
            this.chkIgnoreMinTimeWhenManual.Name = "chkIgnoreMinTimeWhenManual";
            this.chkIgnoreMinTimeWhenManual.Size = new System.Drawing.Size(210, 23);
            this.chkIgnoreMinTimeWhenManual.TabIndex = 12;
            this.chkIgnoreMinTimeWhenManual.Text = "手工保存时忽略最小重量时间";
            this.chkIgnoreMinTimeWhenManual.UseVisualStyleBackColor = true;
            // 
            // chkAllowDupWeighInFirstDirection
            // 
            this.chkAllowDupWeighInFirstDirection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllowDupWeighInFirstDirection.AutoSize = true;
            this.chkAllowDupWeighInFirstDirection.Location = new System.Drawing.Point(235, 183);
            this.chkAllowDupWeighInFirstDirection.Name = "chkAllowDupWeighInFirstDirection";
            this.chkAllowDupWeighInFirstDirection.Size = new System.Drawing.Size(158, 23);
            this.chkAllowDupWeighInFirstDirection.TabIndex = 13;
            this.chkAllowDupWeighInFirstDirection.Text = "重复过磅允许第一次称重";
            this.chkAllowDupWeighInFirstDirection.UseVisualStyleBackColor = true;
            // 
            // chkKeepFieldTextAfterSaved
            // 
            this.chkKeepFieldTextAfterSaved.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkKeepFieldTextAfterSaved.AutoSize = true;
            this.chkKeepFieldTextAfterSaved.Location = new System.Drawing.Point(235, 213);
            this.chkKeepFieldTextAfterSaved.Name = "chkKeepFieldTextAfterSaved";
            this.chkKeepFieldTextAfterSaved.Size = new System.Drawing.Size(158, 23);
            this.chkKeepFieldTextAfterSaved.TabIndex = 14;
            this.chkKeepFieldTextAfterSaved.Text = "保存后保持输入框文本";
            this.chkKeepFieldTextAfterSaved.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(107, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 33);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel_Btn_Bottom
            // 
            this.panel_Btn_Bottom.ColumnCount = 2;
            this.panel_Btn_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panel_Btn_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panel_Btn_Bottom.Controls.Add(this.btnClose, 1, 0);
            this.panel_Btn_Bottom.Controls.Add(this.btnSave, 0, 0);
            this.panel_Btn_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Btn_Bottom.Location = new System.Drawing.Point(10, 385);
            this.panel_Btn_Bottom.Name = "panel_Btn_Bottom";
            this.panel_Btn_Bottom.RowCount = 1;
            this.panel_Btn_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panel_Btn_Bottom.Size = new System.Drawing.Size(622, 49);
            this.panel_Btn_Bottom.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClose.Location = new System.Drawing.Point(418, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 33);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "返回";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // JYOptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(642, 444);
            this.Controls.Add(this.tableLayoutPanel_MemoList);
            this.Controls.Add(this.panel_Btn_Bottom);
            this.Font = new System.Drawing.Font("Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "JYOptions";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JY选项设置";
            this.Load += new System.EventHandler(this.JYOptions_Load);
            this.Shown += new System.EventHandler(this.JYOptions_Shown);
            this.tableLayoutPanel_MemoList.ResumeLayout(false);
            this.tableLayoutPanel_MemoList.PerformLayout();
            this.panel_Btn_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_MemoList;
        private System.Windows.Forms.Label lblBaseUrl;
        private System.Windows.Forms.TextBox txtBaseUrl;
        private System.Windows.Forms.Label lblMinNetErrorPercent;
        private System.Windows.Forms.Label lblMaxNetErrorPercent;
        private System.Windows.Forms.TextBox txtMinNetErrorPercent;
        private System.Windows.Forms.TextBox txtMaxNetErrorPercent;
        private System.Windows.Forms.CheckBox chkSaveLineEnable;
        private System.Windows.Forms.CheckBox chkSaveBangEnable;
        private System.Windows.Forms.Button btnTestConn;
        private System.Windows.Forms.CheckBox chkIgnoreMinTimeWhenManual;
        private System.Windows.Forms.TableLayoutPanel panel_Btn_Bottom;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkAllowDupWeighInFirstDirection;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkKeepFieldTextAfterSaved;
    }
}
