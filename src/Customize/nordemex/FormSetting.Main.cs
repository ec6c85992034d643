/*
 * Edits the API domain, authorization code, weighbridge number and reupload switch held in the
 * shared GuFei options. InitializeComponent builds the controls and attaches the Load and Click
 * handlers. Load copies the option values into the controls. Click copies them back and calls
 * SaveDBOptions. The form closes only when the save reports a positive count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Customize.nordemex
{
    /// <summary>
    /// 设置
    /// </summary>
    public class FormSetting : Form
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Button btn_Ensure;
        private Label label1;
        private TextBox txtApiDomain;
        private Label lblAuthCode;
        private TextBox txtAuthCode;
        private Label lblWeighbridgeId;
        private TextBox txtWeighbridgeId;
        private CheckBox chkReuploadEnable;
        /// <summary>
        /// Its designer caption is replaced on every Load by the current interval text, so that
        /// caption is never seen once the form has loaded.
        /// </summary>
        private Label lblRetryInterval;
        /// <summary>
        /// This is the shared option instance. Edits made here are visible everywhere, even before
        /// they are saved.
        /// </summary>
        private GuFei option = GuFei.Instance;

        public FormSetting()
        {
            // This must run first, because it creates every control field and attaches the Load
            // and Click handlers; without it the handlers below would find null controls.
            InitializeComponent();
        }

        #region Event Handlers

        #region 窗体事件

        private void FormSetting_Load(object sender, EventArgs e)
        {
            // Fields are filled from the current options each time the form loads.
            txtApiDomain.Text = option.ApiDomain;
            txtAuthCode.Text = option.AuthCode;
            txtWeighbridgeId.Text = option.WeighbridgeId;

            chkReuploadEnable.Checked = option.ReuploadEnable;
            // The interval is only displayed here and is never written back on save.
            lblRetryInterval.Text = $@"（单位：秒）当前设置：{option.TimerInterval}";
        }

        private void btn_Ensure_Click(object sender, EventArgs e)
        {
            // Values are copied exactly as typed, with no trimming or validation. They are
            // assigned before saving, so a failed save still leaves them in the shared options.
            option.ApiDomain = txtApiDomain.Text;
            option.AuthCode = txtAuthCode.Text;
            option.WeighbridgeId = txtWeighbridgeId.Text;

            option.ReuploadEnable = chkReuploadEnable.Checked;

            // The result is the number of settings changed. Zero or less is reported as failure
            // and the form stays open.
            var result = option.SaveDBOptions();
            if (result > 0)
            {
                MessageBox.Show(string.Format(@"保存成功！共更改{0}条配置信息！", result));
                // Close runs only after the message box is dismissed, because MessageBox.Show
                // blocks until then.
                this.Close();
            }
            else
            {
                MessageBox.Show(@"保存配置失败！");
                return;
            }
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed cleanup is requested and the container
            // exists; base.Dispose then releases the form and its child controls.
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtApiDomain = new System.Windows.Forms.TextBox();
            this.lblAuthCode = new System.Windows.Forms.Label();
            this.txtAuthCode = new System.Windows.Forms.TextBox();
            this.lblWeighbridgeId = new System.Windows.Forms.Label();
            this.txtWeighbridgeId = new System.Windows.Forms.TextBox();
            this.btn_Ensure = new System.Windows.Forms.Button();
            this.chkReuploadEnable = new System.Windows.Forms.CheckBox();
            this.lblRetryInterval = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtApiDomain, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblAuthCode, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.txtAuthCode, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblWeighbridgeId, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.txtWeighbridgeId, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.btn_Ensure, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.chkReuploadEnable, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblRetryInterval, 2, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(466, 254);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(78, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "API地址（域名）";
            // 
            // txtApiDomain
            // 
            this.txtApiDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.SetColumnSpan(this.txtApiDomain, 2);
            this.txtApiDomain.Location = new System.Drawing.Point(161, 19);
            this.txtApiDomain.Name = "txtApiDomain";
            this.txtApiDomain.Size = new System.Drawing.Size(292, 21);
            this.txtApiDomain.TabIndex = 3;
            // 
            // lblAuthCode
            // 
            this.lblAuthCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAuthCode.AutoSize = true;
            this.lblAuthCode.Location = new System.Drawing.Point(114, 64);
            this.lblAuthCode.Name = "lblAuthCode";
            this.lblAuthCode.Size = new System.Drawing.Size(41, 12);
            this.lblAuthCode.TabIndex = 4;
            this.lblAuthCode.Text = "授权码";
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.SetColumnSpan(this.txtAuthCode, 2);
            this.txtAuthCode.Location = new System.Drawing.Point(161, 59);
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.Size = new System.Drawing.Size(292, 21);
            this.txtAuthCode.TabIndex = 5;
            // 
            // lblWeighbridgeId
            // 
            this.lblWeighbridgeId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWeighbridgeId.AutoSize = true;
            this.lblWeighbridgeId.Location = new System.Drawing.Point(102, 104);
            this.lblWeighbridgeId.Name = "lblWeighbridgeId";
            this.lblWeighbridgeId.Size = new System.Drawing.Size(53, 12);
            this.lblWeighbridgeId.TabIndex = 6;
            this.lblWeighbridgeId.Text = "地磅编号";
            // 
            // txtWeighbridgeId
            // 
            this.txtWeighbridgeId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.SetColumnSpan(this.txtWeighbridgeId, 2);
            this.txtWeighbridgeId.Location = new System.Drawing.Point(161, 99);
            this.txtWeighbridgeId.Name = "txtWeighbridgeId";
            this.txtWeighbridgeId.Size = new System.Drawing.Size(292, 21);
            this.txtWeighbridgeId.TabIndex = 7;
            // 
            // btn_Ensure
            // 
            this.btn_Ensure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Ensure.Location = new System.Drawing.Point(182, 189);
            this.btn_Ensure.Name = "btn_Ensure";
            this.btn_Ensure.Size = new System.Drawing.Size(99, 35);
            this.btn_Ensure.TabIndex = 1;
            this.btn_Ensure.Text = "确定";
            this.btn_Ensure.UseVisualStyleBackColor = true;
            this.btn_Ensure.Click += new System.EventHandler(this.btn_Ensure_Click);
            // 
            // chkReuploadEnable
            // 
            this.chkReuploadEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReuploadEnable.AutoSize = true;
            this.chkReuploadEnable.Location = new System.Drawing.Point(161, 142);
            this.chkReuploadEnable.Name = "chkReuploadEnable";
            this.chkReuploadEnable.Size = new System.Drawing.Size(72, 16);
            this.chkReuploadEnable.TabIndex = 9;
            this.chkReuploadEnable.Text = "启用补传";
            this.chkReuploadEnable.UseVisualStyleBackColor = true;
            // 
            // lblRetryInterval
            // 
            this.lblRetryInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRetryInterval.AutoSize = true;
            this.lblRetryInterval.Location = new System.Drawing.Point(309, 144);
            this.lblRetryInterval.Name = "lblRetryInterval";
            this.lblRetryInterval.Size = new System.Drawing.Size(53, 12);
            this.lblRetryInterval.TabIndex = 10;
            this.lblRetryInterval.Text = "重试间隔";
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 254);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
