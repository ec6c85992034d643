using System.Windows.Forms;

partial class DeviceLedSettingsForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ListView listView1;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private Label label1;
    private Label label2;
    private TextBox textBoxScreenWidth;
    private TextBox textBoxScreenHeight;
    private PictureBox pictureBox1;
    private Button btnShowPreview;
    private Button btnForeColorA;
    private Button btbBackColorA;
    private TextBox textBoxScreenName;
    private CheckBox checkBoxEnable;
    private Label lblLedIP;
    private TextBox textBoxIP;
    private Label label6;
    private Label label4;
    private ComboBox comboBoxLED;
    private Label label5;
    private Label lblLedBaud;
    private ComboBox comboBoxBaud;
    private Label lblLedCom;
    private ComboBox comboBoxPort;
    private Label label15;
    private GroupBox groupBox3;
    private GroupBox groupBox4;
    private TextBox textBoxStep1Color;
    private Label label23;
    private ComboBox comboBoxFontSize;
    private GroupBox groupBox5;
    private TextBox textBoxStep2Color;
    private TabControl tabControl1;
    private CheckBox cbxAllStep;
    private CheckBox chkSendType;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceLedSettingsForm));
        this.listView1 = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.comboBoxBaud = new System.Windows.Forms.ComboBox();
        this.lblLedBaud = new System.Windows.Forms.Label();
        this.comboBoxPort = new System.Windows.Forms.ComboBox();
        this.lblLedCom = new System.Windows.Forms.Label();
        this.comboBoxLED = new System.Windows.Forms.ComboBox();
        this.label5 = new System.Windows.Forms.Label();
        this.checkBoxEnable = new System.Windows.Forms.CheckBox();
        this.lblLedIP = new System.Windows.Forms.Label();
        this.textBoxIP = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.textBoxScreenHeight = new System.Windows.Forms.TextBox();
        this.textBoxScreenWidth = new System.Windows.Forms.TextBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.btnShowPreview = new System.Windows.Forms.Button();
        this.btnForeColorA = new System.Windows.Forms.Button();
        this.btbBackColorA = new System.Windows.Forms.Button();
        this.textBoxScreenName = new System.Windows.Forms.TextBox();
        this.label23 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.chkSendType = new System.Windows.Forms.CheckBox();
        this.cbxAllStep = new System.Windows.Forms.CheckBox();
        this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.textBoxStep1Color = new System.Windows.Forms.TextBox();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.textBoxStep2Color = new System.Windows.Forms.TextBox();
        this.groupBox6 = new System.Windows.Forms.GroupBox();
        this.textBoxStep3Color = new System.Windows.Forms.TextBox();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.groupBox3.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.groupBox6.SuspendLayout();
        this.SuspendLayout();
        // 
        // listView1
        // 
        this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2});
        this.listView1.FullRowSelect = true;
        this.listView1.HideSelection = false;
        this.listView1.Location = new System.Drawing.Point(442, 88);
        this.listView1.Name = "listView1";
        this.listView1.Size = new System.Drawing.Size(216, 534);
        this.listView1.TabIndex = 16;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.View = System.Windows.Forms.View.Details;
        this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "要素名称";
        this.columnHeader1.Width = 68;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "替代变量";
        this.columnHeader2.Width = 105;
        // 
        // comboBoxBaud
        // 
        this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxBaud.FormattingEnabled = true;
        this.comboBoxBaud.Items.AddRange(new object[] {
        "128000",
        "115200",
        "76800",
        "57600",
        "56000",
        "38400",
        "19200",
        "9600",
        "4800"});
        this.comboBoxBaud.Location = new System.Drawing.Point(194, 85);
        this.comboBoxBaud.Margin = new System.Windows.Forms.Padding(2);
        this.comboBoxBaud.Name = "comboBoxBaud";
        this.comboBoxBaud.Size = new System.Drawing.Size(70, 20);
        this.comboBoxBaud.TabIndex = 42;
        // 
        // lblLedBaud
        // 
        this.lblLedBaud.AutoSize = true;
        this.lblLedBaud.Location = new System.Drawing.Point(150, 90);
        this.lblLedBaud.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblLedBaud.Name = "label13";
        this.lblLedBaud.Size = new System.Drawing.Size(41, 12);
        this.lblLedBaud.TabIndex = 41;
        this.lblLedBaud.Text = "Baud:";
        // 
        // comboBoxPort
        // 
        this.comboBoxPort.FormattingEnabled = true;
        this.comboBoxPort.Location = new System.Drawing.Point(62, 87);
        this.comboBoxPort.Margin = new System.Windows.Forms.Padding(2);
        this.comboBoxPort.Name = "comboBoxPort";
        this.comboBoxPort.Size = new System.Drawing.Size(80, 20);
        this.comboBoxPort.TabIndex = 40;
        this.comboBoxPort.DropDown += new System.EventHandler(this.comboBoxPort_DropDown);
        // 
        // lblLedCom
        // 
        this.lblLedCom.AutoSize = true;
        this.lblLedCom.Location = new System.Drawing.Point(23, 91);
        this.lblLedCom.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblLedCom.Name = "label14";
        this.lblLedCom.Size = new System.Drawing.Size(29, 12);
        this.lblLedCom.TabIndex = 39;
        this.lblLedCom.Text = "Port:";
        // 
        // comboBoxLED
        // 
        this.comboBoxLED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxLED.FormattingEnabled = true;
        this.comboBoxLED.Items.AddRange(new object[] {
        "立关",
        "康德8000",
        "恒信926",
        "信控咨询",
        "深圳赛思特",
        "鑫凯世联",
        "恒信WiSE_LC_TC"});
        this.comboBoxLED.Location = new System.Drawing.Point(115, 17);
        this.comboBoxLED.Name = "comboBoxLED";
        this.comboBoxLED.Size = new System.Drawing.Size(104, 20);
        this.comboBoxLED.TabIndex = 38;
        this.comboBoxLED.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(80, 23);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(29, 12);
        this.label5.TabIndex = 37;
        this.label5.Text = "类型";
        // 
        // checkBoxEnable
        // 
        this.checkBoxEnable.AutoSize = true;
        this.checkBoxEnable.Location = new System.Drawing.Point(26, 22);
        this.checkBoxEnable.Name = "checkBoxEnable";
        this.checkBoxEnable.Size = new System.Drawing.Size(48, 16);
        this.checkBoxEnable.TabIndex = 36;
        this.checkBoxEnable.Text = "启用";
        this.checkBoxEnable.UseVisualStyleBackColor = true;
        // 
        // lblLedIP
        // 
        this.lblLedIP.AutoSize = true;
        this.lblLedIP.Location = new System.Drawing.Point(16, 91);
        this.lblLedIP.Name = "label3";
        this.lblLedIP.Size = new System.Drawing.Size(41, 12);
        this.lblLedIP.TabIndex = 35;
        this.lblLedIP.Text = "IP地址";
        // 
        // textBoxIP
        // 
        this.textBoxIP.Location = new System.Drawing.Point(64, 86);
        this.textBoxIP.Name = "textBoxIP";
        this.textBoxIP.Size = new System.Drawing.Size(128, 21);
        this.textBoxIP.TabIndex = 34;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(24, 56);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(29, 12);
        this.label6.TabIndex = 33;
        this.label6.Text = "宽度";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(163, 57);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(29, 12);
        this.label1.TabIndex = 32;
        this.label1.Text = "高度";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.ForeColor = System.Drawing.Color.White;
        this.label2.Location = new System.Drawing.Point(712, 317);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(227, 12);
        this.label2.TabIndex = 48;
        this.label2.Text = "分区/颜色/滚动及显示内容，备注信息/速度";
        // 
        // textBoxScreenHeight
        // 
        this.textBoxScreenHeight.Location = new System.Drawing.Point(195, 52);
        this.textBoxScreenHeight.Name = "textBoxScreenHeight";
        this.textBoxScreenHeight.Size = new System.Drawing.Size(80, 21);
        this.textBoxScreenHeight.TabIndex = 27;
        this.textBoxScreenHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
        // 
        // textBoxScreenWidth
        // 
        this.textBoxScreenWidth.Location = new System.Drawing.Point(63, 52);
        this.textBoxScreenWidth.Name = "textBoxScreenWidth";
        this.textBoxScreenWidth.Size = new System.Drawing.Size(80, 21);
        this.textBoxScreenWidth.TabIndex = 26;
        this.textBoxScreenWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = System.Drawing.Color.Black;
        this.pictureBox1.Location = new System.Drawing.Point(677, 88);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(288, 257);
        this.pictureBox1.TabIndex = 43;
        this.pictureBox1.TabStop = false;
        // 
        // btnShowPreview
        // 
        this.btnShowPreview.ForeColor = System.Drawing.Color.Black;
        this.btnShowPreview.Location = new System.Drawing.Point(759, 358);
        this.btnShowPreview.Name = "btnShowPreview";
        this.btnShowPreview.Size = new System.Drawing.Size(120, 23);
        this.btnShowPreview.TabIndex = 44;
        this.btnShowPreview.Text = "显示预览";
        this.btnShowPreview.UseVisualStyleBackColor = true;
        this.btnShowPreview.Click += new System.EventHandler(this.btnShowPreview_Click);
        // 
        // btnForeColorA
        // 
        this.btnForeColorA.ForeColor = System.Drawing.Color.Black;
        this.btnForeColorA.Location = new System.Drawing.Point(759, 444);
        this.btnForeColorA.Name = "btnForeColorA";
        this.btnForeColorA.Size = new System.Drawing.Size(120, 23);
        this.btnForeColorA.TabIndex = 45;
        this.btnForeColorA.Text = "立即下发";
        this.btnForeColorA.UseVisualStyleBackColor = true;
        this.btnForeColorA.Click += new System.EventHandler(this.btbBackColorA_Click);
        // 
        // btbBackColorA
        // 
        this.btbBackColorA.ForeColor = System.Drawing.Color.Black;
        this.btbBackColorA.Location = new System.Drawing.Point(759, 401);
        this.btbBackColorA.Name = "btbBackColorA";
        this.btbBackColorA.Size = new System.Drawing.Size(120, 23);
        this.btbBackColorA.TabIndex = 46;
        this.btbBackColorA.Text = "保存修改";
        this.btbBackColorA.UseVisualStyleBackColor = true;
        this.btbBackColorA.Click += new System.EventHandler(this.btnForeColorA_Click);
        // 
        // textBoxScreenName
        // 
        this.textBoxScreenName.Location = new System.Drawing.Point(277, 17);
        this.textBoxScreenName.Name = "textBoxScreenName";
        this.textBoxScreenName.Size = new System.Drawing.Size(120, 21);
        this.textBoxScreenName.TabIndex = 47;
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Location = new System.Drawing.Point(225, 22);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(47, 12);
        this.label23.TabIndex = 51;
        this.label23.Text = "屏幕名称";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.ForeColor = System.Drawing.Color.White;
        this.label4.Location = new System.Drawing.Point(489, 23);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(113, 12);
        this.label4.TabIndex = 50;
        this.label4.Text = "快捷要素, 双击插入";
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Location = new System.Drawing.Point(285, 57);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(53, 12);
        this.label15.TabIndex = 32;
        this.label15.Text = "字体大小";
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.chkSendType);
        this.groupBox3.Controls.Add(this.cbxAllStep);
        this.groupBox3.Controls.Add(this.comboBoxBaud);
        this.groupBox3.Controls.Add(this.lblLedBaud);
        this.groupBox3.Controls.Add(this.checkBoxEnable);
        this.groupBox3.Controls.Add(this.textBoxScreenWidth);
        this.groupBox3.Controls.Add(this.comboBoxPort);
        this.groupBox3.Controls.Add(this.textBoxScreenHeight);
        this.groupBox3.Controls.Add(this.lblLedCom);
        this.groupBox3.Controls.Add(this.label15);
        this.groupBox3.Controls.Add(this.label1);
        this.groupBox3.Controls.Add(this.comboBoxFontSize);
        this.groupBox3.Controls.Add(this.comboBoxLED);
        this.groupBox3.Controls.Add(this.label5);
        this.groupBox3.Controls.Add(this.label23);
        this.groupBox3.Controls.Add(this.label6);
        this.groupBox3.Controls.Add(this.lblLedIP);
        this.groupBox3.Controls.Add(this.textBoxIP);
        this.groupBox3.Controls.Add(this.textBoxScreenName);
        this.groupBox3.Location = new System.Drawing.Point(13, 48);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(410, 129);
        this.groupBox3.TabIndex = 65;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "屏幕属性";
        // 
        // chkSendType
        // 
        this.chkSendType.AutoSize = true;
        this.chkSendType.Location = new System.Drawing.Point(278, 91);
        this.chkSendType.Name = "chkSendType";
        this.chkSendType.Size = new System.Drawing.Size(60, 16);
        this.chkSendType.TabIndex = 52;
        this.chkSendType.Text = "高级模式";
        this.chkSendType.UseVisualStyleBackColor = true;
        // 
        // cbxAllStep
        // 
        this.cbxAllStep.AutoSize = true;
        this.cbxAllStep.Location = new System.Drawing.Point(349, 91);
        this.cbxAllStep.Name = "cbxAllStep";
        this.cbxAllStep.Size = new System.Drawing.Size(48, 16);
        this.cbxAllStep.TabIndex = 52;
        this.cbxAllStep.Text = "全站";
        this.cbxAllStep.UseVisualStyleBackColor = true;
        // 
        // comboBoxFontSize
        // 
        this.comboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxFontSize.FormattingEnabled = true;
        this.comboBoxFontSize.Items.AddRange(new object[] {
        "12",
        "14",
        "16",
        "18",
        "21",
        "24",
        "32",
        "36",
        "42",
        "48",
        "56",
        "64"});
        this.comboBoxFontSize.Location = new System.Drawing.Point(342, 54);
        this.comboBoxFontSize.Name = "comboBoxFontSize";
        this.comboBoxFontSize.Size = new System.Drawing.Size(55, 20);
        this.comboBoxFontSize.TabIndex = 38;
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.textBoxStep1Color);
        this.groupBox4.Location = new System.Drawing.Point(13, 193);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Size = new System.Drawing.Size(410, 131);
        this.groupBox4.TabIndex = 67;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "分区1";
        // 
        // textBoxStep1Color
        // 
        this.textBoxStep1Color.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.textBoxStep1Color.Location = new System.Drawing.Point(18, 20);
        this.textBoxStep1Color.Multiline = true;
        this.textBoxStep1Color.Name = "textBoxStep1Color";
        this.textBoxStep1Color.Size = new System.Drawing.Size(379, 96);
        this.textBoxStep1Color.TabIndex = 68;
        this.textBoxStep1Color.Text = "欢迎光临";
        this.textBoxStep1Color.Click += new System.EventHandler(this.Control_Enter);
        this.textBoxStep1Color.Leave += new System.EventHandler(this.Control_Leave);
        // 
        // groupBox5
        // 
        this.groupBox5.Controls.Add(this.textBoxStep2Color);
        this.groupBox5.Location = new System.Drawing.Point(13, 341);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.Size = new System.Drawing.Size(410, 131);
        this.groupBox5.TabIndex = 68;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = "分区2";
        // 
        // textBoxStep2Color
        // 
        this.textBoxStep2Color.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.textBoxStep2Color.Location = new System.Drawing.Point(18, 20);
        this.textBoxStep2Color.Multiline = true;
        this.textBoxStep2Color.Name = "textBoxStep2Color";
        this.textBoxStep2Color.Size = new System.Drawing.Size(379, 96);
        this.textBoxStep2Color.TabIndex = 68;
        this.textBoxStep2Color.Text = "欢迎光临";
        this.textBoxStep2Color.Click += new System.EventHandler(this.Control_Enter);
        this.textBoxStep2Color.Leave += new System.EventHandler(this.Control_Leave);
        // 
        // groupBox6
        // 
        this.groupBox6.Controls.Add(this.textBoxStep3Color);
        this.groupBox6.Location = new System.Drawing.Point(13, 491);
        this.groupBox6.Name = "groupBox6";
        this.groupBox6.Size = new System.Drawing.Size(410, 131);
        this.groupBox6.TabIndex = 69;
        this.groupBox6.TabStop = false;
        this.groupBox6.Text = "分区3";
        // 
        // textBoxStep3Color
        // 
        this.textBoxStep3Color.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.textBoxStep3Color.Location = new System.Drawing.Point(18, 20);
        this.textBoxStep3Color.Multiline = true;
        this.textBoxStep3Color.Name = "textBoxStep3Color";
        this.textBoxStep3Color.Size = new System.Drawing.Size(379, 96);
        this.textBoxStep3Color.TabIndex = 68;
        this.textBoxStep3Color.Text = "欢迎光临";
        this.textBoxStep3Color.Click += new System.EventHandler(this.Control_Enter);
        this.textBoxStep3Color.Leave += new System.EventHandler(this.Control_Leave);
        // 
        // tabControl1
        // 
        this.tabControl1.ItemSize = new System.Drawing.Size(0, 30);
        this.tabControl1.Location = new System.Drawing.Point(13, 12);
        this.tabControl1.Multiline = true;
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(410, 30);
        this.tabControl1.TabIndex = 74;
        this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
        // 
        // DeviceLedSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.ClientSize = new System.Drawing.Size(984, 636);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.groupBox6);
        this.Controls.Add(this.groupBox5);
        this.Controls.Add(this.groupBox4);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.btbBackColorA);
        this.Controls.Add(this.btnForeColorA);
        this.Controls.Add(this.btnShowPreview);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.listView1);
        this.ForeColor = System.Drawing.Color.White;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "frmLEDControl";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "frmLEDControl";
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.groupBox6.ResumeLayout(false);
        this.groupBox6.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private GroupBox groupBox6;
    private TextBox textBoxStep3Color;
}
