/*
 * Settings dialog that edits the push settings held by the shared ZhengShuJu instance. On load it
 * copies the domain, upload path, picture prefix, re-upload flag and timer interval into the
 * controls. The save handler writes them back onto the same object, calls SaveDBOptions and
 * reports the number of updated rows. Cancel only closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Weighing;

namespace Customize.DrasaZa
{
    public class FormSetting : Form
    {
        /// <summary>
        /// Shared singleton: the form reads and writes its properties directly and keeps no copy of
        /// its own.
        /// </summary>
        readonly ZhengShuJu _dn = ZhengShuJu.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        void FormSetting_Load(object sender, EventArgs e)
        {
            _apiDomainTextBox.Text = _dn.ApiDomain;
            _uploadApiTextBox.Text = _dn.ApiUploadWeight;
            _picturePrefixTextBox.Text = _dn.PicturePathPrefix;
            _uploadAgainCheckBox.Checked = _dn.ReuploadEnable;
            _timerIntervalTextBox.Text = _dn.TimerInterval.ToString();
        }

        void okButton_Click(object sender, EventArgs e)
        {
            _dn.ApiDomain = _apiDomainTextBox.Text;
            // The upload path box is read-only, so this writes back the value loaded in
            // FormSetting_Load.
            _dn.ApiUploadWeight = _uploadApiTextBox.Text;
            _dn.PicturePathPrefix = _picturePrefixTextBox.Text;
            _dn.ReuploadEnable = _uploadAgainCheckBox.Checked;
            _dn.TimerInterval = _timerIntervalTextBox.Text.ToInt32(10);
            // The properties above have already changed in memory; a return of zero or less only
            // means the stored options were not updated.
            int rst = _dn.SaveDBOptions();
            if (rst > 0)
            {
                MessageBox.Show(string.Format("保存成功！\r\n新设置将在下一次启动服务时生效。\r\n本次更新行数：{0}", rst));
            }
            else
            {
                MessageBox.Show("未保存任何设置。");
            }
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is copied back on cancel, so the singleton keeps its earlier values.
            Close();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the container is disposed only on an explicit Dispose,
            // not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this._timerIntervalTextBox = new System.Windows.Forms.TextBox();
            this._uploadAgainCheckBox = new System.Windows.Forms.CheckBox();
            this._apiDomainTextBox = new System.Windows.Forms.TextBox();
            this._serviceUriLabel = new System.Windows.Forms.Label();
            this._orgIdLabel = new System.Windows.Forms.Label();
            this._tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this._picturePrefixTextBox = new System.Windows.Forms.TextBox();
            this._uploadApiTextBox = new System.Windows.Forms.TextBox();
            this._buttonTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this._saveButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._processIdTextBox = new System.Windows.Forms.Label();
            this._processIdLabel = new System.Windows.Forms.Label();
            this._tableLayout.SuspendLayout();
            this._buttonTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _timerIntervalTextBox
            // 
            this._timerIntervalTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._timerIntervalTextBox.Location = new System.Drawing.Point(107, 172);
            this._timerIntervalTextBox.Name = "_timerIntervalTextBox";
            this._timerIntervalTextBox.Size = new System.Drawing.Size(94, 25);
            this._timerIntervalTextBox.TabIndex = 16;
            this._timerIntervalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _uploadAgainCheckBox
            // 
            this._uploadAgainCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._uploadAgainCheckBox.AutoSize = true;
            this._uploadAgainCheckBox.Location = new System.Drawing.Point(107, 133);
            this._uploadAgainCheckBox.Name = "_uploadAgainCheckBox";
            this._uploadAgainCheckBox.Size = new System.Drawing.Size(84, 24);
            this._uploadAgainCheckBox.TabIndex = 9;
            this._uploadAgainCheckBox.Text = "重传二次过磅过车";
            this._uploadAgainCheckBox.UseVisualStyleBackColor = true;
            // 
            // _apiDomainTextBox
            // 
            this._apiDomainTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this._apiDomainTextBox.Location = new System.Drawing.Point(107, 12);
            this._apiDomainTextBox.Name = "_apiDomainTextBox";
            this._apiDomainTextBox.Size = new System.Drawing.Size(417, 25);
            this._apiDomainTextBox.TabIndex = 1;
            // 
            // _serviceUriLabel
            // 
            this._serviceUriLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._serviceUriLabel.AutoSize = true;
            this._serviceUriLabel.Location = new System.Drawing.Point(22, 15);
            this._serviceUriLabel.Name = "_serviceUriLabel";
            this._serviceUriLabel.Size = new System.Drawing.Size(79, 20);
            this._serviceUriLabel.TabIndex = 0;
            this._serviceUriLabel.Text = "服务器域名";
            // 
            // _orgIdLabel
            // 
            this._orgIdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._orgIdLabel.AutoSize = true;
            this._orgIdLabel.Location = new System.Drawing.Point(16, 175);
            this._orgIdLabel.Name = "_orgIdLabel";
            this._orgIdLabel.Size = new System.Drawing.Size(85, 20);
            this._orgIdLabel.TabIndex = 15;
            this._orgIdLabel.Text = "定时器间隔";
            // 
            // _tableLayout
            // 
            this._tableLayout.ColumnCount = 2;
            this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayout.Controls.Add(this._picturePrefixTextBox, 1, 2);
            this._tableLayout.Controls.Add(this._uploadApiTextBox, 1, 1);
            this._tableLayout.Controls.Add(this._buttonTablePanel, 0, 6);
            this._tableLayout.Controls.Add(this._serviceUriLabel, 0, 0);
            this._tableLayout.Controls.Add(this._apiDomainTextBox, 1, 0);
            this._tableLayout.Controls.Add(this._uploadAgainCheckBox, 1, 3);
            this._tableLayout.Controls.Add(this._processIdTextBox, 0, 1);
            this._tableLayout.Controls.Add(this._orgIdLabel, 0, 4);
            this._tableLayout.Controls.Add(this._timerIntervalTextBox, 1, 4);
            this._tableLayout.Controls.Add(this._processIdLabel, 0, 2);
            this._tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayout.Location = new System.Drawing.Point(0, 0);
            this._tableLayout.Name = "_tableLayout";
            this._tableLayout.Padding = new System.Windows.Forms.Padding(5);
            this._tableLayout.RowCount = 7;
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayout.Size = new System.Drawing.Size(532, 324);
            this._tableLayout.TabIndex = 0;
            // 
            // _picturePrefixTextBox
            // 
            this._picturePrefixTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this._picturePrefixTextBox.Location = new System.Drawing.Point(107, 92);
            this._picturePrefixTextBox.Name = "_picturePrefixTextBox";
            this._picturePrefixTextBox.Size = new System.Drawing.Size(417, 25);
            this._picturePrefixTextBox.TabIndex = 23;
            // 
            // _uploadApiTextBox
            // 
            this._uploadApiTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this._uploadApiTextBox.Location = new System.Drawing.Point(107, 52);
            this._uploadApiTextBox.Name = "_uploadApiTextBox";
            this._uploadApiTextBox.ReadOnly = true;
            this._uploadApiTextBox.Size = new System.Drawing.Size(417, 25);
            this._uploadApiTextBox.TabIndex = 21;
            // 
            // _buttonTablePanel
            // 
            this._buttonTablePanel.ColumnCount = 2;
            this._tableLayout.SetColumnSpan(this._buttonTablePanel, 2);
            this._buttonTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._buttonTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._buttonTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._buttonTablePanel.Controls.Add(this._saveButton, 1, 0);
            this._buttonTablePanel.Controls.Add(this._cancelButton, 0, 0);
            this._buttonTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._buttonTablePanel.Location = new System.Drawing.Point(5, 245);
            this._buttonTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this._buttonTablePanel.Name = "_buttonTablePanel";
            this._buttonTablePanel.RowCount = 1;
            this._buttonTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._buttonTablePanel.Size = new System.Drawing.Size(522, 74);
            this._buttonTablePanel.TabIndex = 19;
            // 
            // _saveButton
            // 
            this._saveButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._saveButton.Location = new System.Drawing.Point(341, 20);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(100, 34);
            this._saveButton.TabIndex = 7;
            this._saveButton.Text = "取 消";
            this._saveButton.UseVisualStyleBackColor = true;
            this._saveButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._cancelButton.Location = new System.Drawing.Point(80, 20);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(100, 34);
            this._cancelButton.TabIndex = 6;
            this._cancelButton.Text = "保 存";
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // _processIdTextBox
            // 
            this._processIdTextBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._processIdTextBox.AutoSize = true;
            this._processIdTextBox.Location = new System.Drawing.Point(8, 55);
            this._processIdTextBox.Name = "_processIdTextBox";
            this._processIdTextBox.Size = new System.Drawing.Size(93, 20);
            this._processIdTextBox.TabIndex = 20;
            this._processIdTextBox.Text = "地磅接口地址";
            // 
            // _processIdLabel
            // 
            this._processIdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._processIdLabel.AutoSize = true;
            this._processIdLabel.Location = new System.Drawing.Point(8, 95);
            this._processIdLabel.Name = "_processIdLabel";
            this._processIdLabel.Size = new System.Drawing.Size(93, 20);
            this._processIdLabel.TabIndex = 22;
            this._processIdLabel.Text = "图片地址前缀";
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(532, 324);
            this.Controls.Add(this._tableLayout);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "政数局推送";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._buttonTablePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private TextBox _timerIntervalTextBox;
        private CheckBox _uploadAgainCheckBox;
        private TextBox _apiDomainTextBox;
        private Label _serviceUriLabel;
        private Label _orgIdLabel;
        private TableLayoutPanel _tableLayout;
        private TableLayoutPanel _buttonTablePanel;
        private Button _saveButton;
        private Button _cancelButton;
        private Label _processIdTextBox;
        private Label _processIdLabel;
        private TextBox _picturePrefixTextBox;
        private TextBox _uploadApiTextBox;
    }
}
