/*
 * Edits three settings held by the IxvaDor instance: a reupload flag, a domain and an upload API
 * text. Load copies the current values into the controls. Save writes them back trimmed, calls
 * SaveDBOptions, shows the result and closes the form.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.行达码头
{
    public class FormSetting : Form
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbl_domain;
        private TextBox txt_Api;
        private CheckBox chk_Reupload;
        private Button btn_Save;
        private Label lbl_Api;
        private TextBox txt_domain;

        /// <summary>
        /// Read once when the form is created, so Load and Save work on the same reference.
        /// </summary>
        IxvaDor ixvaDorSetting = IxvaDor.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            chk_Reupload.Checked = ixvaDorSetting.ReuploadEnable;
            txt_domain.Text = ixvaDorSetting.Domain;
            txt_Api.Text = ixvaDorSetting.UploadApi;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            ixvaDorSetting.ReuploadEnable = chk_Reupload.Checked;
            ixvaDorSetting.Domain = txt_domain.Text.Trim();
            ixvaDorSetting.UploadApi = txt_Api.Text.Trim();
            // A return value above zero is shown as success and anything else as failure, and the
            // form closes in both cases.
            MessageBox.Show(ixvaDorSetting.SaveDBOptions() > 0 ? "保存成功" : "保存失败");
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_domain = new System.Windows.Forms.Label();
            this.txt_Api = new System.Windows.Forms.TextBox();
            this.chk_Reupload = new System.Windows.Forms.CheckBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.lbl_Api = new System.Windows.Forms.Label();
            this.txt_domain = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.44961F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.55038F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_domain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chk_Reupload, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Save, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Api, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txt_Api, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txt_domain, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(511, 322);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_domain
            // 
            this.lbl_domain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_domain.AutoSize = true;
            this.lbl_domain.Location = new System.Drawing.Point(67, 68);
            this.lbl_domain.Name = "lbl_domain";
            this.lbl_domain.Size = new System.Drawing.Size(49, 14);
            this.lbl_domain.TabIndex = 0;
            this.lbl_domain.Text = "域名：";
            // 
            // txt_Api
            // 
            this.txt_Api.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Api.Location = new System.Drawing.Point(122, 113);
            this.txt_Api.Name = "txt_Api";
            this.txt_Api.Size = new System.Drawing.Size(386, 23);
            this.txt_Api.TabIndex = 1;
            // 
            // chk_Reupload
            // 
            this.chk_Reupload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk_Reupload.AutoSize = true;
            this.chk_Reupload.Location = new System.Drawing.Point(122, 16);
            this.chk_Reupload.Name = "chk_Reupload";
            this.chk_Reupload.Size = new System.Drawing.Size(82, 18);
            this.chk_Reupload.TabIndex = 2;
            this.chk_Reupload.Text = "启用重传";
            this.chk_Reupload.UseVisualStyleBackColor = true;
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Save.Location = new System.Drawing.Point(265, 241);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(100, 40);
            this.btn_Save.TabIndex = 3;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // lbl_Api
            // 
            this.lbl_Api.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Api.AutoSize = true;
            this.lbl_Api.Location = new System.Drawing.Point(53, 118);
            this.lbl_Api.Name = "lbl_Api";
            this.lbl_Api.Size = new System.Drawing.Size(63, 14);
            this.lbl_Api.TabIndex = 4;
            this.lbl_Api.Text = "上传接口：";
            // 
            // txt_domain
            // 
            this.txt_domain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_domain.Location = new System.Drawing.Point(122, 63);
            this.txt_domain.Name = "txt_domain";
            this.txt_domain.Size = new System.Drawing.Size(386, 23);
            this.txt_domain.TabIndex = 5;
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(516, 322);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.Name = "FormSetting";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
