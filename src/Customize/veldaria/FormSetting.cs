/*
 * Edits the upload settings held by the GalroLor singleton. On load it copies the upload switch,
 * API domain and client id into the controls. Save writes them back, calls SaveDBOptions and
 * reports how many options changed. The token button calls GetToken and shows the result as
 * serialized text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.veldaria
{
    /// <summary>
    /// Settings form for the upload plugin; edits act on the shared GalroLor instance.
    /// </summary>
    public class FormSetting : Form
    {
        /// <summary>
        /// This is the shared instance, not a copy, so values assigned on save are visible to every
        /// other user of GalroLor.
        /// </summary>
        private GalroLor galroLor = GalroLor.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            checkBoxEnableReupload.Checked = galroLor.ReuploadEnable;
            textBoxApiDomain.Text = galroLor.ApiDomain;
            textBoxApiKuntId.Text = galroLor.ApiClientId;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            galroLor.ReuploadEnable = checkBoxEnableReupload.Checked;
            // The domain is trimmed but the client id is stored exactly as typed.
            galroLor.ApiDomain = textBoxApiDomain.Text.Trim();
            galroLor.ApiClientId = textBoxApiKuntId.Text;

            var ret = galroLor.SaveDBOptions();

            // A positive return is shown as the number of changed options; zero or less means
            // nothing needed saving.
            if (ret > 0)
            {
                MessageBox.Show($"保存成功:{ret}项参数修改");
            }
            else
            {
                MessageBox.Show($"没有需要保存的参数修改");
            }
        }

        private void buttonTestGetToken_Click(object sender, EventArgs e)
        {
            var getToken = galroLor.GetToken();
            MessageBox.Show(getToken?.SerializeObject(false, "无数据"));
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理使用过的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxApiDomain = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxApiKuntId = new System.Windows.Forms.TextBox();
            this.checkBoxEnableReupload = new System.Windows.Forms.CheckBox();
            this.buttonGetToken = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "接口域名[含端口]";
            // 
            // textBoxApiDomain
            // 
            this.textBoxApiDomain.Location = new System.Drawing.Point(136, 77);
            this.textBoxApiDomain.Name = "textBoxApiDomain";
            this.textBoxApiDomain.Size = new System.Drawing.Size(276, 21);
            this.textBoxApiDomain.TabIndex = 1;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(272, 196);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(94, 34);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "保存参数";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "ClientId";
            // 
            // textBoxApiKuntId
            // 
            this.textBoxApiKuntId.Location = new System.Drawing.Point(136, 117);
            this.textBoxApiKuntId.Name = "textBoxApiKuntId";
            this.textBoxApiKuntId.Size = new System.Drawing.Size(276, 21);
            this.textBoxApiKuntId.TabIndex = 5;
            // 
            // checkBoxEnableReupload
            // 
            this.checkBoxEnableReupload.AutoSize = true;
            this.checkBoxEnableReupload.Location = new System.Drawing.Point(41, 31);
            this.checkBoxEnableReupload.Name = "checkBoxEnableReupload";
            this.checkBoxEnableReupload.Size = new System.Drawing.Size(72, 16);
            this.checkBoxEnableReupload.TabIndex = 8;
            this.checkBoxEnableReupload.Text = "启用上传";
            this.checkBoxEnableReupload.UseVisualStyleBackColor = true;
            // 
            // buttonGetToken
            // 
            this.buttonGetToken.Location = new System.Drawing.Point(72, 196);
            this.buttonGetToken.Name = "buttonGetToken";
            this.buttonGetToken.Size = new System.Drawing.Size(94, 34);
            this.buttonGetToken.TabIndex = 9;
            this.buttonGetToken.Text = "获取Token";
            this.buttonGetToken.UseVisualStyleBackColor = true;
            this.buttonGetToken.Click += new System.EventHandler(this.buttonTestGetToken_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 288);
            this.Controls.Add(this.buttonGetToken);
            this.Controls.Add(this.checkBoxEnableReupload);
            this.Controls.Add(this.textBoxApiKuntId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxApiDomain);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "河北金诚化工设置";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox textBoxApiDomain;
        private Button buttonSave;
        private Label label2;
        private TextBox textBoxApiKuntId;
        private CheckBox checkBoxEnableReupload;
        private Button buttonGetToken;
    }
}
