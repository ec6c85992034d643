using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using System;
using System.Collections.Generic;

public sealed partial class PlcSettingsForm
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlcSettingsForm));
		this.writeButton = new System.Windows.Forms.Button();
		this.portLabel = new System.Windows.Forms.Label();
		this.portComboBox = new System.Windows.Forms.ComboBox();
		this.modeComboBox = new System.Windows.Forms.ComboBox();
		this.stopBitsComboBox = new System.Windows.Forms.ComboBox();
		this.parityComboBox = new System.Windows.Forms.ComboBox();
		this.dataBitsComboBox = new System.Windows.Forms.ComboBox();
		this.modeLabel = new System.Windows.Forms.Label();
		this.baudLabel = new System.Windows.Forms.Label();
		this.baudComboBox = new System.Windows.Forms.ComboBox();
		this.stopBitsLabel = new System.Windows.Forms.Label();
		this.parityLabel = new System.Windows.Forms.Label();
		this.dataBitsLabel = new System.Windows.Forms.Label();
		this.ipPortLabel = new System.Windows.Forms.Label();
		this.ipLabel = new System.Windows.Forms.Label();
		this.ipPortTextBox = new System.Windows.Forms.TextBox();
		this.ipTextBox = new System.Windows.Forms.TextBox();
		this.reconnectButton = new System.Windows.Forms.Button();
		this.saveButton = new System.Windows.Forms.Button();
		this.logTextBox = new System.Windows.Forms.TextBox();
		this.enabledCheckBox = new System.Windows.Forms.CheckBox();
		this.typeLabel = new System.Windows.Forms.Label();
		this.typeComboBox = new System.Windows.Forms.ComboBox();
		this.penetrateComboBox = new System.Windows.Forms.ComboBox();
		this.penetrateLabel = new System.Windows.Forms.Label();
		this.tabControl = new System.Windows.Forms.TabControl();
		this.plcTabPage = new System.Windows.Forms.TabPage();
		this.plcPanel = new System.Windows.Forms.Panel();
		this.serialPanel = new System.Windows.Forms.Panel();
		this.productTabPage = new System.Windows.Forms.TabPage();
		this.productTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.bottomPanel = new System.Windows.Forms.Panel();
		this.dispatchButton = new System.Windows.Forms.Button();
		this.tabControl.SuspendLayout();
		this.plcTabPage.SuspendLayout();
		this.plcPanel.SuspendLayout();
		this.serialPanel.SuspendLayout();
		this.productTabPage.SuspendLayout();
		this.bottomPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// writeButton
		// 
		this.writeButton.Location = new System.Drawing.Point(111, 227);
		this.writeButton.Name = "writeButton";
		this.writeButton.Size = new System.Drawing.Size(75, 28);
		this.writeButton.TabIndex = 48;
		this.writeButton.Text = "写入";
		this.writeButton.UseVisualStyleBackColor = true;
		this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
		// 
		// portLabel
		// 
		this.portLabel.AutoSize = true;
		this.portLabel.BackColor = System.Drawing.Color.Transparent;
		this.portLabel.ForeColor = System.Drawing.Color.White;
		this.portLabel.Location = new System.Drawing.Point(0, 17);
		this.portLabel.Name = "portLabel";
		this.portLabel.Size = new System.Drawing.Size(53, 12);
		this.portLabel.TabIndex = 47;
		this.portLabel.Text = "PLC端口:";
		// 
		// portComboBox
		// 
		this.portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.portComboBox.FormattingEnabled = true;
		this.portComboBox.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3"});
		this.portComboBox.Location = new System.Drawing.Point(65, 13);
		this.portComboBox.Name = "portComboBox";
		this.portComboBox.Size = new System.Drawing.Size(121, 20);
		this.portComboBox.TabIndex = 46;
		this.portComboBox.SelectedIndexChanged += new System.EventHandler(this.portComboBox_SelectedIndexChanged);
		// 
		// modeComboBox
		// 
		this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.modeComboBox.FormattingEnabled = true;
		this.modeComboBox.Items.AddRange(new object[] {
            "RS-232",
            "RS-422"});
		this.modeComboBox.Location = new System.Drawing.Point(65, 163);
		this.modeComboBox.Name = "modeComboBox";
		this.modeComboBox.Size = new System.Drawing.Size(121, 20);
		this.modeComboBox.TabIndex = 45;
		// 
		// stopBitsComboBox
		// 
		this.stopBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.stopBitsComboBox.FormattingEnabled = true;
		this.stopBitsComboBox.Items.AddRange(new object[] {
            "10",
            "11"});
		this.stopBitsComboBox.Location = new System.Drawing.Point(65, 133);
		this.stopBitsComboBox.Name = "stopBitsComboBox";
		this.stopBitsComboBox.Size = new System.Drawing.Size(121, 20);
		this.stopBitsComboBox.TabIndex = 44;
		// 
		// parityComboBox
		// 
		this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.parityComboBox.FormattingEnabled = true;
		this.parityComboBox.Items.AddRange(new object[] {
            "NoParity",
            "EvenParity",
            "OddParity"});
		this.parityComboBox.Location = new System.Drawing.Point(65, 103);
		this.parityComboBox.Name = "parityComboBox";
		this.parityComboBox.Size = new System.Drawing.Size(121, 20);
		this.parityComboBox.TabIndex = 43;
		// 
		// dataBitsComboBox
		// 
		this.dataBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.dataBitsComboBox.FormattingEnabled = true;
		this.dataBitsComboBox.Items.AddRange(new object[] {
            "7",
            "8"});
		this.dataBitsComboBox.Location = new System.Drawing.Point(65, 73);
		this.dataBitsComboBox.Name = "dataBitsComboBox";
		this.dataBitsComboBox.Size = new System.Drawing.Size(121, 20);
		this.dataBitsComboBox.TabIndex = 42;
		// 
		// modeLabel
		// 
		this.modeLabel.AutoSize = true;
		this.modeLabel.BackColor = System.Drawing.Color.Transparent;
		this.modeLabel.ForeColor = System.Drawing.Color.White;
		this.modeLabel.Location = new System.Drawing.Point(0, 167);
		this.modeLabel.Name = "modeLabel";
		this.modeLabel.Size = new System.Drawing.Size(59, 12);
		this.modeLabel.TabIndex = 41;
		this.modeLabel.Text = "物理模式：";
		// 
		// baudLabel
		// 
		this.baudLabel.AutoSize = true;
		this.baudLabel.BackColor = System.Drawing.Color.Transparent;
		this.baudLabel.ForeColor = System.Drawing.Color.White;
		this.baudLabel.Location = new System.Drawing.Point(0, 47);
		this.baudLabel.Name = "baudLabel";
		this.baudLabel.Size = new System.Drawing.Size(41, 12);
		this.baudLabel.TabIndex = 40;
		this.baudLabel.Text = "波特率";
		// 
		// baudComboBox
		// 
		this.baudComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.baudComboBox.FormattingEnabled = true;
		this.baudComboBox.Items.AddRange(new object[] {
            "",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
		this.baudComboBox.Location = new System.Drawing.Point(65, 43);
		this.baudComboBox.Name = "baudComboBox";
		this.baudComboBox.Size = new System.Drawing.Size(121, 20);
		this.baudComboBox.TabIndex = 39;
		// 
		// stopBitsLabel
		// 
		this.stopBitsLabel.AutoSize = true;
		this.stopBitsLabel.BackColor = System.Drawing.Color.Transparent;
		this.stopBitsLabel.ForeColor = System.Drawing.Color.White;
		this.stopBitsLabel.Location = new System.Drawing.Point(0, 137);
		this.stopBitsLabel.Name = "stopBitsLabel";
		this.stopBitsLabel.Size = new System.Drawing.Size(41, 12);
		this.stopBitsLabel.TabIndex = 38;
		this.stopBitsLabel.Text = "停止位";
		// 
		// parityLabel
		// 
		this.parityLabel.AutoSize = true;
		this.parityLabel.BackColor = System.Drawing.Color.Transparent;
		this.parityLabel.ForeColor = System.Drawing.Color.White;
		this.parityLabel.Location = new System.Drawing.Point(0, 107);
		this.parityLabel.Name = "parityLabel";
		this.parityLabel.Size = new System.Drawing.Size(41, 12);
		this.parityLabel.TabIndex = 37;
		this.parityLabel.Text = "校验位";
		// 
		// dataBitsLabel
		// 
		this.dataBitsLabel.AutoSize = true;
		this.dataBitsLabel.BackColor = System.Drawing.Color.Transparent;
		this.dataBitsLabel.ForeColor = System.Drawing.Color.White;
		this.dataBitsLabel.Location = new System.Drawing.Point(0, 77);
		this.dataBitsLabel.Name = "dataBitsLabel";
		this.dataBitsLabel.Size = new System.Drawing.Size(41, 12);
		this.dataBitsLabel.TabIndex = 36;
		this.dataBitsLabel.Text = "数据位";
		// 
		// ipPortLabel
		// 
		this.ipPortLabel.AutoSize = true;
		this.ipPortLabel.BackColor = System.Drawing.Color.Transparent;
		this.ipPortLabel.ForeColor = System.Drawing.Color.White;
		this.ipPortLabel.Location = new System.Drawing.Point(17, 96);
		this.ipPortLabel.Name = "ipPortLabel";
		this.ipPortLabel.Size = new System.Drawing.Size(29, 12);
		this.ipPortLabel.TabIndex = 35;
		this.ipPortLabel.Text = "端口";
		// 
		// ipLabel
		// 
		this.ipLabel.AutoSize = true;
		this.ipLabel.BackColor = System.Drawing.Color.Transparent;
		this.ipLabel.ForeColor = System.Drawing.Color.White;
		this.ipLabel.Location = new System.Drawing.Point(17, 69);
		this.ipLabel.Name = "ipLabel";
		this.ipLabel.Size = new System.Drawing.Size(17, 12);
		this.ipLabel.TabIndex = 34;
		this.ipLabel.Text = "IP";
		// 
		// ipPortTextBox
		// 
		this.ipPortTextBox.Location = new System.Drawing.Point(58, 92);
		this.ipPortTextBox.Name = "ipPortTextBox";
		this.ipPortTextBox.Size = new System.Drawing.Size(100, 21);
		this.ipPortTextBox.TabIndex = 33;
		this.ipPortTextBox.Text = "502";
		// 
		// ipTextBox
		// 
		this.ipTextBox.Location = new System.Drawing.Point(58, 65);
		this.ipTextBox.Name = "ipTextBox";
		this.ipTextBox.Size = new System.Drawing.Size(100, 21);
		this.ipTextBox.TabIndex = 32;
		this.ipTextBox.Text = "192.168.1.3";
		// 
		// reconnectButton
		// 
		this.reconnectButton.Location = new System.Drawing.Point(17, 127);
		this.reconnectButton.Name = "reconnectButton";
		this.reconnectButton.Size = new System.Drawing.Size(75, 28);
		this.reconnectButton.TabIndex = 49;
		this.reconnectButton.Text = "重连";
		this.reconnectButton.UseVisualStyleBackColor = true;
		this.reconnectButton.Click += new System.EventHandler(this.reconnectButton_Click);
		// 
		// saveButton
		// 
		this.saveButton.Location = new System.Drawing.Point(128, 127);
		this.saveButton.Name = "saveButton";
		this.saveButton.Size = new System.Drawing.Size(75, 28);
		this.saveButton.TabIndex = 50;
		this.saveButton.Text = "保存";
		this.saveButton.UseVisualStyleBackColor = true;
		this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
		// 
		// logTextBox
		// 
		this.logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.logTextBox.Location = new System.Drawing.Point(226, 3);
		this.logTextBox.Multiline = true;
		this.logTextBox.Name = "logTextBox";
		this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.logTextBox.Size = new System.Drawing.Size(353, 459);
		this.logTextBox.TabIndex = 51;
		// 
		// enabledCheckBox
		// 
		this.enabledCheckBox.AutoSize = true;
		this.enabledCheckBox.ForeColor = System.Drawing.Color.White;
		this.enabledCheckBox.Location = new System.Drawing.Point(19, 13);
		this.enabledCheckBox.Name = "enabledCheckBox";
		this.enabledCheckBox.Size = new System.Drawing.Size(48, 16);
		this.enabledCheckBox.TabIndex = 52;
		this.enabledCheckBox.Text = "启用";
		this.enabledCheckBox.UseVisualStyleBackColor = true;
		// 
		// typeLabel
		// 
		this.typeLabel.AutoSize = true;
		this.typeLabel.BackColor = System.Drawing.Color.Transparent;
		this.typeLabel.ForeColor = System.Drawing.Color.White;
		this.typeLabel.Location = new System.Drawing.Point(17, 40);
		this.typeLabel.Name = "typeLabel";
		this.typeLabel.Size = new System.Drawing.Size(29, 12);
		this.typeLabel.TabIndex = 54;
		this.typeLabel.Text = "类型";
		// 
		// typeComboBox
		// 
		this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.typeComboBox.FormattingEnabled = true;
		this.typeComboBox.Items.AddRange(new object[] {
            "服务端",
            "客户端"});
		this.typeComboBox.Location = new System.Drawing.Point(58, 37);
		this.typeComboBox.Name = "typeComboBox";
		this.typeComboBox.Size = new System.Drawing.Size(121, 20);
		this.typeComboBox.TabIndex = 53;
		this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
		// 
		// penetrateComboBox
		// 
		this.penetrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.penetrateComboBox.FormattingEnabled = true;
		this.penetrateComboBox.Items.AddRange(new object[] {
            "",
            "打印机",
            "磅头",
            "扫描抢",
            "其他",
            "远程下发"});
		this.penetrateComboBox.Location = new System.Drawing.Point(65, 193);
		this.penetrateComboBox.Name = "penetrateComboBox";
		this.penetrateComboBox.Size = new System.Drawing.Size(121, 20);
		this.penetrateComboBox.TabIndex = 56;
		// 
		// penetrateLabel
		// 
		this.penetrateLabel.AutoSize = true;
		this.penetrateLabel.BackColor = System.Drawing.Color.Transparent;
		this.penetrateLabel.ForeColor = System.Drawing.Color.White;
		this.penetrateLabel.Location = new System.Drawing.Point(0, 197);
		this.penetrateLabel.Name = "penetrateLabel";
		this.penetrateLabel.Size = new System.Drawing.Size(53, 12);
		this.penetrateLabel.TabIndex = 55;
		this.penetrateLabel.Text = "透传功能";
		// 
		// tabControl
		// 
		this.tabControl.Controls.Add(this.plcTabPage);
		this.tabControl.Controls.Add(this.productTabPage);
		this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabControl.Location = new System.Drawing.Point(0, 0);
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new System.Drawing.Size(590, 491);
		this.tabControl.TabIndex = 57;
		// 
		// plcTabPage
		// 
		this.plcTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
		this.plcTabPage.Controls.Add(this.logTextBox);
		this.plcTabPage.Controls.Add(this.plcPanel);
		this.plcTabPage.Location = new System.Drawing.Point(4, 22);
		this.plcTabPage.Name = "plcTabPage";
		this.plcTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.plcTabPage.Size = new System.Drawing.Size(582, 465);
		this.plcTabPage.TabIndex = 0;
		this.plcTabPage.Text = "PLC配置";
		// 
		// plcPanel
		// 
		this.plcPanel.Controls.Add(this.serialPanel);
		this.plcPanel.Controls.Add(this.enabledCheckBox);
		this.plcPanel.Controls.Add(this.ipTextBox);
		this.plcPanel.Controls.Add(this.ipPortTextBox);
		this.plcPanel.Controls.Add(this.typeLabel);
		this.plcPanel.Controls.Add(this.ipLabel);
		this.plcPanel.Controls.Add(this.typeComboBox);
		this.plcPanel.Controls.Add(this.ipPortLabel);
		this.plcPanel.Controls.Add(this.saveButton);
		this.plcPanel.Controls.Add(this.reconnectButton);
		this.plcPanel.Dock = System.Windows.Forms.DockStyle.Left;
		this.plcPanel.Location = new System.Drawing.Point(3, 3);
		this.plcPanel.Name = "plcPanel";
		this.plcPanel.Size = new System.Drawing.Size(223, 459);
		this.plcPanel.TabIndex = 58;
		// 
		// serialPanel
		// 
		this.serialPanel.Controls.Add(this.portComboBox);
		this.serialPanel.Controls.Add(this.stopBitsComboBox);
		this.serialPanel.Controls.Add(this.penetrateComboBox);
		this.serialPanel.Controls.Add(this.parityComboBox);
		this.serialPanel.Controls.Add(this.modeComboBox);
		this.serialPanel.Controls.Add(this.penetrateLabel);
		this.serialPanel.Controls.Add(this.dataBitsComboBox);
		this.serialPanel.Controls.Add(this.modeLabel);
		this.serialPanel.Controls.Add(this.portLabel);
		this.serialPanel.Controls.Add(this.baudLabel);
		this.serialPanel.Controls.Add(this.writeButton);
		this.serialPanel.Controls.Add(this.baudComboBox);
		this.serialPanel.Controls.Add(this.dataBitsLabel);
		this.serialPanel.Controls.Add(this.stopBitsLabel);
		this.serialPanel.Controls.Add(this.parityLabel);
		this.serialPanel.Location = new System.Drawing.Point(17, 162);
		this.serialPanel.Name = "serialPanel";
		this.serialPanel.Size = new System.Drawing.Size(195, 267);
		this.serialPanel.TabIndex = 57;
		// 
		// productTabPage
		// 
		this.productTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
		this.productTabPage.Controls.Add(this.productTableLayoutPanel);
		this.productTabPage.Controls.Add(this.bottomPanel);
		this.productTabPage.Location = new System.Drawing.Point(4, 22);
		this.productTabPage.Name = "productTabPage";
		this.productTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.productTabPage.Size = new System.Drawing.Size(582, 465);
		this.productTabPage.TabIndex = 1;
		this.productTabPage.Text = "产品配置";
		// 
		// productTableLayoutPanel
		// 
		this.productTableLayoutPanel.ColumnCount = 2;
		this.productTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.79167F));
		this.productTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80.20834F));
		this.productTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.productTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
		this.productTableLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
		this.productTableLayoutPanel.Name = "productTableLayoutPanel";
		this.productTableLayoutPanel.RowCount = 1;
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 415F));
		this.productTableLayoutPanel.Size = new System.Drawing.Size(576, 401);
		this.productTableLayoutPanel.TabIndex = 80;
		// 
		// bottomPanel
		// 
		this.bottomPanel.Controls.Add(this.dispatchButton);
		this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.bottomPanel.Location = new System.Drawing.Point(3, 404);
		this.bottomPanel.Name = "bottomPanel";
		this.bottomPanel.Size = new System.Drawing.Size(576, 58);
		this.bottomPanel.TabIndex = 81;
		// 
		// dispatchButton
		// 
		this.dispatchButton.Location = new System.Drawing.Point(342, 13);
		this.dispatchButton.Name = "dispatchButton";
		this.dispatchButton.Size = new System.Drawing.Size(77, 34);
		this.dispatchButton.TabIndex = 79;
		this.dispatchButton.Text = "下发";
		this.dispatchButton.UseVisualStyleBackColor = true;
		this.dispatchButton.Click += new System.EventHandler(this.dispatchButton_Click);
		// 
		// PlcSettingsForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
		this.ClientSize = new System.Drawing.Size(590, 491);
		this.Controls.Add(this.tabControl);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.KeyPreview = true;
		this.Name = "PLC";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "PLC";
		this.Load += new System.EventHandler(this.PlcSettingsForm_Load);
		this.tabControl.ResumeLayout(false);
		this.plcTabPage.ResumeLayout(false);
		this.plcTabPage.PerformLayout();
		this.plcPanel.ResumeLayout(false);
		this.plcPanel.PerformLayout();
		this.serialPanel.ResumeLayout(false);
		this.serialPanel.PerformLayout();
		this.productTabPage.ResumeLayout(false);
		this.bottomPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	#endregion

	private System.Windows.Forms.Button writeButton;

	private System.Windows.Forms.Label portLabel;

	private System.Windows.Forms.ComboBox portComboBox;

	private System.Windows.Forms.ComboBox modeComboBox;

	private System.Windows.Forms.ComboBox stopBitsComboBox;

	private System.Windows.Forms.ComboBox parityComboBox;

	private System.Windows.Forms.ComboBox dataBitsComboBox;

	private System.Windows.Forms.Label modeLabel;

	private System.Windows.Forms.Label baudLabel;

	private System.Windows.Forms.ComboBox baudComboBox;

	private System.Windows.Forms.Label stopBitsLabel;

	private System.Windows.Forms.Label parityLabel;

	private System.Windows.Forms.Label dataBitsLabel;

	private System.Windows.Forms.Label ipPortLabel;

	private System.Windows.Forms.Label ipLabel;

	private System.Windows.Forms.TextBox ipPortTextBox;

	private System.Windows.Forms.TextBox ipTextBox;

	private System.Windows.Forms.Button reconnectButton;

	private System.Windows.Forms.Button saveButton;

	private System.Windows.Forms.CheckBox enabledCheckBox;

	private System.Windows.Forms.Label typeLabel;

	private System.Windows.Forms.ComboBox typeComboBox;

	public System.Windows.Forms.TextBox logTextBox;

	private System.Windows.Forms.ComboBox penetrateComboBox;

	private System.Windows.Forms.Label penetrateLabel;

	private System.Windows.Forms.TabControl tabControl;

	private System.Windows.Forms.TabPage plcTabPage;

	private System.Windows.Forms.TabPage productTabPage;

	private System.Windows.Forms.Button dispatchButton;

	private System.Windows.Forms.Panel serialPanel;

	private System.Windows.Forms.TableLayoutPanel productTableLayoutPanel;

	private System.Windows.Forms.Panel plcPanel;

	private System.Windows.Forms.Panel bottomPanel;
}
