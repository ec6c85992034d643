partial class ScaleSettingsForm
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
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.label4 = new System.Windows.Forms.Label();
        this.lbWeight = new System.Windows.Forms.Label();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.txtVerification = new System.Windows.Forms.TextBox();
        this.cmbMin = new System.Windows.Forms.ComboBox();
        this.label3 = new System.Windows.Forms.Label();
        this.txtMax = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.txtMin = new System.Windows.Forms.TextBox();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.richTestBox = new System.Windows.Forms.TextBox();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.richWeighingDataBox = new System.Windows.Forms.TextBox();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.btnTestCom = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.cmbModel = new System.Windows.Forms.ComboBox();
        this.chkHex = new System.Windows.Forms.CheckBox();
        this.cmbComNum = new System.Windows.Forms.ComboBox();
        this.cmbLeftCount = new System.Windows.Forms.ComboBox();
        this.cmbLeftStart = new System.Windows.Forms.ComboBox();
        this.chkUsed = new System.Windows.Forms.CheckBox();
        this.cmbStopBits = new System.Windows.Forms.ComboBox();
        this.label9 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.cmbParity = new System.Windows.Forms.ComboBox();
        this.label20 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.cmbdatabits = new System.Windows.Forms.ComboBox();
        this.label34 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.cmbBaudrate = new System.Windows.Forms.ComboBox();
        this.cmbdataorder = new System.Windows.Forms.ComboBox();
        this.label26 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.txt_decimal = new System.Windows.Forms.TextBox();
        this.txt_end = new System.Windows.Forms.TextBox();
        this.txtframe = new System.Windows.Forms.TextBox();
        this.txt_start = new System.Windows.Forms.TextBox();
        this.label32 = new System.Windows.Forms.Label();
        this.label27 = new System.Windows.Forms.Label();
        this.label29 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.label31 = new System.Windows.Forms.Label();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.btnCancelTest = new System.Windows.Forms.Button();
        this.btnAutoTest = new System.Windows.Forms.Button();
        this.tab_Port = new System.Windows.Forms.TabControl();
        this.groupBox1.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.tab_Port.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.label4);
        this.groupBox1.Controls.Add(this.lbWeight);
        this.groupBox1.Location = new System.Drawing.Point(10, 46);
        this.groupBox1.Name = StringResources.gwx(1031642910);
        this.groupBox1.Size = new System.Drawing.Size(412, 83);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringResources.gwx(1031642880);
        // 
        // label4
        // 
        this.label4.Font = new System.Drawing.Font(StringResources.gwx(1031643121), 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label4.Location = new System.Drawing.Point(335, 17);
        this.label4.Margin = new System.Windows.Forms.Padding(0);
        this.label4.Name = StringResources.gwx(1031643119);
        this.label4.Size = new System.Drawing.Size(74, 50);
        this.label4.TabIndex = 77;
        this.label4.Text = StringResources.gwx(1031699561);
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbWeight
        // 
        this.lbWeight.Font = new System.Drawing.Font(StringResources.gwx(1031643121), 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbWeight.Location = new System.Drawing.Point(35, 17);
        this.lbWeight.Margin = new System.Windows.Forms.Padding(0);
        this.lbWeight.Name = StringResources.gwx(1031639593);
        this.lbWeight.Size = new System.Drawing.Size(243, 50);
        this.lbWeight.TabIndex = 0;
        this.lbWeight.Text = StringResources.gwx(1031705540);
        this.lbWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tabControl
        // 
        this.tabControl.ItemSize = new System.Drawing.Size(0, 30);
        this.tabControl.Location = new System.Drawing.Point(10, 10);
        this.tabControl.Multiline = true;
        this.tabControl.Name = StringResources.gwx(1031721504);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(747, 30);
        this.tabControl.TabIndex = 73;
        this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_CurrentIndexChanged);
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.label5);
        this.groupBox3.Controls.Add(this.label6);
        this.groupBox3.Controls.Add(this.txtVerification);
        this.groupBox3.Controls.Add(this.cmbMin);
        this.groupBox3.Controls.Add(this.label3);
        this.groupBox3.Controls.Add(this.txtMax);
        this.groupBox3.Controls.Add(this.label2);
        this.groupBox3.Controls.Add(this.txtMin);
        this.groupBox3.Location = new System.Drawing.Point(436, 45);
        this.groupBox3.Name = StringResources.gwx(1031709091);
        this.groupBox3.Size = new System.Drawing.Size(321, 84);
        this.groupBox3.TabIndex = 81;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = StringResources.gwx(1031643101);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.ForeColor = System.Drawing.Color.Black;
        this.label5.Location = new System.Drawing.Point(20, 26);
        this.label5.Name = StringResources.gwx(1031708899);
        this.label5.Size = new System.Drawing.Size(53, 12);
        this.label5.TabIndex = 78;
        this.label5.Text = StringResources.gwx(1031636803);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.ForeColor = System.Drawing.Color.Black;
        this.label6.Location = new System.Drawing.Point(20, 54);
        this.label6.Name = StringResources.gwx(1031567536);
        this.label6.Size = new System.Drawing.Size(53, 12);
        this.label6.TabIndex = 78;
        this.label6.Text = StringResources.gwx(1031567504);
        // 
        // txtVerification
        // 
        this.txtVerification.Location = new System.Drawing.Point(83, 50);
        this.txtVerification.Name = StringResources.gwx(1031643082);
        this.txtVerification.Size = new System.Drawing.Size(66, 21);
        this.txtVerification.TabIndex = 75;
        this.txtVerification.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMainSub_KeyPress);
        // 
        // cmbMin
        // 
        this.cmbMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbMin.FormattingEnabled = true;
        this.cmbMin.Items.AddRange(new object[] {
        StringResources.gwx(1031699561),
        StringResources.gwx(1031704896)});
        this.cmbMin.Location = new System.Drawing.Point(82, 21);
        this.cmbMin.Name = StringResources.gwx(1031643048);
        this.cmbMin.Size = new System.Drawing.Size(69, 20);
        this.cmbMin.TabIndex = 76;
        this.cmbMin.SelectedIndexChanged += new System.EventHandler(this.unitOption_Changed);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.ForeColor = System.Drawing.Color.Black;
        this.label3.Location = new System.Drawing.Point(159, 54);
        this.label3.Name = StringResources.gwx(1031567489);
        this.label3.Size = new System.Drawing.Size(53, 12);
        this.label3.TabIndex = 77;
        this.label3.Text = StringResources.gwx(1031670680);
        // 
        // txtMax
        // 
        this.txtMax.Location = new System.Drawing.Point(222, 21);
        this.txtMax.Name = StringResources.gwx(1031643047);
        this.txtMax.Size = new System.Drawing.Size(78, 21);
        this.txtMax.TabIndex = 73;
        this.txtMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMainSub_KeyPress);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.ForeColor = System.Drawing.Color.Black;
        this.label2.Location = new System.Drawing.Point(160, 25);
        this.label2.Name = StringResources.gwx(1031636842);
        this.label2.Size = new System.Drawing.Size(53, 12);
        this.label2.TabIndex = 76;
        this.label2.Text = StringResources.gwx(1031670394);
        // 
        // txtMin
        // 
        this.txtMin.Location = new System.Drawing.Point(222, 51);
        this.txtMin.Name = StringResources.gwx(1031643018);
        this.txtMin.Size = new System.Drawing.Size(78, 21);
        this.txtMin.TabIndex = 74;
        this.txtMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMainSub_KeyPress);
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.richTestBox);
        this.groupBox4.Location = new System.Drawing.Point(10, 356);
        this.groupBox4.Name = StringResources.gwx(1031642741);
        this.groupBox4.Size = new System.Drawing.Size(370, 237);
        this.groupBox4.TabIndex = 92;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = StringResources.gwx(1031642722);
        // 
        // richTestBox
        // 
        this.richTestBox.Location = new System.Drawing.Point(10, 20);
        this.richTestBox.Multiline = true;
        this.richTestBox.Name = StringResources.gwx(1031642707);
        this.richTestBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
        this.richTestBox.Size = new System.Drawing.Size(350, 200);
        this.richTestBox.TabIndex = 72;
        // 
        // groupBox5
        // 
        this.groupBox5.Controls.Add(this.richWeighingDataBox);
        this.groupBox5.Location = new System.Drawing.Point(398, 356);
        this.groupBox5.Name = StringResources.gwx(1031642691);
        this.groupBox5.Size = new System.Drawing.Size(370, 237);
        this.groupBox5.TabIndex = 91;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = StringResources.gwx(1031642672);
        // 
        // richWeighingDataBox
        // 
        this.richWeighingDataBox.Location = new System.Drawing.Point(10, 20);
        this.richWeighingDataBox.Multiline = true;
        this.richWeighingDataBox.Name = StringResources.gwx(1031642657);
        this.richWeighingDataBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
        this.richWeighingDataBox.Size = new System.Drawing.Size(350, 200);
        this.richWeighingDataBox.TabIndex = 72;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.btnTestCom);
        this.tabPage1.Controls.Add(this.btnSave);
        this.tabPage1.Controls.Add(this.panel1);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = StringResources.gwx(1031721419);
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(763, 187);
        this.tabPage1.TabIndex = 1;
        this.tabPage1.Text = StringResources.gwx(1031642643);
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // btnTestCom
        // 
        this.btnTestCom.Location = new System.Drawing.Point(525, 140);
        this.btnTestCom.Name = StringResources.gwx(1031642624);
        this.btnTestCom.Size = new System.Drawing.Size(110, 35);
        this.btnTestCom.TabIndex = 85;
        this.btnTestCom.Text = StringResources.gwx(1031639458);
        this.btnTestCom.UseVisualStyleBackColor = true;
        this.btnTestCom.Click += new System.EventHandler(this.btnTestCom_Click);
        // 
        // btnSave
        // 
        this.btnSave.Location = new System.Drawing.Point(641, 140);
        this.btnSave.Name = StringResources.gwx(1031730471);
        this.btnSave.Size = new System.Drawing.Size(110, 35);
        this.btnSave.TabIndex = 85;
        this.btnSave.Text = StringResources.gwx(1031726338);
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.cmbModel);
        this.panel1.Controls.Add(this.chkHex);
        this.panel1.Controls.Add(this.cmbComNum);
        this.panel1.Controls.Add(this.cmbLeftCount);
        this.panel1.Controls.Add(this.cmbLeftStart);
        this.panel1.Controls.Add(this.chkUsed);
        this.panel1.Controls.Add(this.cmbStopBits);
        this.panel1.Controls.Add(this.label9);
        this.panel1.Controls.Add(this.label13);
        this.panel1.Controls.Add(this.label19);
        this.panel1.Controls.Add(this.cmbParity);
        this.panel1.Controls.Add(this.label20);
        this.panel1.Controls.Add(this.label16);
        this.panel1.Controls.Add(this.cmbdatabits);
        this.panel1.Controls.Add(this.label34);
        this.panel1.Controls.Add(this.label24);
        this.panel1.Controls.Add(this.cmbBaudrate);
        this.panel1.Controls.Add(this.cmbdataorder);
        this.panel1.Controls.Add(this.label26);
        this.panel1.Controls.Add(this.label15);
        this.panel1.Controls.Add(this.txt_decimal);
        this.panel1.Controls.Add(this.txt_end);
        this.panel1.Controls.Add(this.txtframe);
        this.panel1.Controls.Add(this.txt_start);
        this.panel1.Controls.Add(this.label32);
        this.panel1.Controls.Add(this.label27);
        this.panel1.Controls.Add(this.label29);
        this.panel1.Controls.Add(this.label17);
        this.panel1.Controls.Add(this.label31);
        this.panel1.Location = new System.Drawing.Point(6, 12);
        this.panel1.Name = StringResources.gwx(1031711031);
        this.panel1.Size = new System.Drawing.Size(748, 117);
        this.panel1.TabIndex = 83;
        // 
        // cmbModel
        // 
        this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbModel.FormattingEnabled = true;
        this.cmbModel.Location = new System.Drawing.Point(45, 87);
        this.cmbModel.Name = StringResources.gwx(1031784678);
        this.cmbModel.Size = new System.Drawing.Size(157, 20);
        this.cmbModel.TabIndex = 77;
        this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
        // 
        // chkHex
        // 
        this.chkHex.AutoSize = true;
        this.chkHex.Location = new System.Drawing.Point(648, 88);
        this.chkHex.Name = StringResources.gwx(1031642867);
        this.chkHex.Size = new System.Drawing.Size(72, 16);
        this.chkHex.TabIndex = 76;
        this.chkHex.Text = StringResources.gwx(1031642863);
        this.chkHex.UseVisualStyleBackColor = true;
        this.chkHex.CheckedChanged += new System.EventHandler(this.chkHex_CheckedChanged);
        // 
        // cmbComNum
        // 
        this.cmbComNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbComNum.FormattingEnabled = true;
        this.cmbComNum.Location = new System.Drawing.Point(70, 15);
        this.cmbComNum.Name = StringResources.gwx(1031784479);
        this.cmbComNum.Size = new System.Drawing.Size(80, 20);
        this.cmbComNum.TabIndex = 75;
        this.cmbComNum.SelectedIndexChanged += new System.EventHandler(this.cmbComNum_SelectedIndexChanged);
        // 
        // cmbLeftCount
        // 
        this.cmbLeftCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbLeftCount.FormattingEnabled = true;
        this.cmbLeftCount.Location = new System.Drawing.Point(394, 87);
        this.cmbLeftCount.Name = StringResources.gwx(1031642844);
        this.cmbLeftCount.Size = new System.Drawing.Size(80, 20);
        this.cmbLeftCount.TabIndex = 74;
        this.cmbLeftCount.SelectedIndexChanged += new System.EventHandler(this.cmbLeftCount_SelectedIndexChanged);
        // 
        // cmbLeftStart
        // 
        this.cmbLeftStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbLeftStart.FormattingEnabled = true;
        this.cmbLeftStart.Location = new System.Drawing.Point(254, 87);
        this.cmbLeftStart.Name = StringResources.gwx(1031642830);
        this.cmbLeftStart.Size = new System.Drawing.Size(80, 20);
        this.cmbLeftStart.TabIndex = 73;
        this.cmbLeftStart.SelectedIndexChanged += new System.EventHandler(this.cmbLeftStart_SelectedIndexChanged);
        // 
        // chkUsed
        // 
        this.chkUsed.AutoSize = true;
        this.chkUsed.Location = new System.Drawing.Point(12, 55);
        this.chkUsed.Name = StringResources.gwx(1031784634);
        this.chkUsed.Size = new System.Drawing.Size(72, 16);
        this.chkUsed.TabIndex = 72;
        this.chkUsed.Text = StringResources.gwx(1031773330);
        this.chkUsed.UseVisualStyleBackColor = true;
        // 
        // cmbStopBits
        // 
        this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbStopBits.FormattingEnabled = true;
        this.cmbStopBits.Items.AddRange(new object[] {
        StringResources.gwx(1031705540),
        StringResources.gwx(1031705532),
        StringResources.gwx(1031669008)});
        this.cmbStopBits.Location = new System.Drawing.Point(640, 15);
        this.cmbStopBits.Name = StringResources.gwx(1031642800);
        this.cmbStopBits.Size = new System.Drawing.Size(80, 20);
        this.cmbStopBits.TabIndex = 52;
        this.cmbStopBits.SelectedIndexChanged += new System.EventHandler(this.cmbStopBits_SelectedIndexChanged);
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(480, 90);
        this.label9.Name = StringResources.gwx(1031714165);
        this.label9.Size = new System.Drawing.Size(17, 12);
        this.label9.TabIndex = 67;
        this.label9.Text = StringResources.gwx(1031669233);
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Location = new System.Drawing.Point(10, 20);
        this.label13.Name = StringResources.gwx(1031642784);
        this.label13.Size = new System.Drawing.Size(53, 12);
        this.label13.TabIndex = 0;
        this.label13.Text = StringResources.gwx(1031642782);
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.Location = new System.Drawing.Point(590, 20);
        this.label19.Name = StringResources.gwx(1031669224);
        this.label19.Size = new System.Drawing.Size(41, 12);
        this.label19.TabIndex = 51;
        this.label19.Text = StringResources.gwx(1031669201);
        // 
        // cmbParity
        // 
        this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbParity.FormattingEnabled = true;
        this.cmbParity.Items.AddRange(new object[] {
        StringResources.gwx(1031669171),
        StringResources.gwx(1031669166),
        StringResources.gwx(1031669149)});
        this.cmbParity.Location = new System.Drawing.Point(350, 15);
        this.cmbParity.Name = StringResources.gwx(1031642767);
        this.cmbParity.Size = new System.Drawing.Size(80, 20);
        this.cmbParity.TabIndex = 50;
        this.cmbParity.SelectedIndexChanged += new System.EventHandler(this.cmbParity_SelectedIndexChanged);
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.Location = new System.Drawing.Point(300, 20);
        this.label20.Name = StringResources.gwx(1031668834);
        this.label20.Size = new System.Drawing.Size(41, 12);
        this.label20.TabIndex = 49;
        this.label20.Text = StringResources.gwx(1031668809);
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Location = new System.Drawing.Point(323, 90);
        this.label16.Name = StringResources.gwx(1031714547);
        this.label16.Size = new System.Drawing.Size(65, 12);
        this.label16.TabIndex = 64;
        this.label16.Text = StringResources.gwx(1031642492);
        // 
        // cmbdatabits
        // 
        this.cmbdatabits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbdatabits.FormattingEnabled = true;
        this.cmbdatabits.Items.AddRange(new object[] {
        StringResources.gwx(1031668781),
        StringResources.gwx(1031668773)});
        this.cmbdatabits.Location = new System.Drawing.Point(500, 15);
        this.cmbdatabits.Name = StringResources.gwx(1031642467);
        this.cmbdatabits.Size = new System.Drawing.Size(80, 20);
        this.cmbdatabits.TabIndex = 48;
        this.cmbdatabits.SelectedIndexChanged += new System.EventHandler(this.cmbdatabits_SelectedIndexChanged);
        // 
        // label34
        // 
        this.label34.AutoSize = true;
        this.label34.Location = new System.Drawing.Point(208, 90);
        this.label34.Name = StringResources.gwx(1031714313);
        this.label34.Size = new System.Drawing.Size(41, 12);
        this.label34.TabIndex = 63;
        this.label34.Text = StringResources.gwx(1031668738);
        // 
        // label24
        // 
        this.label24.AutoSize = true;
        this.label24.Location = new System.Drawing.Point(450, 20);
        this.label24.Name = StringResources.gwx(1031668977);
        this.label24.Size = new System.Drawing.Size(41, 12);
        this.label24.TabIndex = 47;
        this.label24.Text = StringResources.gwx(1031668966);
        // 
        // cmbBaudrate
        // 
        this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbBaudrate.FormattingEnabled = true;
        this.cmbBaudrate.Items.AddRange(new object[] {
        StringResources.gwx(1031668949),
        StringResources.gwx(1031668942),
        StringResources.gwx(1031668923),
        StringResources.gwx(1031668916),
        StringResources.gwx(1031668897),
        StringResources.gwx(1031668893),
        StringResources.gwx(1031668873),
        StringResources.gwx(1031668869),
        StringResources.gwx(1031668593)});
        this.cmbBaudrate.Location = new System.Drawing.Point(210, 15);
        this.cmbBaudrate.Name = StringResources.gwx(1031642451);
        this.cmbBaudrate.Size = new System.Drawing.Size(80, 20);
        this.cmbBaudrate.TabIndex = 46;
        this.cmbBaudrate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudrate_SelectedIndexChanged);
        // 
        // cmbdataorder
        // 
        this.cmbdataorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbdataorder.FormattingEnabled = true;
        this.cmbdataorder.Items.AddRange(new object[] {
        StringResources.gwx(1031703182),
        StringResources.gwx(1031668565)});
        this.cmbdataorder.Location = new System.Drawing.Point(562, 87);
        this.cmbdataorder.Name = StringResources.gwx(1031642434);
        this.cmbdataorder.Size = new System.Drawing.Size(80, 20);
        this.cmbdataorder.TabIndex = 62;
        this.cmbdataorder.SelectedIndexChanged += new System.EventHandler(this.cmbdataorder_SelectedIndexChanged);
        // 
        // label26
        // 
        this.label26.AutoSize = true;
        this.label26.Location = new System.Drawing.Point(160, 20);
        this.label26.Name = StringResources.gwx(1031668529);
        this.label26.Size = new System.Drawing.Size(41, 12);
        this.label26.TabIndex = 45;
        this.label26.Text = StringResources.gwx(1031668518);
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Location = new System.Drawing.Point(503, 90);
        this.label15.Name = StringResources.gwx(1031668501);
        this.label15.Size = new System.Drawing.Size(53, 12);
        this.label15.TabIndex = 61;
        this.label15.Text = StringResources.gwx(1031668484);
        // 
        // txt_decimal
        // 
        this.txt_decimal.Location = new System.Drawing.Point(640, 50);
        this.txt_decimal.Name = StringResources.gwx(1031642416);
        this.txt_decimal.Size = new System.Drawing.Size(80, 21);
        this.txt_decimal.TabIndex = 60;
        this.txt_decimal.Text = StringResources.gwx(1031705540);
        this.txt_decimal.TextChanged += new System.EventHandler(this.txt_decimal_TextChanged);
        // 
        // txt_end
        // 
        this.txt_end.Location = new System.Drawing.Point(492, 50);
        this.txt_end.Name = StringResources.gwx(1031642403);
        this.txt_end.Size = new System.Drawing.Size(80, 21);
        this.txt_end.TabIndex = 59;
        this.txt_end.TextChanged += new System.EventHandler(this.txt_end_TextChanged);
        // 
        // txtframe
        // 
        this.txtframe.Location = new System.Drawing.Point(199, 50);
        this.txtframe.Name = StringResources.gwx(1031642398);
        this.txtframe.Size = new System.Drawing.Size(80, 21);
        this.txtframe.TabIndex = 58;
        this.txtframe.TextChanged += new System.EventHandler(this.txtframe_TextChanged);
        // 
        // txt_start
        // 
        this.txt_start.Location = new System.Drawing.Point(347, 50);
        this.txt_start.Name = StringResources.gwx(1031642383);
        this.txt_start.Size = new System.Drawing.Size(80, 21);
        this.txt_start.TabIndex = 57;
        this.txt_start.TextChanged += new System.EventHandler(this.txt_start_TextChanged);
        // 
        // label32
        // 
        this.label32.AutoSize = true;
        this.label32.Location = new System.Drawing.Point(578, 53);
        this.label32.Name = StringResources.gwx(1031668649);
        this.label32.Size = new System.Drawing.Size(53, 12);
        this.label32.TabIndex = 56;
        this.label32.Text = StringResources.gwx(1031668634);
        // 
        // label27
        // 
        this.label27.AutoSize = true;
        this.label27.Location = new System.Drawing.Point(433, 53);
        this.label27.Name = StringResources.gwx(1031668619);
        this.label27.Size = new System.Drawing.Size(53, 12);
        this.label27.TabIndex = 55;
        this.label27.Text = StringResources.gwx(1031668344);
        // 
        // label29
        // 
        this.label29.AutoSize = true;
        this.label29.Location = new System.Drawing.Point(288, 53);
        this.label29.Name = StringResources.gwx(1031668329);
        this.label29.Size = new System.Drawing.Size(53, 12);
        this.label29.TabIndex = 54;
        this.label29.Text = StringResources.gwx(1031668312);
        // 
        // label17
        // 
        this.label17.AutoSize = true;
        this.label17.Location = new System.Drawing.Point(10, 90);
        this.label17.Name = StringResources.gwx(1031708921);
        this.label17.Size = new System.Drawing.Size(29, 12);
        this.label17.TabIndex = 53;
        this.label17.Text = StringResources.gwx(1031726499);
        // 
        // label31
        // 
        this.label31.AutoSize = true;
        this.label31.Location = new System.Drawing.Point(151, 56);
        this.label31.Name = StringResources.gwx(1031668297);
        this.label31.Size = new System.Drawing.Size(29, 12);
        this.label31.TabIndex = 53;
        this.label31.Text = StringResources.gwx(1031668280);
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.btnCancelTest);
        this.tabPage2.Controls.Add(this.btnAutoTest);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = StringResources.gwx(1031709125);
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(763, 187);
        this.tabPage2.TabIndex = 0;
        this.tabPage2.Text = StringResources.gwx(1031642620);
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // btnCancelTest
        // 
        this.btnCancelTest.Font = new System.Drawing.Font(StringResources.gwx(1031728082), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnCancelTest.Location = new System.Drawing.Point(403, 48);
        this.btnCancelTest.Name = StringResources.gwx(1031642605);
        this.btnCancelTest.Size = new System.Drawing.Size(198, 83);
        this.btnCancelTest.TabIndex = 90;
        this.btnCancelTest.Text = StringResources.gwx(1031642589);
        this.btnCancelTest.UseVisualStyleBackColor = true;
        this.btnCancelTest.Click += new System.EventHandler(this.BtnCancelTest_Click);
        // 
        // btnAutoTest
        // 
        this.btnAutoTest.Font = new System.Drawing.Font(StringResources.gwx(1031728082), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnAutoTest.Location = new System.Drawing.Point(177, 48);
        this.btnAutoTest.Name = StringResources.gwx(1031642570);
        this.btnAutoTest.Size = new System.Drawing.Size(198, 83);
        this.btnAutoTest.TabIndex = 90;
        this.btnAutoTest.Text = StringResources.gwx(1031639458);
        this.btnAutoTest.UseVisualStyleBackColor = true;
        this.btnAutoTest.Click += new System.EventHandler(this.btnAutoTest_Click);
        // 
        // tab_Port
        // 
        this.tab_Port.Controls.Add(this.tabPage2);
        this.tab_Port.Controls.Add(this.tabPage1);
        this.tab_Port.Location = new System.Drawing.Point(10, 135);
        this.tab_Port.Name = StringResources.gwx(1031642555);
        this.tab_Port.SelectedIndex = 0;
        this.tab_Port.Size = new System.Drawing.Size(771, 213);
        this.tab_Port.TabIndex = 83;
        this.tab_Port.SelectedIndexChanged += new System.EventHandler(this.tab_Port_SelectedIndexChanged);
        // 
        // ScaleSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(788, 605);
        this.Controls.Add(this.groupBox5);
        this.Controls.Add(this.groupBox4);
        this.Controls.Add(this.tab_Port);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.tabControl);
        this.Name = StringResources.gwx(1031642539);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031642520);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScaleSettingsForm_FormClosing);
        this.groupBox1.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.tabPage1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        this.tab_Port.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label lbWeight;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.ComboBox cmbMin;
    private System.Windows.Forms.TextBox txtMin;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtMax;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txtVerification;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.TextBox richTestBox;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.TextBox richWeighingDataBox;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.Button btnTestCom;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ComboBox cmbModel;
    private System.Windows.Forms.CheckBox chkHex;
    private System.Windows.Forms.ComboBox cmbComNum;
    private System.Windows.Forms.ComboBox cmbLeftCount;
    private System.Windows.Forms.ComboBox cmbLeftStart;
    private System.Windows.Forms.CheckBox chkUsed;
    private System.Windows.Forms.ComboBox cmbStopBits;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.ComboBox cmbParity;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.ComboBox cmbdatabits;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.ComboBox cmbBaudrate;
    private System.Windows.Forms.ComboBox cmbdataorder;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.TextBox txt_decimal;
    private System.Windows.Forms.TextBox txtframe;
    private System.Windows.Forms.TextBox txt_end;
    private System.Windows.Forms.TextBox txt_start;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.Button btnCancelTest;
    private System.Windows.Forms.Button btnAutoTest;
    private System.Windows.Forms.TabControl tab_Port;
}
