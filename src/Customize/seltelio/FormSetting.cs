/*
 * Settings window for the ElleBex uploader. On Load it copies the shared instance's domain, key
 * id, secret, re-upload flag and interval into the controls. The save button writes them back to
 * that instance and persists them with SaveDBOptions, then shows the returned row count or an
 * error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing;

namespace Customize.seltelio
{
    /// <summary>
    /// （1.0）客户化设置界面
    /// </summary>
    public class FormSetting : Form
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtSecret;
        private TextBox txtKeyId;
        private Label lblKeyId;
        private Label lblDomain;
        private TextBox txtDomain;
        private Label lblSecret;
        private Button btnSave;
        private CheckBox chkReUpload;
        private Label lblTimerInterval;
        private TextBox txtTimerInterval;

        /// <summary>
        /// The form edits the live singleton, so the new values are already in memory before
        /// SaveDBOptions runs, even when the save then reports an error.
        /// </summary>
        private ElleBex _cityIot = ElleBex.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化设置项
        /// </summary>
        private void initCityIot(object sender = null, EventArgs e = null)
        {
            txtDomain.Text = _cityIot.ApiDomain;
            txtKeyId.Text = _cityIot.ApiKeyId;
            txtSecret.Text = _cityIot.ApiSecrect;
            chkReUpload.Checked = _cityIot.ReuploadEnable;
            txtTimerInterval.Text = _cityIot.TimerInterval.ToString();
        }

        /// <summary>
        /// 保存设置项
        /// </summary>
        private void writeCityIot(object sender = null, EventArgs e = null)
        {
            // Outer whitespace and slashes are stripped, which suits the way Post joins the domain
            // to the upload path.
            _cityIot.ApiDomain = txtDomain.Text.Trim().Trim('/');
            _cityIot.ApiKeyId = txtKeyId.Text.Trim();
            _cityIot.ApiSecrect = txtSecret.Text.Trim();
            _cityIot.ReuploadEnable = chkReUpload.Checked;
            _cityIot.TimerInterval = txtTimerInterval.Text.ToInt32();
            var n = _cityIot.SaveDBOptions();
            if (n > 0)
            {
                MessageBox.Show($@"保存成功{n}行");
            }
            else
            {
                MessageBox.Show($@"保存错误");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column table with one label and input per row, leaves row 5 empty, and
        /// wires Load to initCityIot and the save button's Click to writeCityIot.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            txtSecret = new TextBox();
            txtKeyId = new TextBox();
            lblKeyId = new Label();
            lblDomain = new Label();
            txtDomain = new TextBox();
            lblSecret = new Label();
            chkReUpload = new CheckBox();
            lblTimerInterval = new Label();
            txtTimerInterval = new TextBox();
            btnSave = new Button();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.55776F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 72.44224F));
            tableLayoutPanel1.Controls.Add(txtSecret, 1, 2);
            tableLayoutPanel1.Controls.Add(txtKeyId, 1, 1);
            tableLayoutPanel1.Controls.Add(lblKeyId, 0, 1);
            tableLayoutPanel1.Controls.Add(lblDomain, 0, 0);
            tableLayoutPanel1.Controls.Add(txtDomain, 1, 0);
            tableLayoutPanel1.Controls.Add(lblSecret, 0, 2);
            tableLayoutPanel1.Controls.Add(chkReUpload, 1, 3);
            tableLayoutPanel1.Controls.Add(lblTimerInterval, 0, 4);
            tableLayoutPanel1.Controls.Add(txtTimerInterval, 1, 4);
            tableLayoutPanel1.Controls.Add(btnSave, 1, 6);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(5);
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(536, 315);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // txtSecret
            // 
            txtSecret.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSecret.Location = new Point(152, 94);
            txtSecret.Name = "txtSecret";
            txtSecret.Size = new Size(376, 21);
            txtSecret.TabIndex = 5;
            // 
            // txtKeyId
            // 
            txtKeyId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtKeyId.Location = new Point(152, 54);
            txtKeyId.Name = "txtKeyId";
            txtKeyId.Size = new Size(376, 21);
            txtKeyId.TabIndex = 4;
            // 
            // lblKeyId
            // 
            lblKeyId.Anchor = AnchorStyles.Right;
            lblKeyId.AutoSize = true;
            lblKeyId.Location = new Point(111, 59);
            lblKeyId.Name = "lblKeyId";
            lblKeyId.Size = new Size(35, 12);
            lblKeyId.TabIndex = 2;
            lblKeyId.Text = "KeyId";
            // 
            // lblDomain
            // 
            lblDomain.Anchor = AnchorStyles.Right;
            lblDomain.AutoSize = true;
            lblDomain.Location = new Point(81, 19);
            lblDomain.Name = "lblDomain";
            lblDomain.Size = new Size(65, 12);
            lblDomain.TabIndex = 0;
            lblDomain.Text = "接口域名";
            // 
            // txtDomain
            // 
            txtDomain.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtDomain.Location = new Point(152, 14);
            txtDomain.Name = "txtDomain";
            txtDomain.Size = new Size(376, 21);
            txtDomain.TabIndex = 1;
            // 
            // lblSecret
            // 
            lblSecret.Anchor = AnchorStyles.Right;
            lblSecret.AutoSize = true;
            lblSecret.Location = new Point(117, 99);
            lblSecret.Name = "lblSecret";
            lblSecret.Size = new Size(29, 12);
            lblSecret.TabIndex = 3;
            lblSecret.Text = "密钥";
            // 
            // chkReUpload
            // 
            chkReUpload.Anchor = AnchorStyles.Left;
            chkReUpload.AutoSize = true;
            chkReUpload.Location = new Point(152, 137);
            chkReUpload.Name = "chkReUpload";
            chkReUpload.Size = new Size(72, 16);
            chkReUpload.TabIndex = 7;
            chkReUpload.Text = "启用补传";
            chkReUpload.UseVisualStyleBackColor = true;
            // 
            // lblTimerInterval
            // 
            lblTimerInterval.Anchor = AnchorStyles.Right;
            lblTimerInterval.AutoSize = true;
            lblTimerInterval.Location = new Point(75, 179);
            lblTimerInterval.Name = "lblTimerInterval";
            lblTimerInterval.Size = new Size(71, 12);
            lblTimerInterval.TabIndex = 10;
            lblTimerInterval.Text = "补传间隔(秒)";
            // 
            // txtTimerInterval
            // 
            txtTimerInterval.Anchor = AnchorStyles.Left;
            txtTimerInterval.Location = new Point(152, 174);
            txtTimerInterval.Name = "txtTimerInterval";
            txtTimerInterval.Size = new Size(94, 21);
            txtTimerInterval.TabIndex = 11;
            txtTimerInterval.TextAlign = HorizontalAlignment.Center;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.None;
            btnSave.Location = new Point(279, 255);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(121, 45);
            btnSave.TabIndex = 6;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += writeCityIot;
            // 
            // FormSetting
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(536, 315);
            Controls.Add(tableLayoutPanel1);
            Name = "FormSetting";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "深圳城市物联设置";
            Load += initCityIot;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
