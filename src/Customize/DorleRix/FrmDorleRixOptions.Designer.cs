namespace Customize.DorleRix
{
    partial class FrmDorleRixOptions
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtApiDomain = new System.Windows.Forms.TextBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtApiClientId = new System.Windows.Forms.TextBox();
            this.chkReuploadEnable = new System.Windows.Forms.CheckBox();
            this.btnToken = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "API接口域名：";
            // 
            // txtApiDomain
            // 
            this.txtApiDomain.Location = new System.Drawing.Point(136, 77);
            this.txtApiDomain.Name = "txtApiDomain";
            this.txtApiDomain.Size = new System.Drawing.Size(276, 21);
            this.txtApiDomain.TabIndex = 1;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(72, 283);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(94, 34);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "保存";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(318, 283);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(94, 34);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "退出";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "客户ID：";
            // 
            // txtApiClientId
            // 
            this.txtApiClientId.Location = new System.Drawing.Point(136, 117);
            this.txtApiClientId.Name = "txtApiClientId";
            this.txtApiClientId.Size = new System.Drawing.Size(276, 21);
            this.txtApiClientId.TabIndex = 5;
            // 
            // chkReuploadEnable
            // 
            this.chkReuploadEnable.AutoSize = true;
            this.chkReuploadEnable.Location = new System.Drawing.Point(41, 30);
            this.chkReuploadEnable.Name = "chkReuploadEnable";
            this.chkReuploadEnable.Size = new System.Drawing.Size(72, 16);
            this.chkReuploadEnable.TabIndex = 8;
            this.chkReuploadEnable.Text = "补传开关";
            this.chkReuploadEnable.UseVisualStyleBackColor = true;
            // 
            // btnToken
            // 
            this.btnToken.Location = new System.Drawing.Point(72, 196);
            this.btnToken.Name = "btnToken";
            this.btnToken.Size = new System.Drawing.Size(94, 34);
            this.btnToken.TabIndex = 9;
            this.btnToken.Text = "获取Token";
            this.btnToken.UseVisualStyleBackColor = true;
            this.btnToken.Click += new System.EventHandler(this.btnToken_Click);
            // 
            // FrmDorleRixOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 403);
            this.Controls.Add(this.btnToken);
            this.Controls.Add(this.chkReuploadEnable);
            this.Controls.Add(this.txtApiClientId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.txtApiDomain);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDorleRixOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "elravel";
            this.Load += new System.EventHandler(this.FrmDorleRixOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtApiDomain;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtApiClientId;
        private System.Windows.Forms.CheckBox chkReuploadEnable;
        private System.Windows.Forms.Button btnToken;
    }
}
